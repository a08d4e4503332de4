/*
 * This partial of the DataTable property dialog edits one DataTableUnit. The constructor localizes
 * every caption from ResComTool.Language and then draws the content once. The grid and check box
 * handlers keep the column-attribute grid and the row-name grid in step with TableCols and
 * TableRows, and show or hide the extra language columns. The three mode radios switch between
 * system, user-defined and custom output, and the preset style panels feed their selected style
 * name and dll path into the text boxes. OK and Apply both end in OnApply, which checks the
 * user-defined fields, copies control values into the unit, records undo and notifies the owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool.EventArg;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.DataTables
{
	public partial class DataTableForm : HMIBaseForm
	{
		/// <summary>
		/// Holds the unit given to the constructor. The handlers read its counts and row lists from
		/// it, and OnApply writes control values into it before passing it to UpdateProperty.
		/// </summary>
		private DataTableUnit dataTableObject;

		#region ======= （一）属性 =======

		/// <summary>
		/// 绑定的数据表组件实例。
		/// </summary>
		public DataTableUnit DataTableObject { get => dataTableObject; set => dataTableObject = value; }

		

		#endregion

		#region ======= （二）构造方法 =======

		/// <summary>
		/// 初始化类<see cref="DataTableForm" />的新实例。
		/// </summary>
		/// <param name="dataTableUnit">数据表单元实例。</param>
		/// <param name="updateHandler">The update handler.</param>
		/// <param name="isOnCreate">是否新建。</param>
		public DataTableForm(DataTableUnit dataTableUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
			: base(updateHandler, isOnCreate)
		{
			// Must run first, because the controls whose texts are set below are created here.
			InitializeComponent();
			// Assigned before the UpdateContentData call at the end of the constructor.
			dataTableObject = dataTableUnit;
			#region --多语言资源--
			// Each caption is chosen by one test: Language.cn gives the Chinese text and any other
			// language gives the English one. For example, a unit named T1 in an English UI gets
			// the title "DataTable Properties：<T1>".
			this.Text = ResComTool.Language == Language.cn ? string.Format("数据表属性：<{0}>", dataTableUnit.UName) : string.Format("DataTable Properties：<{0}>", dataTableUnit.UName);

			lblTableTitle.Text = ResComTool.Language == Language.cn ? "表格标题" : "Table Title";
			radTitleRight.Text = ResComTool.Language == Language.cn ? "右" : "Right";
			radTitleLeft.Text = ResComTool.Language == Language.cn ? "左" : "Left";
			grpTableTitle.Text = ResComTool.Language == Language.cn ? "表格标题设置" : "Table Title Setting";
			grpTableData.Text = ResComTool.Language == Language.cn ? "表格数据设置" : "Table Data Setting";
			lblTableRows.Text = ResComTool.Language == Language.cn ? "显示行数" : "Row Display";
			lblTableCols.Text = ResComTool.Language == Language.cn ? "显示列数" : "Col Display";
			chkMsg.Text = ResComTool.Language == Language.cn ? "连续读写" : "Continue Read&Write";

			chkMultiLangsUsed.Text = ResComTool.Language == Language.cn ? "启用多语言" : "Multi languages";

			BtnAdd.Text = ResComTool.Language == Language.cn ? "添加" : "Add";
			BtnDel.Text = ResComTool.Language == Language.cn ? "删除" : "Del";
			gcName.HeaderText = ResComTool.Language == Language.cn ? "名称" : "Name";
			gcAddress.HeaderText = ResComTool.Language == Language.cn ? "地址" : "Address";
			gcType.HeaderText = ResComTool.Language == Language.cn ? "类型" : "Type";
			gcFrm.HeaderText = ResComTool.Language == Language.cn ? "显示格式" : "Display Format";

			grpStyle.Text = ResComTool.Language == Language.cn ? "样式风格" : "Style";
			lblPreset.Text = ResComTool.Language == Language.cn ? "预设样式" : "Preset Style";
			lblCustom.Text = ResComTool.Language == Language.cn ? "自定义样式" : "Custom Style";
			rdoSystem.Text = ResComTool.Language == Language.cn ? "系统" : "System";
			rdoCustom.Text = ResComTool.Language == Language.cn ? "自定义" : "Custom";

            // This is the same null/null refresh call that the edit handlers make. Here it runs
            // once, after all captions are set.
            UpdateContentData(null, null);

            #endregion
        }

		#endregion

		#region ======= （三）重写的方法 =======

		/// <summary>
		/// Override the parameter of the create form.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				// Style is replaced rather than OR-ed, so any style bits the base form set are
				// dropped and only these four flags remain.
				CreateParams cp = base.CreateParams;
				cp.Style = (int)HmiWindowProperties.WS_BORDER |
						   (int)HmiWindowProperties.WS_CLIPSIBLINGS |
						   (int)HmiWindowProperties.WS_DLGFRAME |
						   (int)HmiWindowProperties.WS_MINIMIZEBOX;
				return cp;
			}
		}

		/// <summary>
		/// 响应窗体Load事件。
		/// </summary>
		private void DataTableForm_Load(object sender, EventArgs e)
		{
			// A template is applied only when TemplateHelper has none loaded and the export file
			// exists. The JSON is parsed and its settings are copied onto this form's controls. If
			// the file is missing, the designer defaults stay as they are.
			if (TemplateHelper.UnitTemplate == null && File.Exists(UnitTemplateForm.ExportTemplatePath))
			{
				ComponentViewTemplate template = CustomizedHelper.Json2Template(File.ReadAllText(UnitTemplateForm.ExportTemplatePath));
				CustomizedHelper.CopyTemplateSettingToCurProperty(template, this);
			}
		}

		/// <summary>
		/// 响应OK键。
		/// </summary>
		protected override void OnOk()
		{
			// OK runs exactly the Apply logic.
			OnApply();
		}

		/// <summary>
		/// 响应Apply键。
		/// </summary>
		protected override void OnApply()
		{
			#region ====== 参数检查 ======

			//0.动态输出
			//0.1动态库文件是否存在
			//0.2动态表格名称和参数检查；
			//0.3系统表格布局、表格样式风格文件所在路径存在时，是否含有相应文件；
			if ((this.rdoAppear.Checked || this.rdoAppear.Checked))
			{
				// In user-defined mode, an empty dll path or an empty table type name ends Apply
				// quietly. Nothing is written to the unit, no undo is recorded and no update is
				// sent.
				if (string.IsNullOrEmpty(this.txtDllPath.Text))
				{
					return;
				}
				if (string.IsNullOrEmpty(this.txtTableTypeName.Text))
				{
					return;
				}
				// Re-runs the style selection with the name for the current UI language, so the
				// style text boxes are refreshed before they are copied below. The null sender
				// means the preset panel is not collapsed.
				if (this.rdoDefPresetStyle.Checked && !string.IsNullOrEmpty(txtStyleDllSavePath.Text))
				{
					CustomSelectStyleEventArgs e = new CustomSelectStyleEventArgs(ResComTool.Language == Language.cn ? txtStyleName.Text : txtStyleNameEn.Text);
					PresetPanel_SelectedStyleChanged(null, e);
				}
			}

			#endregion

			#region ====== 属性赋值 ======

			//--计算动态表格大小，并获得表头、表格；

			this.dataTableObject.GenerateMetric();

			// The background brush is looked up by the colour name shown in the combo box.
			this.dataTableObject.BackBrush = CommonHelper.GetColorBrushByName(cmbBack.Text);
			this.dataTableObject.DynamicReadMode = chkMsg.Checked;
            // Priority order: rdoCustom wins over rdoAppear, and with neither checked the mode is
            // System. For example, with only rdoAppear checked the mode is UserDefine.
            this.dataTableObject.DynamicExport = this.rdoCustom.Checked ? DynamicDataTableEnum.UserCustom : this.rdoAppear.Checked ? DynamicDataTableEnum.UserDefine : DynamicDataTableEnum.System;

			//动态输出属性赋值
            if (this.rdoAppear.Checked == true)
            {
                this.dataTableObject.DynamicExport = DynamicDataTableEnum.UserDefine;
                var unit = this.dataTableObject;
                // Both values are trimmed, so surrounding spaces typed in the boxes never reach
                // the unit.
                unit.DynamicTableArrangeDllPath = txtDllPath.Text.Trim();
                unit.DynamicTableArrangeName = txtTableTypeName.Text.Trim();

				//系统表格布局、表格样式风格属性赋值
				if (this.rdoSystem.Checked)
				{

					// With the system layout chosen, both dll paths are set to empty strings, not
					// null.
					unit.TableArrangementDllPath = string.Empty;
					unit.TableStyleDllPath = string.Empty;
				}
				else
				{
					// The custom layout and style dll paths are taken, trimmed, from their text
					// boxes.
					unit.TableArrangementDllPath = txtTableStyleDllPath.Text.Trim();
					unit.TableStyleDllPath = txtStyleDllSavePath.Text.Trim();
				}
            }
			if (this.rdoCustom.Checked == true)
			{
				// The Chinese literal is stored whatever the UI language is. In the other modes
				// ChooseStyle keeps its previous value.
				this.dataTableObject.ChooseStyle = "自定义";
			}

			// Undo is recorded only after every property is written. The owner is then notified,
			// and a null UpdateProperty delegate is skipped.
			RecordUndo();
			UpdateProperty?.Invoke(this.dataTableObject);
			#endregion
		}

		/// <summary>
		/// 响应Help键。
		/// </summary>
		/// <returns></returns>
		protected override string OnHelp()
		{
			string helpName = "DataTableDescription.doc";
			// The Chinese UI gets the base help document and any other language gets the _en one.
			helpName = ResComTool.Language == Language.cn ? helpName : "DataTableDescription_en.doc";
			return helpName;
		}

        #endregion

        #region==========控件的事件============

		#region drawer

		/// <summary>
		/// 输入行列线宽，需要回车
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TxtRows_KeyUp(object sender, KeyEventArgs e)
		{
			// A row count commits only on Enter or when focus leaves the box, and only while
			// continuous read/write (chkMsg) is unchecked.
			if (e.KeyCode == Keys.Enter)
			{
				if (this.chkMsg.Checked == false)
				{
					UpdateContentData(null, null);
				}
			}
		}

		private void TxtRows_LostFocus(object sender, EventArgs e)
		{
			if (this.chkMsg.Checked == false)
			{
				UpdateContentData(null, null);
			}
		}

		private void TxtCols_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Column changes refresh on Enter or on focus loss, whatever the state of chkMsg.
				UpdateContentData(null, null);
			}
		}

		private void TxtCols_LostFocus(object sender, EventArgs e)
		{
			UpdateContentData(null, null);
		}

		/// <summary>
		/// 表头是否显示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkTitleUsed_CheckedChanged(object sender, EventArgs e)
		{
			UpdateContentData(null, null);
			// Toggling the title re-enables chkMsg, which RdoAppear_CheckedChanged disables in the
			// custom and user-defined modes.
			this.chkMsg.Enabled = true;
		}

		private void ChkColTitleUsed_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = sender as CheckBox;
			// gbRow is enabled exactly when column titles are on. A sender that is not a CheckBox
			// counts as off.
			if (chk != null && chk.Checked)
			{
				this.gbRow.Enabled = true;
			}
			else
			{
				this.gbRow.Enabled = false;
			}
			UpdateContentData(null, null);
		}

		private void ChkColTitleMultiLangsUsed_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = sender as CheckBox;
			if (chk != null && chk.Checked)
			{
				// Clears the controls placed on the grid before column visibility changes.
				// Scrolling and focus loss do the same.
				this.dgvColAttr.Controls.Clear();
				// When multi-language is on, colEntryLanguage+1 is shown and colEntryLanguage+2 is
				// shown only in the Chinese UI. When it is off, +1 is hidden and +2 is shown only
				// in the English UI. So a Chinese UI shows both columns or neither, and an English
				// UI shows exactly one of them.
				this.dgvColAttr.Columns[(int)ColAttrMem.colEntryLanguage + 1].Visible = true;
				this.dgvColAttr.Columns[(int)ColAttrMem.colEntryLanguage + 2].Visible = ResComTool.Language == Language.cn;// 若为中文环境，则显示
				// The first row's language cell is selected only when the grid has cells.
				// ColAttrHandleSelectedCellLocation is then called for it.
				if (this.dgvColAttr.GetCellCount(DataGridViewElementStates.None) > 0)
				{
					this.dgvColAttr.Rows[0].Cells[(int)ColAttrMem.colEntryLanguage].Selected = true;
					ColAttrHandleSelectedCellLocation(null, null);
				}
			}
			else
			{
				// Before the language columns are hidden, VisibleChanged on the column handle's
				// DefaultLanguageIndex is reset to false.
				colAttrHandle.DefaultLanguageIndex.VisibleChanged = false;
				this.dgvColAttr.Controls.Clear();
				this.dgvColAttr.Columns[(int)ColAttrMem.colEntryLanguage + 1].Visible = false;
				this.dgvColAttr.Columns[(int)ColAttrMem.colEntryLanguage + 2].Visible = ResComTool.Language == Language.en;// 若为中文环境，则隐藏
			}
			UpdateContentData(null, null);
		}

		private void TableStringStyle_SelectedLanguageChanged(object sender, IntEventArgs e)
		{
			// The new language index is always stored, but the content is redrawn only while
			// titlestExport is visible.
			this.dataTableObject.DefTableStringStyle.SelectedLanguage = e.IntValue;//如果语言切换，更新表格标题多语言
			if (this.titlestExport.Visible)
			{
				UpdateContentData(null, null);
			}
		}

		#endregion

		#region 列属性

		private void DgvColAttr_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Begin-edit and cell-enter both reapply the combo appearance of the colComboxBox
			// cell, using the localized DataTable_Combox resource. Cell-enter also skips the
			// header row, which has index -1.
			if (e.ColumnIndex == (int)ColAttrMem.colComboxBox)
			{
				SetRowComboCellAppearance(e.RowIndex, (int)ColAttrMem.colComboxBox, Resources.ResourceManager.GetString("DataTable_Combox", this.ResLanguageID));// "列表框"
			}
		}

		private void DgvColAttr_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == (int)ColAttrMem.colComboxBox)
			{
				SetRowComboCellAppearance(e.RowIndex, (int)ColAttrMem.colComboxBox, Resources.ResourceManager.GetString("DataTable_Combox", this.ResLanguageID));// "列表框"
			}
		}

		private void BtnColAttr_Click(object sender, EventArgs e)
		{
			// 只增减自定义列
			int end = this.dataTableObject.TableCols - (this.dataTableObject.CurColAttrArr == null ? 0 : this.dataTableObject.CurColAttrArr.Count);
			if (end == 0)
			{
				return;
			}
			if (end > 0)
			{
				List<TableColAttr> colAttr = new List<TableColAttr>();
				// The default attribute takes element 1 of the column type handle's default
				// strings as its type. ColumnCnEn is "0|1" in the Chinese UI and "1|0" otherwise.
				CommonParam cmm = new CommonParam()
				{
					Language = this.dataTableObject.DynamicEditorMultiLangsUsed,
					ButtonName = ResComTool.Language == Language.cn ? "确定" : "Ok",
					ColAttrName = ResComTool.Language == Language.cn ? "列名称" : "Name",
					ColumnCnEn = ResComTool.Language == Language.cn ? "0|1" : "1|0",
					Type = colTypeHandle.DefaultLanguageIndex.GetDefaultStrsOrStrIndexs()[1],
					Format = string.Empty,
					ComBox = false,
					Frm = string.Empty
				};
				// One row is built before the loop, and `while (--end > 0)` adds end-1 more, so
				// exactly end rows are appended. For end 3, the loop runs at 2 and at 1, giving 3
				// rows.
				colAttr.Add(new TableColAttr(cmm));
				while (--end > 0)
				{
					CommonParam cmext = new CommonParam()
					{
						Language = this.dataTableObject.DynamicEditorMultiLangsUsed,
						ButtonName = ResComTool.Language == Language.cn ? "确定" : "Ok",
						ColAttrName = ResComTool.Language == Language.cn ? "列名称" : "Name",
						ColumnCnEn = ResComTool.Language == Language.cn ? "0|1" : "1|0",
						Type = colTypeHandle.DefaultLanguageIndex.GetDefaultStrsOrStrIndexs()[1],
						Format = string.Empty,
						ComBox = false,
						Frm = string.Empty
					};
					colAttr.Add(new TableColAttr(cmext));
				}
				this.dgvColAttr.AppendRow(colAttr);
			}
			else
			{
				// For a negative end, -end is the surplus row count handed to RemoveRows.
				Int32 nCount = this.dataTableObject.TableCols;
				this.dgvColAttr.RemoveRows(this.dgvColAttr.Rows.Count - 1 + nCount, -end);
			}
		}

		private void DgvColAttr_Scroll(object sender, ScrollEventArgs e)
		{
			this.dgvColAttr.Controls.Clear();
		}

		private void DgvColAttr_LostFocus(object sender, EventArgs e)
		{
			this.dgvColAttr.Controls.Clear();
		}

		private void DgvColAttr_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
            // Null cells keep the default formatting. Otherwise the cell value is a StringRes,
            // shown as its GetShowStr for the form's ResLanguageID.
            if (e.Value == null)
            {
                return;
            }
			if (e.DesiredType == typeof(string))
			{
				e.Value = ((StringRes)e.Value).GetShowStr(this.ResLanguageID);
			}
		}

		private void DgvColAttr_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
            // The StringRes already in the cell is looked up first. A null edit value or a cell
            // without a StringRes is left to default parsing.
            var sr = this.dgvColAttr.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as StringRes;
            if (e.Value == null || sr == null)
			{
				return;
			}
			if (e.DesiredType == typeof(StringRes))
            {
                string updateStr = e.Value as string;
				e.Value = sr;
				// The typed text is written into that same StringRes for the current UI language,
				// and the object stays as the cell value. NoChange, ChangeSuc and AddSuc accept
				// the edit. ChangeLoss marks the parse as not applied. Any other state leaves
				// ParsingApplied as it was.
				switch (sr.SetLanguage(updateStr, ResComTool.Language))
				{
					case ResLanguageState.NoChange:
						e.ParsingApplied = true;
						break;
					case ResLanguageState.ChangeLoss:
						e.ParsingApplied = false;
						break;
					case ResLanguageState.ChangeSuc:
					case ResLanguageState.AddSuc:
						e.ParsingApplied = true;
						this.dgvColAttr.Invalidate();//更新StringRes的array中已存在资源的情况
						break;
					default:
						break;
				}
			}
		}

		private void DgvColAttr_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;//不抛异常的话，修改不会立即响应
		}

		/// <summary>
		/// 必须在DataError事件前，为第一行第一列设置单元格模板。
		/// </summary>
		private void DgvColAttr_DataSourceChanged(object sender, EventArgs e)
		{
			if (this.dgvColAttr.DataSource is List<TableColAttr> && this.dgvColAttr.Columns.Count > 0 && this.dgvColAttr.Rows.Count > 0)
			{
				// Whatever binding put in the first cell is replaced with a fresh
				// StringRes.CreateInstance(false).
				this.dgvColAttr.Rows[0].Cells[0].Value = StringRes.CreateInstance(false);
			}
		}

		private void DgvColAttr_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Runs when a cell becomes dirty, before its edit is committed.
			UpdateColumnComboxBox();
		}

		private void DgvColAttr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Changes reported for the header row or column are ignored.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			//0.类型
			#region ------ 0.类型 ------

			if (e.ColumnIndex == (int)ColAttrMem.colType)
			{
				DataGridViewComboBoxCell colTypeCell = this.dgvColAttr.Rows[e.RowIndex].Cells[(int)ColAttrMem.colType] as DataGridViewComboBoxCell;
				// 设置 格式框
                DataGridViewComboBoxCell colFrmCell = this.dgvColAttr.Rows[e.RowIndex].Cells[(int)ColAttrMem.colFrm] as DataGridViewComboBoxCell;
				// The type cell is matched by its displayed text against the localized Int and
				// Float names. Int fills the format combo with the integer formats and maps the
				// current value to an integer member. Float does the same with the float formats.
				// Any other type sets the format cell up with false, zero counts and no items,
				// then sizes it through SetCellAttribute.
				if (colTypeCell != null && colFrmCell != null && (colTypeCell.FormattedValue as string) == Resources.ResourceManager.GetString("DataTable_Int", this.ResLanguageID))
				{
					SetCmsCellAttribute(ref colFrmCell, true, true, DataGridViewAutoSizeColumnMode.Fill, CellStyleHelper.CreateDefCellStyle(),
										(int)DisplayedItemsCount.PreferredDropDownHeight, (int)DisplayedItemsCount.DisplayFmtsCount, ValueTypeMsg.IntMembers.ConvIrl2IntArray());
					colFrmCell.Value = ValueTypeMsg.IntMembers.GetIntMemberInt(colFrmCell.Value, ResComTool.Language);
				}
                else if (colTypeCell != null && colFrmCell != null && (colTypeCell.FormattedValue as string) == Resources.ResourceManager.GetString("DataTable_Float", this.ResLanguageID))
				{
					SetCmsCellAttribute(ref colFrmCell, true, true, DataGridViewAutoSizeColumnMode.Fill, CellStyleHelper.CreateDefCellStyle(),
										(int)DisplayedItemsCount.PreferredDropDownHeight, (int)DisplayedItemsCount.DisplayFmtsCount, ValueTypeMsg.FloatMembers.ConvIrl2IntArray());
					colFrmCell.Value = ValueTypeMsg.FloatMembers.GetFloatMemberStr(colFrmCell.Value, ResComTool.Language);//"显示"
				}
				else
				{
					SetCmsCellAttribute(ref colFrmCell, false, true, DataGridViewAutoSizeColumnMode.Fill, CellStyleHelper.CreateDefCellStyle(), 0, 0, null);
					SetCellAttribute(ref colFrmCell, (int)AddrDataBase.PreferredDropDownWidth, this.dgvColAttr.DefaultCellStyle, 0);
				}
			}

			#endregion
		}

		#endregion

		#region 行名称

		private void BtnRowName_Click(object sender, EventArgs e)
		{
			// 只增减自定义行
			int end = this.dataTableObject.TableRows - (this.dataTableObject.CurRowNameArr == null ? 0 : this.dataTableObject.CurRowNameArr.Count);
			if (end == 0)
			{
				return;
			}
			if (end > 0)
			{
				// The placeholder row gets Chinese or English "undefined" texts for its entered
				// name, its property and its line name.
				TableRowName rName = new TableRowName(this.dataTableObject.DynamicEditorMultiLangsUsed, ResComTool.Language == Language.cn ? "被输入行名待定" : "Entered line name undefined",
						ResComTool.Language == Language.cn ? "行属性待定" : "Property undefined", ResComTool.Language == Language.cn ? "行名待定" : "Line name undefined");
				List<TableRowName> rowEntryName = new List<TableRowName>() { rName };
				while (--end > 0)
				{
					rowEntryName.Add(new TableRowName(this.dataTableObject.DynamicEditorMultiLangsUsed, ResComTool.Language == Language.cn ? "被输入行名待定" : "Entered line name undefined", ResComTool.Language == Language.cn ? "行属性待定" : "Property undefined", ResComTool.Language == Language.cn ? "行名待定" : "Line name undefined"));
				}
				this.dgvRowName.AppendRow(rowEntryName);
			}
			else
			{
				Int32 nCount = this.dataTableObject.TableRows;
				this.dgvRowName.RemoveRows(this.dgvRowName.Rows.Count - 1 + nCount, -end);
			}
		}

		private void ChkColNameMultiLangsUsed_CheckedChanged(object sender, EventArgs e)
		{
			var chk = sender as CheckBox;
            if (chk != null && chk.Checked)
            {
                this.dgvRowName.Controls.Clear();
                this.dgvRowName.Columns[(int)RowNameMem.colEntryLanguage + 1].Visible = true;
                this.dgvRowName.Columns[(int)RowNameMem.colEntryLanguage + 2].Visible = ResComTool.Language == Language.cn;// 若为当前语言非中文时，则隐藏
                this.dgvRowName.Columns[(int)RowNameMem.colNameLanguage + 1].Visible = true;
                this.dgvRowName.Columns[(int)RowNameMem.colNameLanguage + 2].Visible = ResComTool.Language == Language.cn;
                // With multi-language on, the grid is expected to hold TableRows+1 rows, and at
                // most one placeholder row is appended. For TableRows 4 and RowCount 3, one row is
                // added and RowCount becomes 4. The new row uses NameMultiLangsUsed, while
                // BtnRowName uses DynamicEditorMultiLangsUsed.
                Int32 nCount = this.dataTableObject.TableRows + 1;//存在多语时，自动增加横表字段数
                if (this.dgvRowName.RowCount < nCount)
                {
                    this.dgvRowName.AppendRow(new List<TableRowName>() { new TableRowName(this.dataTableObject.NameMultiLangsUsed, ResComTool.Language == Language.cn ? "被输入行名待定" : "Entered line name undefined", ResComTool.Language == Language.cn ? "行属性待定" : "Property undefined", ResComTool.Language == Language.cn ? "行名待定" : "Line name undefined") });
                }
                if (this.dgvRowName.GetCellCount(DataGridViewElementStates.None) > 0)
                {
                    this.dgvRowName.Rows[0].Cells[(int)RowNameMem.colEntryLanguage].Selected = true;
                    RowNameHandleSelectedCellLocation(null, null);
                }
            }
            else
            {
                rowNameHandle.DefaultLanguageIndex.VisibleChanged = false;
                this.dgvRowName.Controls.Clear();
                // The name-language columns follow the same cn/en visibility rule as the
                // entry-language columns.
                this.dgvRowName.Columns[(int)RowNameMem.colEntryLanguage + 1].Visible = false;
                this.dgvRowName.Columns[(int)RowNameMem.colEntryLanguage + 2].Visible = ResComTool.Language == Language.en;// 若为当前语言非中文时，则隐藏
                this.dgvRowName.Columns[(int)RowNameMem.colNameLanguage + 1].Visible = false;
                this.dgvRowName.Columns[(int)RowNameMem.colNameLanguage + 2].Visible = ResComTool.Language == Language.en;// 若为当前语言非中文时，则隐藏
            }
        }

		private void DgvRowName_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Grid controls are cleared on every cell entry, the header included, before the
			// header check.
			this.dgvRowName.Controls.Clear();
			if (e.RowIndex < 0)
			{
				return;
			}
			if (e.ColumnIndex == (int)RowNameMem.colAttr)
			{
				var tRowName = this.dataTableObject.CurRowNameArr;
				// Returns when the grid is empty or the current row lies beyond the stored
				// row-name list.
				if (this.dgvRowName.Rows.Count <= 0 || this.dgvRowName.CurrentRow.Index >= tRowName.Count)
				{
					return;
				}
				TableRowName item = tRowName[this.dgvRowName.CurrentRow.Index];
				// Entering the Attr cell of a stored row sets that row's Attr to Virtual, and a
				// row that is already Virtual is left alone.
				if (item.Attr != DGrownColAttrs.Virtual)//当前行非虚拟行//虚拟行为空数据，不回退
				{
					item.Attr = DGrownColAttrs.Virtual;
				}
			}
		}

		private void DgvRowName_Scroll(object sender, ScrollEventArgs e)
		{
			this.dgvRowName.Controls.Clear();
		}

		private void DgvRowName_LostFocus(object sender, EventArgs e)
		{
			this.dgvRowName.Controls.Clear();
		}

		private void DgvRowName_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
            if (e.Value == null)
            {
                return;
            }

            if (e.DesiredType == typeof(string))
			{
				e.Value = ((StringRes)e.Value).GetShowStr(this.ResLanguageID);
			}
		}

		private void DgvRowName_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			// Same commit rules as the column grid. Here the null edit value is checked first, and
			// the StringRes is looked up only when the target type is StringRes.
			if (e.Value == null)
			{
				return;
			}
			if (e.DesiredType == typeof(StringRes))
			{
				string updateStr = e.Value as string;
				StringRes sr = this.dgvRowName.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as StringRes;
				if (sr == null)
				{
					return;
				}
				e.Value = sr;
				switch (sr.SetLanguage(updateStr, ResComTool.Language))
				{
					case ResLanguageState.NoChange:
						e.ParsingApplied = true;
						break;
					case ResLanguageState.ChangeLoss:
						e.ParsingApplied = false;
						break;
					case ResLanguageState.ChangeSuc:
					case ResLanguageState.AddSuc:
						e.ParsingApplied = true;
						this.dgvRowName.Invalidate();//更新：StringRes的array中已存在资源的情况
						break;
					default:
						break;
				}
			}
		}

		private void DgvRowName_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;//不抛异常的话，修改不会立即响应
		}

		#endregion

		private void RdoAppear_CheckedChanged(object sender, EventArgs e)
		{
			// In custom or user-defined mode, chkMsg and gbRow are disabled and the matching
			// layout is drawn. User-defined mode with a style dll path also preselects the
			// "TableStyleSimpleA" style through a null sender, so no panel is collapsed.
			if (this.rdoCustom.Checked || this.rdoAppear.Checked)
			{
				this.chkMsg.Enabled = false;
				this.gbRow.Enabled = false;
				if (this.rdoCustom.Checked)
				{
					UIDraw_rdoCustom();
				}
				else
				{
					UIDraw_rdoAppear();
					if(this.txtStyleDllSavePath.Text.Length != 0)
                    {
						PresetPanel_SelectedStyleChanged(null, new CustomSelectStyleEventArgs("TableStyleSimpleA"));
                    }

				}
			}
			else
			{
				// In system mode chkMsg is enabled again, gbRow stays disabled, and the layout is
				// drawn using ColTitleUsed. One placeholder row is added when TableRows exceeds
				// Rows.Count-1.
				this.chkMsg.Enabled = true;
				this.gbRow.Enabled = false;
				UIDraw_rdoSystem(this.dataTableObject.ColTitleUsed);
				if (this.dataTableObject.TableRows > this.dgvRowName.Rows.Count - 1)
				{
					this.dgvRowName.AppendRow(new List<TableRowName>() { new TableRowName(this.dataTableObject.NameMultiLangsUsed, ResComTool.Language == Language.cn ? "被输入行名待定" : "Entered line name undefined", ResComTool.Language == Language.cn ? "行属性待定" : "Property undefined", ResComTool.Language == Language.cn ? "行名待定" : "Line name undefined") });
				}
			}
		}

		private void BtnStyleChoose_Click(object sender, EventArgs e)
		{
			if (this.rdoDefPresetStyle.Checked)
			{
                
                // Works only while the preset-style radio is checked. It flips presetPanel2 and
                // gives both first-level panels the opposite visibility, then refreshes the style
                // fields through a null sender and fixes the panel size at 570 by 500.
                this.presetPanel2.IsVisible = this.presetPanel2.IsVisible ? false : true;
                presetPanel1_1.IsVisible = !presetPanel2.IsVisible;
                presetPanel1_2.IsVisible = !presetPanel2.IsVisible;
                this.PresetPanel_SelectedStyleChanged(null, new CustomSelectStyleEventArgs(ResComTool.Language == Language.cn ? this.txtStyleName.Text : this.txtStyleNameEn.Text));
				this.presetPanel2.Size = new System.Drawing.Size(570, 500);
				UIDraw_Preset();
                
            }
		}

		private void PresetPanel_SelectedStyleChanged(object sender, EventArgs e)
		{
			// CustomSelectStyleEventArgs from a CustomPanel, or from the form itself (null sender), is
			// handled. Any other sender changes nothing.
			if ((sender == null || sender is CustomPanel) && e is CustomSelectStyleEventArgs)
			{
				CustomSelectStyleEventArgs item = (CustomSelectStyleEventArgs)e;
				// A "None" selection keeps the current fields but still collapses an open panel when
				// the panel sent it.
				if (item.StyleName != "None")
				{
                    

                    // The same trimmed name goes into the Chinese name box, the English name box
                    // and the table type name. The dll path is copied untrimmed.
                    this.btnStyleChoose.Image = item.StyleBmp;
                    this.txtStyleName.Text = item.StyleName.Trim();
                    this.txtStyleNameEn.Text = item.StyleName.Trim();

                    this.txtTableTypeName.Text = item.StyleName.Trim();
                    this.txtTableStyleDllPath.Text = item.DynamicDllPath;
                }
				// A collapse afterwards shows presetPanel1_1 and hides presetPanel1_2, then
				// resizes presetPanel2 to the button and redraws.
				if (sender != null && this.presetPanel2.IsVisible)
				{
					this.presetPanel2.IsVisible = false;
					presetPanel1_1.IsVisible = true;
					presetPanel1_2.IsVisible = false;
					RectSetAutoSize(this.presetPanel2, this.btnStyleChoose);
					UIDraw_Preset();
				}
			}
		}

		private void GrpCustom_VisibleChanged(object sender, EventArgs e)
		{
			GroupBox item = sender as GroupBox;
			// The preset panel is resized to the style button only while it is open. This happens
			// whenever the group is shown or hidden.
			if (item != null && this.presetPanel2.IsVisible)
			{
				RectSetAutoSize(this.presetPanel2, this.btnStyleChoose);
			}
		}

        #endregion
    }
}
