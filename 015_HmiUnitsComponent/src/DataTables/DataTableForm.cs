/*
 * Loads a DataTableUnit into a tabbed WinForms editing dialog covering its address, content items,
 * column and row captions, fonts, appearance, security and position. The constructor only builds
 * controls, subscribes handlers and configures grid columns. The unit's data reaches the controls
 * in DataTableForm_Load, which runs later when the form is loaded. Load fills three BindingLists
 * that back the content, column-attribute and row-name grids, then hands styles, borders,
 * permissions and size to dedicated panels. Several subscriptions are made only inside Load, after
 * the matching controls hold their loaded values, so filling them does not run the handlers that
 * write edits back.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataTables
{
    public partial class DataTableForm : HMIBaseForm
    {
        /// <summary>
        /// Bound to dgvContent and filled in Load with the unit's content items, each given a
        /// derived NumericNum there; null until Load runs.
        /// </summary>
        private BindingList<DataContentItem> contents;
        /// <summary>
        /// Two column-attribute lists indexed by Convert.ToInt32(AddrContinuous): slot 0 serves
        /// non-continuous addressing and slot 1 continuous addressing. Entries 0 and 1 of the
        /// active list are read as the serial-number and row-name columns.
        /// </summary>
        private BindingList<TableColAttr>[] colAttrs;
        /// <summary>
        /// Bound to dgvRowName; Load pads it so it holds at least RowCnt entries.
        /// </summary>
        private BindingList<TableRowName> rowNames;

        /// <summary>
        /// Resource image configuration looked up in Load, either by the unit's Key or by a default
        /// id when that key is empty.
        /// </summary>
        private ResImageConfig config;
        /// <summary>
        /// Typed views of the editors wrapped by xjNudRegNum, xjCmbBackColor and
        /// xjCmbTitleBackColor, assigned in the constructor right after InitializeComponent.
        /// </summary>
        private NumericUpDown nudRegNum;
        private ComboBoxColorPicker cmbBackColor, cmbTitleBackColor;

        /// <summary>
        /// Created at the end of Load from multiLangsPanel, tableStringStyle and chkMultiLangsUsed,
        /// so it exists only after those hold the unit's values.
        /// </summary>
        private Hmi.Units.Component.BasePanelHandle.TableMultiFontControl tableMultiFontControl;

        private TabControl tabDataTable;
        private TabPage tpObject;
        private TabPage tpDisplay;
        private TabPage tpAppear;
        private TabPage tpSecurity;
        private TabPage tpPositon;
        private TableLayoutPanel tlpBase;
        private TableLayoutPanel tlpObject;
        private ControlDescPanel ctrlDescPanel;
        private GroupBox grpAddr;
        private GeneralAddrPanel dvAddr;
        private CheckBox chkContinuous;
        private CheckBox chkAllEdit;
        private CheckBox chkMultiLangsUsed;
        private GroupBox grpContent;
        private TableLayoutPanel tlpContent;
        private Button btnDel;
        private Button btnAdd;
        private DataGridView dgvContent;
        private GroupBox grpDataSet;
        private TableLayoutPanel tlpDataSet;
        private GroupBox grpDataSize;
        private TableLayoutPanel tlpDataSize;
        private CheckBox chkFillZero;
        private Label lblColSize;
        private NumericUpDown nudColSize;
        private XJInput xjNudRegNum;
        private Label lblEncode;
        private ComboBox cmbEncode;
        private DigitalInputBox txtLinesPerPage;
        private Label lblLinesPerPage;
        private TableLayoutPanel tlpDisplay;
        private Label lblCols;
        private DigitalInputBox txtCols;
        private Label lblRows;
        private DigitalInputBox txtRows;
        private SecurityPanel securityPanel;
        private LocationPanel locationPanel;
        private CheckBox chkColTitleUsed;
        private CheckBox chkColTitleMultiLangsUsed;
        private DataGridView dgvColAttr;
        private Label lblSerialNoLen;
        private DigitalInputBox txtSerialNoLen;
        private CheckBox chkTitleUsed;
        private Label lblColName;
        private CheckBox chkColNameMultiLangsUsed;
        private DataGridView dgvRowName;
        private TableLayoutPanel tlpAppear;
        private GroupBox grpSource;
        private TableLayoutPanel tlpSource;
        private GroupBox grpCustom;
        private TableLayoutPanel tlpCustom;
        private Label lblBack;
        private Label lblGrid;
        private Label lblGridLine;
        private RadioButton rdoSource;
        private RadioButton rdoCustom;
        private XJInput xjCmbBackColor;
        private XJInput xjCmbTitleBackColor;
        private GroupBox grpFrame;
        private Button btnStyleChoose;
        private GroupBox grpGrid;
        private BorderStylePanel framePanel;
        private BorderStylePanel gridPanel;
        private GridPresetPanel presetPanel;
        private DataGridViewTextBoxColumn ColId;
        private DataGridViewTextBoxColumn ColName;
        private GroupBox grpTitleUsed;
        private MultiLanguagePanel multiLangsPanel;
        private Panel panel1;
        private DataGridViewCheckBoxColumn Displayed;
        private DataGridViewTextBoxColumn Content;
        private DataGridViewTextBoxColumn TitleName;
        private DataGridViewTextBoxColumn columnWidth;
        private Label lblIntegerNum;
        private NumericUpDown nudInteger;
        private Label lblDecimalNum;
        private NumericUpDown nudDecimal;
        private Hmi.UI.UI.UserControls.TableStringStyle tableStringStyle;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewComboBoxColumn DataType;
        private DataGridViewComboBoxColumn DataFmt;
        private DataGridViewTextBoxColumn NumericNum;
        private DataGridViewCheckBoxColumn Editable;
        private DataGridViewTextBoxColumn IntegerNum;
        private DataGridViewTextBoxColumn DecimalNum;
        private DataGridViewTextBoxColumn EncodeFmt;
        private DataGridViewTextBoxColumn RegNum;
        private DataGridViewTextBoxColumn Alignment;

        /// <summary>
        /// Starts as a fresh unit but is replaced by the constructor argument; DataTableObject
        /// exposes the same reference.
        /// </summary>
        private DataTableUnit dataTableUnit = new DataTableUnit();
        public DataTableUnit DataTableObject { get => dataTableUnit; set => dataTableUnit = value; }

        private int languageIndex = 0;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls, applies the UI language, keeps the unit to edit and subscribes the
        /// handlers; no unit data is written to controls here. updateHandler and isOnCreate are
        /// passed on to HMIBaseForm.
        /// </summary>
        public DataTableForm(DataTableUnit dataTableUnit, Hmi.UI.UpdatePropertyDel updateHandler, bool isOnCreate) : base(updateHandler, isOnCreate)
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            this.dataTableUnit = dataTableUnit;

            // The XJInput wrappers expose their inner editor only as InputBox; each as-cast yields
            // null if that editor is of another type.
            nudRegNum = xjNudRegNum.InputBox as NumericUpDown;
            cmbBackColor = xjCmbBackColor.InputBox as ComboBoxColorPicker;
            cmbTitleBackColor = xjCmbTitleBackColor.InputBox as ComboBoxColorPicker;

            //添加订阅
            this.Load += new System.EventHandler(this.DataTableForm_Load);
            this.dvAddr.SelectedTypeChanged += new System.EventHandler(this.DvAddr_SelectedTypeChanged); 
            this.dvAddr.AddrValueChanged += new System.EventHandler(this.DvAddr_AddrChanged);
            // DataTypeChanged shares DvAddr_AddrChanged with AddrValueChanged, so a data type
            // change on the address panel is handled the same way as a new address value.
            dvAddr.DataTypeChanged += DvAddr_AddrChanged;

            this.chkMultiLangsUsed.CheckedChanged += ChkContentMultiLangsUsed_CheckedChanged;
            this.chkAllEdit.Click += ChkAllEdit_Click;
            this.btnAdd.Click += BtnAdd_Click;
            this.btnDel.Click += BtnDel_Click;

            // DataGridView raises CellValueChanged for check-box and combo-box cells only after
            // the edit is committed; the dirty-state event is subscribed next to it here and on
            // dgvColAttr.
            this.dgvContent.CurrentCellDirtyStateChanged += DgvContent_CurrentCellDirtyStateChanged;
            this.dgvContent.CellValueChanged += DgvContent_CellValueChanged;
            this.dgvContent.CellEnter += DgvContent_CellEnter;
            this.dgvContent.Scroll += DgvContent_Scroll;
            this.dgvContent.LostFocus += DgvContent_LostFocus;
            this.dgvContent.EditingControlShowing += DgvContent_EditingControlShowing;
            this.dgvContent.CellFormatting += DgvContent_CellFormatting;
            this.dgvContent.CellParsing += DgvContent_CellParsing;
            this.dgvContent.SelectionChanged += DgvContent_SelectionChange;
            this.dgvContent.DataError += DgvContent_DataError;
            this.dgvContent.CellBeginEdit += DgvContent_CellBeginEdit;

            this.txtRows.LostFocus += TxtRows_LostFocus;
            this.txtCols.LostFocus += TxtCols_LostFocus;

            // When one of these numeric boxes loses focus with its text cleared, SetNudValue
            // writes its current Value back as text, so the box does not stay blank.
            this.nudInteger.LostFocus += (sender, e) => { SetNudValue(nudInteger); };
            this.nudDecimal.LostFocus += (sender, e) => { SetNudValue(nudDecimal); };
            this.nudColSize.LostFocus += (sender, e) => { SetNudValue(nudColSize); };
            this.nudRegNum.LostFocus += (sender, e) => { SetNudValue(nudRegNum); };

            chkTitleUsed.CheckedChanged += ChkTitleUsed_CheckedChanged;
            chkColTitleUsed.CheckedChanged += ChkColTitleUsed_CheckedChanged;
            chkColTitleMultiLangsUsed.CheckedChanged += ChkColTitleMultiLangsUsed_CheckedChanged;
            tableStringStyle.SelectedLanguageChanged += TableStringStyle_SelectedLanguageChanged;

            dgvColAttr.CellBeginEdit += DgvColAttr_CellBeginEdit;
            dgvColAttr.CellEnter += DgvColAttr_CellEnter;
            dgvColAttr.Scroll += DgvColAttr_Scroll;
            dgvColAttr.LostFocus += DgvColAttr_LostFocus;
            dgvColAttr.CellFormatting += DgvColAttr_CellFormatting;
            dgvColAttr.CellParsing += DgvColAttr_CellParsing;
            dgvColAttr.DataError += DgvColAttr_DataError;
            dgvColAttr.DataSourceChanged += DgvColAttr_DataSourceChanged;
            dgvColAttr.CurrentCellDirtyStateChanged += DgvColAttr_CurrentCellDirtyStateChanged;
            dgvColAttr.CellValueChanged += DgvColAttr_CellValueChanged;

            chkColNameMultiLangsUsed.CheckedChanged += ChkColNameMultiLangsUsed_CheckedChanged;
            dgvRowName.CellEnter += DgvRowName_CellEnter;
            dgvRowName.Scroll += DgvRowName_Scroll;
            dgvRowName.LostFocus += DgvRowName_LostFocus;
            dgvRowName.CellFormatting += DgvRowName_CellFormatting;
            dgvRowName.CellParsing += DgvRowName_CellParsing;
            dgvRowName.DataError += DgvRowName_DataError;

            // Both radio buttons share one handler, so it runs for the button being unchecked as
            // well as for the one being checked.
            rdoCustom.CheckedChanged += RdoAppear_CheckedChanged;
            rdoSource.CheckedChanged += RdoAppear_CheckedChanged;
            btnStyleChoose.Click += BtnStyleChoose_Click;
            presetPanel.SelectedStyleChanged += new GridPresetPanel.GridStyleUpdated(PresetPanel_SelectedStyleChanged);
            // The frame and grid groups share one VisibleChanged handler.
            grpFrame.VisibleChanged += GrpCustom_VisibleChanged;
            grpGrid.VisibleChanged += GrpCustom_VisibleChanged;

            #region 绘图
            // Each group box is redrawn through GrpHelper in the Border style on every Paint;
            // grpTitleUsed also passes chkTitleUsed to the helper.
            this.grpAddr.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpAddr, GroupStyle.Border);
            });
            this.grpContent.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpContent, GroupStyle.Border);
            });
            this.grpDataSet.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpDataSet, GroupStyle.Border);
            });
            this.grpDataSize.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpDataSize, GroupStyle.Border);
            });
            this.grpTitleUsed.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpTitleUsed, chkTitleUsed, GroupStyle.Border);
            });
            this.grpFrame.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpFrame, GroupStyle.Border);
            });
            this.grpGrid.Paint += new PaintEventHandler((sender, e) =>
            {
                GrpHelper.Paint(this.grpGrid, GroupStyle.Border);
            });
            #endregion

            // The encoding combo lists the EncodeCode enum values themselves, so its SelectedItem
            // is an EncodeCode rather than a string.
            cmbEncode.DataSource = Enum.GetValues(typeof(Hmi.Project.Enums.EncodeCode));

            // Fixed pixel heights for the two data groups, applied after InitializeComponent has
            // laid them out.
            grpDataSize.Height = 50;
            grpDataSet.Height = 80;

            // Must run before Load assigns the grid data sources: it turns off
            // AutoGenerateColumns, which would otherwise add a column for each bound property.
            BindingSources();

            //双缓冲
            Type dgvType = dgvContent.GetType();
            // DoubleBuffered is a protected property of Control, so it is set through reflection;
            // buffering dgvContent's painting reduces flicker while scrolling and editing.
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgvContent, true, null);

            // IsLabelArray is set again in Load before InitialAddrPanel runs.
            dvAddr.IsShowCodeSysDevice = true;
            dvAddr.IsLabelArray = true;
        }

        /// <summary>
        /// Adds WS_EX_COMPOSITED (0x02000000) to the extended window style, so Windows paints the
        /// form and its child controls bottom-up with double buffering, which cuts flicker in this
        /// control-heavy form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Configures the two combo-box columns of dgvContent by position: column 1 offers eight
        /// data type names bound to DataTypeStr, column 2 the DigitalFmts names bound to
        /// DataFmtStr. The combo values are strings, so a bound value outside these lists makes the
        /// grid raise DataError.
        /// </summary>
        private void BindingSources()
        {
            DataGridViewComboBoxColumn dataType = (DataGridViewComboBoxColumn)dgvContent.Columns[1];
            List<string> lstDataType = new List<string> { "Byte", "Word", "DWord", "DDWord", "Byte_String", "Word_String", "DWord_String", "DDWord_String" };
            dataType.DataSource = lstDataType;
            dataType.DataPropertyName = "DataTypeStr";

            DataGridViewComboBoxColumn dateFmt = (DataGridViewComboBoxColumn)dgvContent.Columns[2];
            dateFmt.DataSource = Enum.GetNames(typeof(Hmi.Project.Enums.DigitalFmts)).ToList();
            dateFmt.DataPropertyName = "DataFmtStr";

            dgvContent.AutoGenerateColumns = false;
            dgvColAttr.AutoGenerateColumns = false;
            dgvRowName.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Restores a cleared numeric box by copying its Value back into the text of its active
        /// child, so the shown number matches the stored one. A null box, a box with no active
        /// child, or a box with non-empty text is left alone.
        /// </summary>
        private void SetNudValue(NumericUpDown nud)
        {
            if (nud == null) return;
            if (nud.ActiveControl != null && nud.ActiveControl.Text == "")
                nud.ActiveControl.Text = nud.Value.ToString();
        }

        /// <summary>
        /// Copies the unit into the form in a set order: contents and the first item's details come
        /// before the detail editors get ValueChanged handlers, column attributes are built before
        /// colAttrs is read for serial and name visibility, and tableMultiFontControl is made only
        /// after the style panel has its values.
        /// </summary>
        private void DataTableForm_Load(object sender, EventArgs e)
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(dataTableUnit);

            dvAddr.IsLabelArray = true;
            dvAddr.IsSupportChar = true;
            // SetAddr runs only when InitialAddrPanel reports success; its init data is built from
            // isOpenFirst and the unit's runtime type.
            if (dvAddr.InitialAddrPanel())
                dvAddr.SetAddr(dataTableUnit.VarIdRef, GeneralAddrPanelInitData.CreatNew(this.isOpenFirst, this.dataTableUnit.GetType()), 0);

            contents = new BindingList<DataContentItem>();
            for (int i = 0; i < dataTableUnit.Contents.Count; i++)
            {
                contents.Add(dataTableUnit.Contents[i]);
                // NumericNum is derived from the data type: Word and DWord give 1, DDWord 2, Float
                // 4, and Words, DWords and DDWords scale RegNum by 1, 2 or 4; any other type keeps
                // 1. For example, DWords with RegNum 3 gives 6.
                int val = 1;
                switch (contents[i].DataType)
                {
                    case VarDataTypes.Word:
                        val = 1;
                        break;
                    case VarDataTypes.DWord:
                        val = 1;
                        break;
                    case VarDataTypes.DDWord:
                        val = 2;
                        break;
                    case VarDataTypes.Float:
                        val = 4;
                        break;
                    case VarDataTypes.Words:
                        val = contents[i].RegNum;
                        break;
                    case VarDataTypes.DWords:
                        val = 2 * contents[i].RegNum;
                        break;
                    case VarDataTypes.DDWords:
                        val = 4 * contents[i].RegNum;
                        break;
                    default:
                        break;
                }
                contents[i].NumericNum = val;
                // For formats declared before DigitalFmts.Float in the enum, any positive
                // DecimalNum is reset, so DecimalNum 2 becomes 0.
                if (contents[i].DateFmt < DigitalFmts.Float && contents[i].DecimalNum > 0) contents[i].DecimalNum = 0;
            }
            dgvContent.DataSource = contents;
            // The multi-language, all-editable and delete controls are enabled only when at least
            // one content item exists.
            chkMultiLangsUsed.Enabled = contents.Count > 0;
            chkAllEdit.Enabled = contents.Count > 0;
            btnDel.Enabled = contents.Count > 0;

            // Checked is set before the handler is attached, so it does not fire here; the handler
            // is then called once directly, so its effect applies for the loaded value whether or
            // not Checked changed.
            chkContinuous.Checked = dataTableUnit.AddrContinuous;
            chkContinuous.CheckedChanged += ChkContinuous_CheckedChanged;
            ChkContinuous_CheckedChanged(chkContinuous, EventArgs.Empty);

            // The multi-language handler was attached in the constructor, so it runs here only if
            // this value differs from the box's current state.
            chkMultiLangsUsed.Checked = dataTableUnit.ContentMultiLangsUsed;

            // chkAllEdit mirrors the items' Editable flags: all editable gives Checked, none gives
            // unchecked (an empty list included), and a mix gives Indeterminate. With 4 items of
            // which 2 are editable, the box shows Indeterminate.
            int countEdited = contents.Where(n => n.Editable == true).Count();
            if (contents.Count > 0 && countEdited == contents.Count)
                chkAllEdit.Checked = true;
            else if (countEdited == 0)
                chkAllEdit.Checked = false;
            else
                chkAllEdit.CheckState = CheckState.Indeterminate;

            if (contents.Count > 0)
            {
                // The detail editors show the first item when the form opens.
                SetContentData(contents[0]);
            }

            txtRows.Number = dataTableUnit.RowCnt;
            txtLinesPerPage.Number = dataTableUnit.LinesPerPage;
            txtCols.Number = dataTableUnit.ColumnCnt;

            // Both slots are filled in either mode, and the slot for the current mode is bound to
            // dgvColAttr.
            colAttrs = new BindingList<TableColAttr>[2];

            // The code treats the first cnt saved entries as the fixed leading "序号" and "名称"
            // entries; in continuous mode the rest correspond to content items, so cnt =
            // ColAttrs.Count - Contents.Count.
            if (dataTableUnit.AddrContinuous)
            {
                colAttrs[0] = new BindingList<TableColAttr>(TableColAttr.Init(dataTableUnit.ColumnCnt, true));
                if (dataTableUnit.ColAttrs.Count == 0)
                {
                    // With no saved attributes, entries come from TableColAttr.Init(0, true), and
                    // their Displayed flag is set to isOpenFirst.
                    colAttrs[1] = new BindingList<TableColAttr>(TableColAttr.Init(0, true));
                    for (int i = 0; i < colAttrs[1].Count; i++)
                    {
                        colAttrs[1][i].Displayed = isOpenFirst;
                    }
                }
                else
                {
                    colAttrs[1] = new BindingList<TableColAttr>();
                    int cnt = dataTableUnit.ColAttrs.Count - dataTableUnit.Contents.Count;

                    // cnt 2 keeps both saved fixed entries; cnt 0 creates fresh hidden "序号" and
                    // "名称" entries; cnt 1 keeps the saved one and adds the missing one after or
                    // before it, so "序号" ends up at index 0.
                    if (cnt == 2)
                    {
                        colAttrs[1].Add(dataTableUnit.ColAttrs[0]);
                        colAttrs[1].Add(dataTableUnit.ColAttrs[1]);
                    }
                    else if (cnt == 0)
                    {
                        // Captions come from LanguageHelper lookups of the Chinese keys, while the
                        // Content strings are what the comparisons on saved entries test.
                        colAttrs[1].Add(new TableColAttr(false, "序号", new StringRes(LanguageHelper.Ins.GetValueFromText("序号"))));
                        colAttrs[1].Add(new TableColAttr(false, "名称", new StringRes(LanguageHelper.Ins.GetValueFromText("静态列"))));
                    }
                    else if (cnt == 1)
                    {
                        colAttrs[1].Add(dataTableUnit.ColAttrs[0]);
                        if (dataTableUnit.ColAttrs[0].Content == "序号")
                            colAttrs[1].Add(new TableColAttr(false, "名称", new StringRes(LanguageHelper.Ins.GetValueFromText("静态列"))));
                        else if (dataTableUnit.ColAttrs[0].Content == "名称")
                            colAttrs[1].Insert(0, new TableColAttr(false, "序号", new StringRes(LanguageHelper.Ins.GetValueFromText("序号"))));
                    }
                }
                dgvColAttr.DataSource = colAttrs[1];
            }
            else
            {
                if (dataTableUnit.ColAttrs.Count == 0)
                {
                    colAttrs[0] = new BindingList<TableColAttr>(TableColAttr.Init(dataTableUnit.ColumnCnt, true));
                    for (int i = 0; i < colAttrs[0].Count; i++)
                    {
                        colAttrs[0][i].Displayed = isOpenFirst;
                    }
                }
                else
                {
                    colAttrs[0] = new BindingList<TableColAttr>();
                    // Here the per-column entries follow the fixed ones, so cnt = ColAttrs.Count -
                    // ColumnCnt. Example: ColumnCnt 3 with 5 saved entries gives cnt 2; entries 0
                    // and 1 are kept as fixed and the loop copies entries 2 to 4, giving 5 in all.
                    int cnt = dataTableUnit.ColAttrs.Count - dataTableUnit.ColumnCnt;
                    if (cnt == 2)
                    {
                        colAttrs[0].Add(dataTableUnit.ColAttrs[0]);
                        colAttrs[0].Add(dataTableUnit.ColAttrs[1]);
                    }
                    else if (cnt == 0)
                    {
                        colAttrs[0].Add(new TableColAttr(false, "序号", new StringRes(LanguageHelper.Ins.GetValueFromText("序号"))));
                        colAttrs[0].Add(new TableColAttr(false, "名称", new StringRes(LanguageHelper.Ins.GetValueFromText("静态列"))));
                    }
                    else if (cnt == 1)
                    {
                        colAttrs[0].Add(dataTableUnit.ColAttrs[0]);
                        if (dataTableUnit.ColAttrs[0].Content == "序号")
                            colAttrs[0].Add(new TableColAttr(false, "名称", new StringRes(LanguageHelper.Ins.GetValueFromText("静态列"))));
                        else if (dataTableUnit.ColAttrs[0].Content == "名称")
                            colAttrs[0].Insert(0, new TableColAttr(false, "序号", new StringRes(LanguageHelper.Ins.GetValueFromText("序号"))));
                    }

                    // Copies the per-column entries after the fixed ones: with cnt 0 every saved
                    // entry is treated as a column, and with cnt 1 all but the first.
                    for (int i = cnt; i < dataTableUnit.ColAttrs.Count; i++)
                    {
                        colAttrs[0].Add(dataTableUnit.ColAttrs[i]);
                    }
                }
                // The continuous slot gets default entries from TableColAttr.Init(0, true).
                colAttrs[1] = new BindingList<TableColAttr>(TableColAttr.Init(0, true));
                dgvColAttr.DataSource = colAttrs[0];
            }

            // Assigning false may match the box's current state and raise no CheckedChanged, so
            // the handler is called directly to apply the unchecked state; a true value that
            // changes the state reaches it through the event.
            chkTitleUsed.Checked = dataTableUnit.TitleUsed;
            if (chkTitleUsed.Checked == false) ChkTitleUsed_CheckedChanged(chkTitleUsed, EventArgs.Empty);

            multiLangsPanel.LoadMultiLanguagePanel(dataTableUnit.TitleRes);

            chkColTitleUsed.Checked = dataTableUnit.ColTitleUsed;
            // Same pattern as the title check box above.
            if (chkColTitleUsed.Checked == false) ChkColTitleUsed_CheckedChanged(chkColTitleUsed, EventArgs.Empty);

            chkColTitleMultiLangsUsed.Checked = dataTableUnit.ColTitleMultiLangsUsed;

            txtSerialNoLen.Number = dataTableUnit.SerialNoLen;
            // Convert.ToInt32 maps AddrContinuous false to 0 and true to 1, picking the list bound
            // above; entry 0 drives the serial-number length inputs and entry 1 the row-name grid.
            bool isSerialDisplayed = colAttrs[Convert.ToInt32(dataTableUnit.AddrContinuous)][0].Displayed;
            bool isColNameDisplayed = colAttrs[Convert.ToInt32(dataTableUnit.AddrContinuous)][1].Displayed;
            lblSerialNoLen.Enabled = isSerialDisplayed;
            txtSerialNoLen.Enabled = isSerialDisplayed;

            chkColNameMultiLangsUsed.Checked = dataTableUnit.RowTitleMultiLangsUsed;
            // Missing row names are appended for indices from the saved count up to RowCnt - 1:
            // with 2 saved and RowCnt 5, entries 2, 3 and 4 are added. A list longer than RowCnt
            // is not trimmed.
            rowNames = new BindingList<TableRowName>(dataTableUnit.RowNames);
            for (int i = dataTableUnit.RowNames.Count; i < dataTableUnit.RowCnt; i++) rowNames.Add(new TableRowName(i));
            dgvRowName.DataSource = rowNames;

            // The row-name grid and its label and check box follow whether the name column is
            // displayed.
            dgvRowName.Visible = isColNameDisplayed;
            lblColName.Enabled = isColNameDisplayed;
            chkColNameMultiLangsUsed.Enabled = isColNameDisplayed;

            // The three styles (total, title, text) and three heights (title, column title, text
            // row) are passed to tableStringStyle in matching order.
            List<StringStyle> styles = new List<StringStyle> { dataTableUnit.TotalStyle, dataTableUnit.TitleStyle, dataTableUnit.TextStyle };
            List<int> heights = new List<int> { dataTableUnit.TitleHeight, dataTableUnit.ColTitleHeight, dataTableUnit.TextRowHeight };
            tableStringStyle.SetStyleAndHeight(styles, heights, dataTableUnit.TitleUsed, dataTableUnit.ColTitleUsed, dataTableUnit.TitleRes.IsStringUsed, dataTableUnit.ContentMultiLangsUsed, false, true);
            tableStringStyle.SameStyleUsed = dataTableUnit.SameStyleUsed;
            tableMultiFontControl = new BasePanelHandle.TableMultiFontControl(multiLangsPanel, tableStringStyle, chkMultiLangsUsed, null);

            // With an empty Key, LoadDefault fills a new ResIdRef from the control name and window
            // number, and that id is used for the lookup instead.
            if (!dataTableUnit.Key.IsEmpty)
            {
                config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(dataTableUnit.Key);
            }
            else
            {
                ResIdRef id = ResIdRef.New();
                PartHelper.LoadDefault(ref id, dataTableUnit.CtrlName, dataTableUnit.WinNo);
                config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(id);
            }

            // AppearMode 1 checks rdoCustom and 0 checks rdoSource; both buttons raise the shared
            // RdoAppear_CheckedChanged.
            rdoCustom.Checked = dataTableUnit.AppearMode == 1;
            rdoSource.Checked = dataTableUnit.AppearMode == 0;

            cmbBackColor.Color = dataTableUnit.GridBackColor.IntToColor();
            cmbTitleBackColor.Color = dataTableUnit.TitleBackColor.IntToColor();
            // The three grid flags are ORed into one GridStyleEnum; frame plus horizontal grid,
            // for example, gives Outer | Horizontal.
            GridStyleEnum gridStyle = 0;
            if (dataTableUnit.IsFrameUsed) gridStyle |= GridStyleEnum.Outer;
            if (dataTableUnit.IsHorizontalGridUsed) gridStyle |= GridStyleEnum.Horizontal;
            if (dataTableUnit.IsVerticalGridUsed) gridStyle |= GridStyleEnum.Vertical;
            presetPanel.LoadGridPreset(gridStyle);

            framePanel.SetBorderProperty(dataTableUnit.FrameStyle);
            gridPanel.SetBorderProperty(dataTableUnit.GridStyle);

            securityPanel.SetSecureProperty(dataTableUnit.Perm);
            locationPanel.SetControlSize(dataTableUnit);

            // These handlers are attached only now, after SetContentData has filled the editors,
            // so loading does not run UpdateContentData.
            nudInteger.ValueChanged += UpdateContentData;
            nudDecimal.ValueChanged += UpdateContentData;
            nudColSize.ValueChanged += UpdateContentData;
            cmbEncode.SelectedIndexChanged += UpdateContentData;
            nudRegNum.ValueChanged += UpdateContentData;
            chkFillZero.CheckedChanged += UpdateContentData;

            // Limits the inputs to the range 1 to 100 (doubles: two ints would set digit counts).
            // The saved values were assigned before these limits were set.
            txtRows.SetMaxAndMin(100d, 1d);
            txtCols.SetMaxAndMin(100d, 1d);
            txtLinesPerPage.SetMaxAndMin(100d, 1d);

            // Runs the address handler once with null sender and args, so address-dependent state
            // reflects the loaded address; that handler must therefore accept nulls.
            DvAddr_AddrChanged(null, null);
        }
    }
}
