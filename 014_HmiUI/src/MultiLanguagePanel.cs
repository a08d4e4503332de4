/*
 * Provides a WinForms user control that edits the text of a multi-state string resource in one of
 * two ways: as free text typed for each state, or as a reference into the project's status-label
 * table or string-label table. LoadMultiLanguagePanel fills the controls from a StringRes. After
 * that, the radio buttons, checkboxes and combo boxes all funnel into SetText, which writes the
 * text for the current state and language into the embedded StringViewPanel. GetStringRes reads
 * the edited settings back into a new StringRes. The handlers share fields for the manual texts,
 * the selected status tag, table and row, and the shown state index, and most of them raise
 * ValueUpdated after changing these fields. The Load handler arranges the group boxes by
 * MultiLanguageType, so that property should be set before the control loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI
{
    public class MultiLanguagePanel : UserControl
    {
        /// <summary>
        /// Selects which label table the panel works with. StatusDt and StringDt each use one
        /// table. All shows both group boxes, but SetText and BtnAdd_MouseClick have no branch for
        /// it, and both Load methods take their disabled path.
        /// </summary>
        public enum DataTableType
        {
            StatusDt = 0,
            StringDt = 1,
            All = 2
        }
        public event EventHandler ValueUpdated;
        public event EventHandler MultiSelectEvent;
        /// <summary>
        /// Subscriptions go straight to viewPanel, so handlers are attached to the inner view
        /// rather than stored here. viewPanel is created in InitializeComponent during
        /// construction, so it is set before any caller can subscribe.
        /// </summary>
        public event EventHandler<Hmi.BaseTool.EventArg.StringEventArgs> TxtShownChanged 
        {
            add
            {
                if(viewPanel != null) viewPanel.TxtShownChanged += value;
            }
            remove
            {
                if(viewPanel != null) viewPanel.TxtShownChanged -= value;
            }
        }
        /// <summary>
        /// Carries the selected language index. SetText sends -1 when the panel is in text mode or
        /// neither table is enabled.
        /// </summary>
        public event EventHandler<Hmi.BaseTool.EventArg.IntEventArgs> LanguageChanged;

        /// <summary>
        /// 支持多语言
        /// </summary>
        public bool SupportMutiSet { get; set; } = false;

        /// <summary>
        /// Used by GetStringRes as the Regex.Replace evaluator; it replaces each matched "\r\n"
        /// with a single "\n".
        /// </summary>
        private MatchEvaluator newLineSymbolWindow;

        /// <summary>
        /// Holds eight localized language names, bound to cmbLanguage. Their position is the column
        /// index into each entry's Langs array.
        /// </summary>
        private List<string> _languages;

        #region 配置属性
        /// <summary>
        /// 支持手动输入
        /// </summary>
        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.Description("支持手动输入")]
        [System.ComponentModel.Browsable(true)]
        public bool IsManualInput
        {
            get => isManualInput;
            set
            {
                isManualInput = value;
                // Row 0 holds both radio buttons and btnAdd, so a height of 0 hides that whole
                // strip. Setting rdoLib.Checked to !value forces library mode whenever manual
                // input is turned off.
                tlpBase.RowStyles[0].Height = value ? 25 : 0;
                rdoTxt.Visible = value;
                rdoLib.Visible = value;
                rdoLib.Checked = !value;
            }
        }
        /// <summary>
        /// Defaults to true, which matches rdoTxt starting checked in InitializeComponent.
        /// </summary>
        private bool isManualInput = true;
        /// <summary>
        /// 使用标签库
        /// </summary>
        public bool IsMutiLanguage { get { return rdoLib.Checked && (chkStatusUsed.Checked || chkStringUsed.Checked); } }
        /// <summary>
        /// 使用标签表
        /// </summary>
        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.Description("使用标签表")]
        [System.ComponentModel.Browsable(true)]
        public DataTableType MultiLanguageType
        {
            get => multiLanguageType;
            set => multiLanguageType = value;
        }
        /// <summary>
        /// Defaults to StringDt, so a panel that never sets this property only offers the
        /// string-label table.
        /// </summary>
        private DataTableType multiLanguageType = DataTableType.StringDt;
        /// <summary>
        /// 接收换行符
        /// </summary>
        [System.ComponentModel.Category("行为")]
        [System.ComponentModel.Browsable(true)]
        public bool AcceptReturns
        {
            // Forwards to viewPanel with no local copy; the designer sets it to true.
            get => viewPanel.AcceptReturns;
            set => viewPanel.AcceptReturns = value;
        }
        /// <summary>
        /// Holds one text per state, indexed by status. It is replaced by a copy of the resource's
        /// texts on load, and edits in the view write back into it.
        /// </summary>
        private List<string> manualTxts = new List<string>();
        /// <summary>
        /// Holds the Tag of the selected status-table item, or empty when none is selected.
        /// GetStringRes stores it as LabelName.
        /// </summary>
        private string currentStatus = string.Empty;
        /// <summary>
        /// Holds the TableId of the selected string table, or -1 when none is selected. It is saved
        /// as a short by GetStringRes.
        /// </summary>
        private int currentTable = -1;
        private int currentRow = -1;
        /// <summary>
        /// Holds the index of the state whose text is shown. It indexes both manualTxts and the
        /// per-state Langs of a status entry, and stays at 0 until SetStatus or InsertAt changes
        /// it.
        /// </summary>
        private int status = 0; //字符串状态
        #endregion
      
        public MultiLanguagePanel()
        {
            InitializeComponent();

            // Translates the control texts before any handler is attached, so the translation
            // cannot trigger this panel's own logic.
            LanguageHelper.Ins.SetControlLaunguage(this);

            newLineSymbolWindow = m => "\n";

            this.Load += new EventHandler(MultiLanguagePanel_Load);
            this.btnAdd.MouseClick += new MouseEventHandler(BtnAdd_MouseClick);
            this.chkStatusUsed.CheckedChanged += new EventHandler(ChkStatusUsed_CheckedChanged);
            this.chkStringUsed.CheckedChanged += new EventHandler(ChkStringUsed_CheckedChanged);
            this.viewPanel.ValueUpdated += new StringViewPanel.ValueChanged(ViewPanel_ValueUpdated);
            this.cmbStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(CmbStatus_DrawItem);
            this.cmbTable.DrawItem += new System.Windows.Forms.DrawItemEventHandler(CmbTable_DrawItem);
            this.cmbId.DrawItem += new System.Windows.Forms.DrawItemEventHandler(CmbId_DrawItem);
            this.grpStatus.Paint += new PaintEventHandler(GrpStatus_Paint);
            this.grpString.Paint += new PaintEventHandler(GrpString_Paint);
            this.tlpBase.CellPaint += new TableLayoutCellPaintEventHandler(TlpBase_CellPaint);

            _languages = new List<string>();
            // Looks up the localized name for each of eight numbered language keys. The list order
            // fixes the language index used everywhere else.
            for (int i = 1; i <= 8; i++)
            {
                _languages.Add(LanguageHelper.Ins.GetValueFromText( $"语言{i}"));
            }
            // Attached after the list is built. Binding cmbLanguage later in
            // LoadMultiLanguagePanel can raise this handler and so run SetText.
            cmbLanguage.SelectedIndexChanged += CmbLanguage_SelectedIndexChanged;
        }

        private void CmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new language reruns SetText, which raises LanguageChanged with the new index and
            // reloads the shown text from the table.
            SetText();
        }

        /// <summary>
        /// 加载文本渠道
        /// </summary>
        /// <param name="res"></param>
        public void LoadMultiLanguagePanel(Hmi.Project.Res.StringRes res, Project.Units.Style.StringStyle css = null, Project.Units.Style.BorderStyles border = null)
        {
            // A null resource leaves every control and field as it was.
            if (res == null) return;

            // Keeps the language picker in whichever group is on screen. Only grpString and
            // tlpStatus visibility changes trigger the move.
            grpString.VisibleChanged += Grp_VisibleChanged;
            tlpStatus.VisibleChanged += Grp_VisibleChanged;

            if (this.isManualInput)
            {
                // Text mode is chosen only when the resource uses neither table. The
                // CheckedChanged handler is attached after this assignment, so the initial value
                // does not run ReloadPanel or raise ValueUpdated.
                this.rdoTxt.Checked = !res.IsLabelUsed && !res.IsStringUsed;
                this.rdoTxt.CheckedChanged += RdoTxt_CheckedChanged;
            }

            //加载状态标签
            this.LoadStatusDt(UIHelper.Ins.Project.DataTables.StrStatusDT.Get(), res.LabelName);
            // Runs after LoadStatusDt, whose success path checks the box. The stored IsLabelUsed
            // flag therefore has the final say.
            this.chkStatusUsed.Checked = res.IsLabelUsed;

            //加载字符标签
            this.LoadStringDt(UIHelper.Ins.Project.DataTables.StrLabelDT.Get(), res.TableNo, res.RowNo);
            // Overrides LoadStringDt's own check with the stored IsStringUsed flag, for the same
            // ordering reason as the status box.
            this.chkStringUsed.Checked = res.IsStringUsed;

            //语言
            cmbLanguage.DataSource = _languages;

            this.manualTxts.Clear();
            // ToList makes a fresh list, so later edits in the panel do not write into
            // res.ManualTxts.
            this.manualTxts = res.ManualTxts.ToList();
           
            // Shows the default text for the current state index. The last argument is true
            // whenever rdoTxt is unchecked, meaning library mode.
            this.viewPanel.SetViewPanel(res.DefaultText[status], css, border, !this.rdoTxt.Checked);
            // Aligns the radio buttons, btnAdd and the group boxes with the mode chosen above.
            this.ReloadPanel();
            // Tells listeners which language column applies once a table is in use; text-only
            // resources raise nothing here.
            if (chkStatusUsed.Checked || chkStringUsed.Checked)
            {
                //切换默认语言
                LanguageChanged?.Invoke(this,new BaseTool.EventArg.IntEventArgs(cmbLanguage.SelectedIndex));
            }
        }

        /// <summary>
        /// 获取字符配置
        /// </summary>
        /// <returns></returns>
        public Project.Res.StringRes GetStringRes()
        {

            // The count and ManualTxts come from manualTxts, and IsTextVisble mirrors the
            // control's Enabled state.
            Project.Res.StringRes res = new Project.Res.StringRes(this.manualTxts.Count)
            {
                ManualTxts = this.manualTxts.ToArray(),
                 IsTextVisble = this.Enabled
            };
            
            //过滤带换行符
            for(int i=0;i<res.Count;i++)
            {
                // Normalizes line breaks for each index below res.Count, so "A\r\nB" is stored as
                // "A\nB".
                res.ManualTxts[i]= Regex.Replace(this.manualTxts[i], @"\r\n", newLineSymbolWindow);
            }
            
            // If both tables are enabled in library mode, the status tag wins and TableNo and
            // RowNo are left as the constructor set them.
            if (this.rdoLib.Checked && this.chkStatusUsed.Checked)
            {
                res.LabelName = this.currentStatus;
            }
            else if (this.rdoLib.Checked && this.chkStringUsed.Checked)
            {
                // The casts keep -1 as -1, so an unselected table or row is stored as -1.
                res.TableNo = (short)this.currentTable;
                res.RowNo = (short)this.currentRow;
            }

            return res;
        }

        /// <summary>
        /// 修改状态位的值
        /// </summary>
        /// <param name="status"></param>
        /// <param name="value"></param>
        public void SetString(int status,string value)
        {
            // An index past the list is ignored. The view is refreshed only when the changed state
            // is the one currently shown.
            if(status < manualTxts.Count)
            {
                manualTxts[status] = value;
                if (this.status == status) 
                {
                    viewPanel.SetText(manualTxts[status]);
                } 
                    
            }
        }
        public string[] GetStrings()
        {
            // In library mode with the status table, the strings come from the table entry for
            // currentStatus instead of manualTxts.
            if (this.rdoLib.Checked && this.chkStatusUsed.Checked)
            {
                var data = UIHelper.Ins.Project.DataTables.StrStatusDT.Get(this.currentStatus);
                // An unknown tag yields an array of manualTxts.Count null strings.
                if (data == null) return new string[manualTxts.Count];
                else
                {
                    // langindex stays 0 when no language is selected. For example, with language 1
                    // selected, states [["a0","a1"],["b0"]] and three manual texts, the result is
                    // ["a1","b0"].
                    int langindex = 0;
                    if (cmbLanguage.SelectedIndex >= 0)
                    {
                        langindex = cmbLanguage.SelectedIndex;
                    }
                    // Each status entry holds one language array per state. This picks column
                    // langindex from each state's array, falling back to the first language, then
                    // empty, and stops at the number of manual states.
                    // The result can be shorter if the entry has fewer states.
                    return data.Langs.Select(n => n.Length > langindex ? n[langindex] : (n.Length > 0 ? n[0] : string.Empty)).Take(manualTxts.Count).ToArray();
                }
            }
            else
                return this.manualTxts.ToArray();
        }
        public string GetString()
        {
            // Returns what the view shows. In library mode that is the table text, not manualTxts.
            return viewPanel.TxtShown;
        }
        public void SetStatus(int status)
        {
            // Negative indexes are ignored, but large ones are accepted. SetText then shows empty
            // text in the library branches and leaves the view unchanged in text mode.
            if (status < 0) return;
            this.status = status;
            this.SetText();
        }

        /// <summary>
        /// 字符样式
        /// </summary>
        /// <param name="css"></param>
        public void SetFontStyle(Project.Units.Style.StringStyle css)
        {
            viewPanel.SetFontStyle(css);
        }

        /// <summary>
        /// 边框样式
        /// </summary>
        /// <param name="border"></param>
        public void SetBorderStyle(Project.Units.Style.BorderStyles border)
        {
            viewPanel.SetBorderStyle(border);
        }

        /// <summary>
        /// 插入状态
        /// </summary>
        /// <param name="index"></param>
        /// <param name="str"></param>
        public void InsertAt(int index,string str)
        {
            // index may equal Count, which appends. The new state then becomes the shown one
            // through SetStatus.
            if (index < 0 || index > manualTxts.Count) return;
            manualTxts.Insert(index ,str);
            SetStatus(index);
        }
        /// <summary>
        /// 删除状态
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // status and the view are left unchanged, so the shown text can belong to a state
            // index that has shifted.
            if (index < 0 || index >= manualTxts.Count) return;
            manualTxts.RemoveAt(index );
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="index"></param>
        public void SetLanguage(int index,Project.Units.Style.StringStyle css = null)
        {
            // Also returns when cmbLanguage is not yet bound, because Items.Count is then 0.
            if (index < 0 || index >= cmbLanguage.Items.Count)
                return;
            if (css != null)
            {
                // The font is applied before the selection changes, so the SetText that follows a
                // changed index renders with it.
                viewPanel.SetFontStyle(css);
            }
            // This raises CmbLanguage_SelectedIndexChanged, and so SetText and LanguageChanged,
            // only when the index actually changes.
            cmbLanguage.SelectedIndex = index;
        }

        //预加载
        private void MultiLanguagePanel_Load(object sender, EventArgs e)
        {
            // The group in use moves to row 1 with a 6-pixel top margin and the other goes to row
            // 2. Groups are visible only in library mode.
            switch (multiLanguageType)
            {
                case DataTableType.StatusDt:
                    grpStatus.Visible = rdoLib.Checked;
                    grpStatus.Margin = new Padding(3, 6, 3, 3);
                    grpString.Visible = false;
                    grpString.Margin = new Padding(3);
                    tlpBase.SetCellPosition(grpStatus, new TableLayoutPanelCellPosition(0, 1));
                    tlpBase.SetCellPosition(grpString, new TableLayoutPanelCellPosition(0, 2));
                    break;
                case DataTableType.StringDt:
                    grpStatus.Visible = false;
                    grpStatus.Margin = new Padding(3);
                    grpString.Visible = rdoLib.Checked;
                    grpString.Margin = new Padding(3, 6, 3, 3);
                    tlpBase.SetCellPosition(grpString, new TableLayoutPanelCellPosition(0, 1));
                    tlpBase.SetCellPosition(grpStatus, new TableLayoutPanelCellPosition(0, 2));
                    break;
                case DataTableType.All:
                    grpStatus.Visible = rdoLib.Checked;
                    grpStatus.Margin = new Padding(3, 6, 3, 3);
                    grpString.Visible = rdoLib.Checked;
                    grpString.Margin = new Padding(3);
                    tlpBase.SetCellPosition(grpStatus, new TableLayoutPanelCellPosition(0, 1));
                    tlpBase.SetCellPosition(grpString, new TableLayoutPanelCellPosition(0, 2));
                    break;
            }
        }

        /// <summary>
        /// 显示语言组件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grp_VisibleChanged(object sender, EventArgs e)
        {
            // Removes the label and combo from both tables first, so afterwards the pair sits in
            // at most one of them. Removing a control that is not a child has no effect.
            tlpString.Controls.Remove(lblLanguage);
            tlpString.Controls.Remove(cmbLanguage);
            tlpStatus.Controls.Remove(lblLanguage);
            tlpStatus.Controls.Remove(cmbLanguage);
            // Without multi-language support, the pair stays detached from both tables.
            if (!SupportMutiSet) return;
            if (grpString.Visible)
            {
              
                tlpString.Controls.Add(lblLanguage);
                tlpString.Controls.Add(cmbLanguage);
                // Columns 4 and 5 of tlpString follow the table and id pickers.
                tlpString.SetColumn(lblLanguage, 4);
                tlpString.SetColumn(cmbLanguage, 5);
            }
            else
            {
                tlpStatus.Controls.Add(lblLanguage);
                tlpStatus.Controls.Add(cmbLanguage);
                // Columns 2 and 3 of tlpStatus sit right after the 156-pixel status combo.
                tlpStatus.SetColumn(lblLanguage, 2);
                tlpStatus.SetColumn(cmbLanguage, 3);
            }
        }

        //加载状态标签
        private void LoadStatusDt(List<Hmi.Project.DataTables.StringStatusItem> list ,string tag)
        {
            // Requires the type to be exactly StatusDt, so StringDt and All both disable and clear
            // the status picker here.
            if (list == null || list.Count == 0 || multiLanguageType != DataTableType.StatusDt)
            {
                this.chkStatusUsed.Enabled = false;
                this.chkStatusUsed.Checked = false;
                this.cmbStatus.DataSource = null;
                this.currentStatus = string.Empty;
                btnAdd.Text = LanguageHelper.Ins.GetValueFromText("新增");
            }
            else
            {
                // The handler is detached while DataSource is cleared and rebound, so rebinding
                // cannot run it with half-set state.
                this.cmbStatus.SelectedIndexChanged -= CmbStatus_SelectedIndexChanged;
                this.cmbStatus.DataSource = null;
                this.cmbStatus.ValueMember = "Langs";
                this.cmbStatus.DataSource = list;
                this.cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;

                // Matches the stored tag against each item's Tag.
                int index = list.FindIndex(t => t.Tag.Equals(tag));
                // An empty tag selects the first item. A tag that is not found leaves the
                // selection from binding and does not refresh currentStatus.
                if (index > -1 || string.IsNullOrEmpty(tag))
                {
                    this.cmbStatus.SelectedIndex = string.IsNullOrEmpty(tag) ? 0 : index;
                    // Setting SelectedIndex raises the event only when the index changes. The
                    // explicit call makes sure currentStatus and the view follow the selection
                    // either way.
                    this.CmbStatus_SelectedIndexChanged(this.cmbStatus, EventArgs.Empty);
                }
                                
                this.chkStatusUsed.Enabled = true;
                this.chkStatusUsed.Checked = true;
                // With the table available, the button switches to the edit label; the disabled
                // branch uses the add label.
                btnAdd.Text = LanguageHelper.Ins.GetValueFromText("编辑");
            }
        }
        //加载字符标签
        private void LoadStringDt(List<Hmi.Project.DataTables.StringLabelTable> list, int table, int row)
        {
            // Requires exactly StringDt, so StatusDt and All disable the string picker and reset
            // table and row to -1.
            if (list == null || list.Count == 0 || multiLanguageType != DataTableType.StringDt)
            {
                this.chkStringUsed.Enabled = false;
                this.chkStringUsed.Checked = false;
                this.cmbTable.DataSource = null;
                this.cmbId.DataSource = null;
                this.currentTable = -1;
                this.currentRow = -1;
                // The button label is reset only when no status tag is held, so a label set by the
                // status branch survives.
                if (string.IsNullOrEmpty(this.currentStatus)) btnAdd.Text = LanguageHelper.Ins.GetValueFromText("新增");
            }
            else
            {
                //加载表格号
                cmbTable.SelectedIndexChanged -= CmbTable_SelectedIndexChanged;
                // Rebinding happens with the handler detached, as in LoadStatusDt.
                cmbTable.DataSource = null;
                cmbTable.DataSource = list;
                cmbTable.SelectedIndexChanged += CmbTable_SelectedIndexChanged;

                int index = list.FindIndex(t => t.TableId == table);
                // Selects the table whose TableId matches. With no match, the selection from
                // binding stays.
                if (index >= 0 && index < cmbTable.Items.Count) cmbTable.SelectedIndex = index;

                // Always runs so that currentTable is set and cmbId is bound to the selected
                // table's rows before the row lookup below.
                this.CmbTable_SelectedIndexChanged(this.cmbTable, EventArgs.Empty);
                //加载记录号

                List<Hmi.Project.DataTables.StringLabelItem> rows = cmbId.DataSource as List<Hmi.Project.DataTables.StringLabelItem>;
                // Looks up the stored row by RowId among the rows just bound to cmbId.
                int rowIndex = rows.FindIndex(t => t.RowId == row);
                // The table handler has already selected and applied the default row, so the index
                // is changed only when the stored row is a different one.
                if(rowIndex >=0 && rowIndex < cmbId.Items.Count && rowIndex != cmbId.SelectedIndex)
                {
                    cmbId.SelectedIndex = rowIndex;
                    CmbId_SelectedIndexChanged(this.cmbId,EventArgs.Empty);
                }

                this.chkStringUsed.Enabled = true;
                this.chkStringUsed.Checked = true;
                btnAdd.Text = LanguageHelper.Ins.GetValueFromText("编辑");
            }
        }
        //单选按钮切换提示
        private void ReloadPanel()
        {
            // If both radio buttons agree (both on or both off), flipping rdoLib restores a single
            // mode. For example, both off turns library mode on.
            if (this.rdoLib.Checked == this.rdoTxt.Checked)
            {
                this.rdoLib.Checked = !this.rdoLib.Checked;
            }
            // The add or edit button is only meaningful in library mode.
            btnAdd.Visible = this.rdoLib.Checked;
            switch (multiLanguageType)
            {
                case DataTableType.StatusDt:
                    grpStatus.Visible = this.rdoLib.Checked;
                    break;
                case DataTableType.StringDt:
                    grpString.Visible = this.rdoLib.Checked;
                    break;
                case DataTableType.All:
                    grpStatus.Visible = this.rdoLib.Checked;
                    grpString.Visible = this.rdoLib.Checked;
                    break;
            }
        }
        //选择改变面板值
        public void SetText()
        {

            // Text mode, or no enabled table, reports -1. A library selection reports the language
            // index only when one is selected; otherwise no event is raised.
            if(this.rdoTxt.Checked||(!this.chkStatusUsed.Checked&&!this.chkStringUsed.Checked))
            {
                //不支持语言
                LanguageChanged?.Invoke(this, new BaseTool.EventArg.IntEventArgs(-1));
            }
            else if (this.rdoLib.Checked
                && (this.chkStatusUsed.Checked
                || this.chkStringUsed.Checked) && cmbLanguage.SelectedIndex>=0)
            {
                //切换语言
                LanguageChanged?.Invoke(this, new BaseTool.EventArg.IntEventArgs(cmbLanguage.SelectedIndex));
            }
           
            // In text mode, a state index past manualTxts leaves the view unchanged.
            if (this.rdoTxt.Checked && status < manualTxts.Count)
            {
                viewPanel.SetText(manualTxts[status]);
            }
            else if(this.rdoLib.Checked && multiLanguageType == DataTableType.StringDt)
            {
                if (this.chkStringUsed.Checked)
                {
                    // Looks up the entry by the current table and row; -1 values come from an
                    // empty selection.
                    var node = UIHelper.Ins.Project.DataTables.StrLabelDT.Get(this.currentTable, this.currentRow);
                    if (node == null)
                    {
                        viewPanel.SetText(string.Empty);
                    }
                    else
                    {
                        // Falls back from the selected language to the first language, then to
                        // empty. For example, Langs ["x","y"] with language 3 selected shows "x".
                        if (cmbLanguage.SelectedIndex >= 0 && node.Langs.Length> cmbLanguage.SelectedIndex)
                            viewPanel.SetText(node.Langs[cmbLanguage.SelectedIndex]);
                        else if (node.Langs.Length > 0)
                            viewPanel.SetText(node.Langs[0]);
                        else
                            viewPanel.SetText(string.Empty);
                    }
                }
                else
                {
                    // With the string table switched off, library mode still shows the manual text
                    // for the state.
                    if(status < 0 || status >= manualTxts.Count)
                        viewPanel.SetText(string.Empty);
                    else
                        viewPanel.SetText(manualTxts[status]);
                }
            }
            else if (this.rdoLib.Checked && multiLanguageType == DataTableType.StatusDt)
            {
                if (this.chkStatusUsed.Checked)
                {
                    // Looks up the status entry by tag; an empty or unknown tag gives a null node
                    // and therefore empty text.
                    var node = UIHelper.Ins.Project.DataTables.StrStatusDT.Get(this.currentStatus);
                    if (node == null)
                    {
                        //默认文本文字
                        viewPanel.SetText(string.Empty);
                    }
                    else
                    {
                        // Langs holds one language array per state, so status picks the state
                        // first and the language second.
                        if (status < 0 || status >= node.Langs.Count)
                            viewPanel.SetText(string.Empty);
                        else
                        {
                            // For example, status 1 and language 2 with Langs[1] = ["p","q"] falls
                            // back to "p".
                            if (cmbLanguage.SelectedIndex >=0 && node.Langs[status].Length>cmbLanguage.SelectedIndex)
                                viewPanel.SetText(node.Langs[status][cmbLanguage.SelectedIndex]);
                            else if (node.Langs[status].Length > 0)
                                viewPanel.SetText(node.Langs[status][0]);
                            else 
                                viewPanel.SetText(string.Empty);
                        }
                    }
                }
                else
                {
                    // Same fallback to manual text as in the string branch, with the same range
                    // check.
                    if (status < 0 || status >= manualTxts.Count)
                        viewPanel.SetText(string.Empty);
                    else
                        viewPanel.SetText(manualTxts[status]);
                }
            }
        }

        // 改变选择
        private void RdoTxt_CheckedChanged(object sender, EventArgs e)
        {
            // rdoTxt and rdoLib share a parent, so checking either one fires this handler.
            // ReloadPanel runs before SetText so that group visibility matches the new mode when
            // text is reloaded.
            this.ReloadPanel();
            this.SetText();
            //在文本可以输入
            this.ValueUpdated?.Invoke(sender, e);
            // Typing is allowed in text mode, or in library mode when no table is enabled.
            this.viewPanel.CanInput = this.rdoTxt.Checked || (!chkStatusUsed.Checked && !chkStringUsed.Checked);
            if (MultiSelectEvent != null)
            {
                // MultiSelectEvent is raised last, with the radio button as sender, after the
                // view's input state is set.
                this.MultiSelectEvent(sender,e);
            }
        }
        //更改内容
        private void ViewPanel_ValueUpdated(object sender, EventArgs e)
        {
            // Every edit in the view overwrites the current state's manual text. An edit made
            // while status is past the list is not stored.
            if (status >= 0 && status < manualTxts.Count)
                manualTxts[status] = this.viewPanel.TxtShown;
            // Forwards viewPanel's sender and arguments unchanged.
            this.ValueUpdated?.Invoke(sender, e);
        }
        //新增或编辑按钮
        private void BtnAdd_MouseClick(object sender, MouseEventArgs e)
        {
            // Each table type opens the same dialog, seeded with the current selection; with All,
            // no dialog opens.
            if (multiLanguageType == DataTableType.StringDt)
            {
                Hmi.Project.DataTables.StringLabelDT dt = UIHelper.Ins.Project.DataTables.StrLabelDT;
                Hmi.UI.Forms.LabelStringForms.StringStatusForm dlg = new Forms.LabelStringForms.StringStatusForm(this.currentTable, this.currentRow);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // On OK, the table list is reread from the project and reselected at the
                    // dialog's table and row, which reruns the selection handlers.
                    this.LoadStringDt(dt.Get(), dlg.CurrentTable, dlg.CurrentRow);
                }
            }
            else if (multiLanguageType == DataTableType.StatusDt)
            {
                Hmi.Project.DataTables.StringStatusDT dt = UIHelper.Ins.Project.DataTables.StrStatusDT;
                Hmi.UI.Forms.LabelStringForms.StringStatusForm dlg = new Forms.LabelStringForms.StringStatusForm(this.currentStatus);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Reloads the status list and selects the dialog's chosen tag; a cancelled
                    // dialog changes nothing.
                    this.LoadStatusDt(dt.Get(), dlg.CurrentStatus);
                }
            }
        }

        //使用状态库
        private void ChkStatusUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.lblStatus.Visible = this.chkStatusUsed.Checked;
            this.cmbStatus.Visible = this.chkStatusUsed.Checked;
            // The language picker appears only when multi-language is supported and this table is
            // enabled.
            lblLanguage.Visible = chkStatusUsed.Checked && SupportMutiSet;
            cmbLanguage.Visible = chkStatusUsed.Checked && SupportMutiSet;
            this.SetText();
            //在文本可以输入
            this.viewPanel.CanInput = !chkStatusUsed.Checked && !chkStringUsed.Checked;
            this.ValueUpdated?.Invoke(sender, e);
        }
        //使用字符串
        private void ChkStringUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.lblTable.Visible = this.chkStringUsed.Checked;
            this.cmbTable.Visible = this.chkStringUsed.Checked;
            this.lblId.Visible = this.chkStringUsed.Checked;
            this.cmbId.Visible = this.chkStringUsed.Checked;
            lblLanguage.Visible = chkStringUsed.Checked && SupportMutiSet;
            cmbLanguage.Visible = chkStringUsed.Checked && SupportMutiSet;
            this.SetText();
            //在文本可以输入
            this.viewPanel.CanInput = !chkStatusUsed.Checked && !chkStringUsed.Checked;
            this.ValueUpdated?.Invoke(sender, e);
        }
        //选择状态
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStatus.SelectedItem != null)
            {
                // The Tag drives both SetText's lookup and the LabelName saved by GetStringRes.
                Hmi.Project.DataTables.StringStatusItem item = cmbStatus.SelectedItem as Hmi.Project.DataTables.StringStatusItem;
                this.currentStatus = item.Tag;
                this.SetText();
            }
            else
            {
                this.currentStatus = string.Empty;
                // The view is cleared directly rather than through SetText, so no LanguageChanged
                // is raised.
                this.viewPanel.SetText(string.Empty);
            }

            this.ValueUpdated?.Invoke(sender, e);
           
        }
        //选择标签表
        private void CmbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTable.SelectedItem == null)
            {
                // Clears the table and unbinds the rows; currentRow is left to the row handler.
                this.currentTable = -1;
                this.cmbId.DataSource = null;
            }
            else
            {
                //加载编号
                Hmi.Project.DataTables.StringLabelTable selectedTable = cmbTable.SelectedItem as Hmi.Project.DataTables.StringLabelTable;
                this.currentTable = selectedTable.TableId;
                // The row handler is detached during rebinding and then run once by hand, so
                // currentRow follows the first row of the new table, or becomes -1 if it has none.
                this.cmbId.SelectedIndexChanged -= CmbId_SelectedIndexChanged;
                this.cmbId.DataSource = null;
                this.cmbId.DataSource = selectedTable.Rows;
                this.cmbId.SelectedIndexChanged += CmbId_SelectedIndexChanged;


                this.CmbId_SelectedIndexChanged(this.cmbId, EventArgs.Empty);

                // An empty table leaves the row picker disabled.
                cmbId.Enabled = (cmbId.Items.Count > 0);
            }
        }
        //选择记录
        private void CmbId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbId.SelectedItem != null)
            {
                Hmi.Project.DataTables.StringLabelItem item = cmbId.SelectedItem as Hmi.Project.DataTables.StringLabelItem;
                // RowId, not the list position, is what SetText and GetStringRes use.
                this.currentRow = item.RowId;
                this.SetText();
            }
            else
            {
                this.currentRow = -1;
                // Blanks the view directly, as the status handler does, without raising
                // LanguageChanged.
                this.viewPanel.SetText(string.Empty);
            }
            this.ValueUpdated?.Invoke(sender, e);
        }

        private void CmbStatus_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, for example an empty list.
            if (e.Index == -1) return;
            Brush text_brush = SystemBrushes.WindowText;
            Brush back_brush = SystemBrushes.Window;

            // Selected items are drawn with the system highlight colors, inverted from the normal
            // window colors.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                text_brush = SystemBrushes.Window;
                back_brush = SystemBrushes.Highlight;
            }

            e.Graphics.FillRectangle(back_brush, e.Bounds); //绘制背景

            Hmi.Project.DataTables.StringStatusItem item = cmbStatus.Items[e.Index] as Hmi.Project.DataTables.StringStatusItem;
            StringBuilder text = new StringBuilder(item.Tag);
            // Each entry reads as its tag followed by its state count, so tag "M" with three
            // states shows "M[3]".
            text.AppendFormat("[{0}]", item.Langs.Count);
            StringFormat sformat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };

            e.Graphics.DrawString(text.ToString(), new Font("微软雅黑", 9F), text_brush, e.Bounds, sformat);

        }
        private void CmbTable_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;
            Brush text_brush = SystemBrushes.WindowText;
            Brush back_brush = SystemBrushes.Window;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                text_brush = SystemBrushes.Window;
                back_brush = SystemBrushes.Highlight;
            }

            e.Graphics.FillRectangle(back_brush, e.Bounds); //绘制背景
            StringBuilder text = new StringBuilder();
            // Tables are labeled by list position rather than TableId, padded to three digits.
            // Index 7 shows "[ID: 007]", and index 1234 shows "[ID: 1234]".
            text.AppendFormat("[ID: {0}]", e.Index.ToString().PadLeft(3, '0'));
            StringFormat sformat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
            e.Graphics.DrawString(text.ToString(), new Font("微软雅黑", 9F), text_brush, e.Bounds, sformat);
        }
        private void CmbId_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;
            Brush text_brush = SystemBrushes.WindowText;
            Brush back_brush = SystemBrushes.Window;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                text_brush = SystemBrushes.Window;
                back_brush = SystemBrushes.Highlight;
            }

            e.Graphics.FillRectangle(back_brush, e.Bounds); //绘制背景
            StringFormat sformat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // Rows are numbered from 1 by position, so the first row shows "1" whatever its RowId
            // is.
            e.Graphics.DrawString((e.Index + 1).ToString(), new Font("微软雅黑", 9F), text_brush, e.Bounds, sformat);
        }

        private void TlpBase_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Draws a light-gray frame around the layout. Row 0 boxes the radio cells and draws
            // the top and right edges of the button cell. Rows 1 and 2 draw only the outer left
            // and right sides. Row 3 closes the frame around the view.
            switch (e.Row)
            {
                case 0:
                    {
                        if (e.Column == 0 || e.Column == 1)
                        {
                            e.Graphics.DrawRectangle(Pens.LightGray, e.CellBounds);
                        }
                        else if (e.Column == 2)
                        {
                            Point[] points = new Point[3];
                            points[0] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                            // Right - 1 and Bottom - 1 keep the line inside the cell, because
                            // Right and Bottom lie one pixel past it.
                            points[1] = new Point(e.CellBounds.Right - 1, e.CellBounds.Top);
                            points[2] = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            e.Graphics.DrawLines(Pens.LightGray, points);
                        }
                    }
                    break;
                case 1:
                case 2:
                    {
                        if (e.Column == 0)
                        {
                            e.Graphics.DrawLine(Pens.LightGray,
                                new Point(e.CellBounds.Left, e.CellBounds.Top),
                                new Point(e.CellBounds.Left, e.CellBounds.Bottom));
                        }
                        else if (e.Column == 2)
                        {
                            e.Graphics.DrawLine(Pens.LightGray,
                                new Point(e.CellBounds.Right - 1, e.CellBounds.Top),
                                new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom));
                        }
                    }
                    break;
                case 3:
                    {
                        if (e.Column == 0)
                        {
                            Point[] points = new Point[4];
                            points[0] = new Point(e.CellBounds.Right, e.CellBounds.Top);
                            points[1] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                            points[2] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1);
                            points[3] = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            e.Graphics.DrawLines(Pens.LightGray, points);
                        }
                        else if (e.Column == 2)
                        {
                            Point[] points = new Point[4];
                            // The points run bottom-left, bottom-right, top-right, top-left,
                            // drawing the bottom, right and top edges of the last cell.
                            points[0] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1);
                            points[1] = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            points[2] = new Point(e.CellBounds.Right - 1, e.CellBounds.Top);
                            points[3] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                            e.Graphics.DrawLines(Pens.LightGray, points);
                        }
                        else
                        {
                            // The middle cell of row 3 gets only its top and bottom edges, joining
                            // the two corner cells.
                            e.Graphics.DrawLine(Pens.LightGray,
                                new Point(e.CellBounds.Left, e.CellBounds.Top),
                                new Point(e.CellBounds.Right, e.CellBounds.Top));
                            e.Graphics.DrawLine(Pens.LightGray,
                                new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1),
                                new Point(e.CellBounds.Right, e.CellBounds.Bottom - 1));
                        }
                    }
                    break;
            }
        }

        private void GrpStatus_Paint(object sender, PaintEventArgs e)
        {
            Color bc = this.grpStatus.BackColor;
            
            // Clearing with the back color paints over the standard group border and caption area
            // before the custom line is drawn.
            e.Graphics.Clear(this.grpStatus.BackColor);
            
            Point[] pts = new Point[2];

            // The line starts right of the checkbox at half its height and stops 10 pixels short
            // of the group's right edge, standing in for the group frame.
            pts[0] = new Point(this.chkStatusUsed.Right, chkStatusUsed.Height / 2);
            pts[1] = new Point(this.grpStatus.Right - 10, chkStatusUsed.Height / 2);
            e.Graphics.DrawLine(Pens.LightGray, pts[0], pts[1]);

            this.grpStatus.BackColor = bc;
        }
        private void GrpString_Paint(object sender, PaintEventArgs e)
        {
            Color bc = this.grpString.BackColor;

            e.Graphics.Clear(this.grpString.BackColor);
           
            Point[] pts = new Point[2];

            // Same single-line frame as the status group, aligned to the string checkbox.
            pts[0] = new Point(this.chkStringUsed.Right, chkStringUsed.Height / 2);
            pts[1] = new Point(this.grpString.Right - 10, chkStringUsed.Height / 2);
            e.Graphics.DrawLine(Pens.LightGray, pts[0], pts[1]);

            this.grpString.BackColor = bc;
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. tlpBase has 3 columns and 4 rows: the radios and btnAdd in row
        /// 0, the status and string groups in rows 1 and 2, and viewPanel filling row 3. Pickers
        /// start hidden, the label combos are owner-drawn, and the language pair starts in
        /// tlpString columns 4 and 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoTxt = new System.Windows.Forms.RadioButton();
            this.rdoLib = new System.Windows.Forms.RadioButton();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.chkStatusUsed = new System.Windows.Forms.CheckBox();
            this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grpString = new System.Windows.Forms.GroupBox();
            this.chkStringUsed = new System.Windows.Forms.CheckBox();
            this.tlpString = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblId = new System.Windows.Forms.Label();
            this.cmbTable = new System.Windows.Forms.ComboBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbId = new System.Windows.Forms.ComboBox();
            this.viewPanel = new StringViewPanel();
            this.tlpBase.SuspendLayout();
            this.grpStatus.SuspendLayout();
            this.tlpStatus.SuspendLayout();
            this.grpString.SuspendLayout();
            this.tlpString.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoTxt
            // 
            this.rdoTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoTxt.Checked = true;
            this.rdoTxt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoTxt.Location = new System.Drawing.Point(8, 3);
            this.rdoTxt.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.rdoTxt.Name = "rdoTxt";
            this.rdoTxt.Size = new System.Drawing.Size(75, 19);
            this.rdoTxt.TabIndex = 0;
            this.rdoTxt.TabStop = true;
            this.rdoTxt.Text = "文本";
            this.rdoTxt.UseVisualStyleBackColor = true;
            // 
            // rdoLib
            // 
            this.rdoLib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoLib.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoLib.Location = new System.Drawing.Point(94, 3);
            this.rdoLib.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.rdoLib.Name = "rdoLib";
            this.rdoLib.Size = new System.Drawing.Size(75, 19);
            this.rdoLib.TabIndex = 1;
            this.rdoLib.Text = "多语言库";
            this.rdoLib.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoLib.UseVisualStyleBackColor = true;
            // 
            // tlpBase
            // 
            this.tlpBase.BackColor = System.Drawing.Color.White;
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.rdoTxt, 0, 0);
            this.tlpBase.Controls.Add(this.rdoLib, 1, 0);
            this.tlpBase.Controls.Add(this.grpStatus, 0, 1);
            this.tlpBase.Controls.Add(this.btnAdd, 2, 0);
            this.tlpBase.Controls.Add(this.grpString, 0, 2);
            this.tlpBase.Controls.Add(this.viewPanel, 0, 3);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 4;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(480, 200);
            this.tlpBase.TabIndex = 2;
            // 
            // grpStatus
            // 
            this.grpStatus.BackColor = System.Drawing.Color.White;
            this.tlpBase.SetColumnSpan(this.grpStatus, 3);
            this.grpStatus.Controls.Add(this.chkStatusUsed);
            this.grpStatus.Controls.Add(this.tlpStatus);
            this.grpStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpStatus.Location = new System.Drawing.Point(3, 28);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(474, 50);
            this.grpStatus.TabIndex = 5;
            this.grpStatus.TabStop = false;
            // 
            // chkStatusUsed
            // 
            this.chkStatusUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkStatusUsed.AutoSize = true;
            this.chkStatusUsed.BackColor = System.Drawing.Color.Transparent;
            this.chkStatusUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkStatusUsed.Location = new System.Drawing.Point(5, 0);
            this.chkStatusUsed.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.chkStatusUsed.Name = "chkStatusUsed";
            this.chkStatusUsed.Size = new System.Drawing.Size(51, 21);
            this.chkStatusUsed.TabIndex = 0;
            this.chkStatusUsed.Text = "启用";
            this.chkStatusUsed.UseVisualStyleBackColor = false;
            // 
            // tlpStatus
            // 
            this.tlpStatus.ColumnCount = 5;
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatus.Controls.Add(this.cmbStatus, 1, 0);
            this.tlpStatus.Controls.Add(this.lblStatus, 0, 0);
            this.tlpStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStatus.Location = new System.Drawing.Point(3, 17);
            this.tlpStatus.Name = "tlpStatus";
            this.tlpStatus.RowCount = 1;
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatus.Size = new System.Drawing.Size(468, 30);
            this.tlpStatus.TabIndex = 4;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(83, 4);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(150, 22);
            this.cmbStatus.TabIndex = 3;
            this.cmbStatus.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(48, 6);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "标签";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.Blue;
            this.btnAdd.Location = new System.Drawing.Point(347, 1);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 0, 63, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "新增...";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // grpString
            // 
            this.grpString.BackColor = System.Drawing.Color.White;
            this.tlpBase.SetColumnSpan(this.grpString, 3);
            this.grpString.Controls.Add(this.chkStringUsed);
            this.grpString.Controls.Add(this.tlpString);
            this.grpString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpString.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpString.Location = new System.Drawing.Point(3, 84);
            this.grpString.Name = "grpString";
            this.grpString.Size = new System.Drawing.Size(474, 50);
            this.grpString.TabIndex = 6;
            this.grpString.TabStop = false;
            // 
            // chkStringUsed
            // 
            this.chkStringUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkStringUsed.AutoSize = true;
            this.chkStringUsed.BackColor = System.Drawing.Color.Transparent;
            this.chkStringUsed.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkStringUsed.Location = new System.Drawing.Point(5, 0);
            this.chkStringUsed.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.chkStringUsed.Name = "chkStringUsed";
            this.chkStringUsed.Size = new System.Drawing.Size(51, 21);
            this.chkStringUsed.TabIndex = 0;
            this.chkStringUsed.Text = "启用";
            this.chkStringUsed.UseVisualStyleBackColor = false;
            // 
            // tlpString
            // 
            this.tlpString.ColumnCount = 7;
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpString.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpString.Controls.Add(this.cmbLanguage, 5, 0);
            this.tlpString.Controls.Add(this.lblId, 2, 0);
            this.tlpString.Controls.Add(this.cmbTable, 1, 0);
            this.tlpString.Controls.Add(this.lblTable, 0, 0);
            this.tlpString.Controls.Add(this.lblLanguage, 4, 0);
            this.tlpString.Controls.Add(this.cmbId, 3, 0);
            this.tlpString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpString.Location = new System.Drawing.Point(3, 17);
            this.tlpString.Name = "tlpString";
            this.tlpString.RowCount = 1;
            this.tlpString.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpString.Size = new System.Drawing.Size(468, 30);
            this.tlpString.TabIndex = 1;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(343, 3);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(74, 25);
            this.cmbLanguage.TabIndex = 6;
            this.cmbLanguage.Visible = false;
            // 
            // lblId
            // 
            this.lblId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblId.Location = new System.Drawing.Point(188, 6);
            this.lblId.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(32, 17);
            this.lblId.TabIndex = 2;
            this.lblId.Text = "编号";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblId.Visible = false;
            // 
            // cmbTable
            // 
            this.cmbTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTable.FormattingEnabled = true;
            this.cmbTable.Location = new System.Drawing.Point(83, 4);
            this.cmbTable.Name = "cmbTable";
            this.cmbTable.Size = new System.Drawing.Size(94, 22);
            this.cmbTable.TabIndex = 3;
            this.cmbTable.Visible = false;
            // 
            // lblTable
            // 
            this.lblTable.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTable.AutoSize = true;
            this.lblTable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTable.Location = new System.Drawing.Point(48, 6);
            this.lblTable.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(32, 17);
            this.lblTable.TabIndex = 1;
            this.lblTable.Text = "表格";
            this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTable.Visible = false;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLanguage.Location = new System.Drawing.Point(308, 6);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(32, 17);
            this.lblLanguage.TabIndex = 5;
            this.lblLanguage.Text = "语言";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLanguage.Visible = false;
            // 
            // cmbId
            // 
            this.cmbId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbId.FormattingEnabled = true;
            this.cmbId.Location = new System.Drawing.Point(223, 4);
            this.cmbId.Name = "cmbId";
            this.cmbId.Size = new System.Drawing.Size(74, 22);
            this.cmbId.TabIndex = 4;
            this.cmbId.Visible = false;
            // 
            // viewPanel
            // 
            this.viewPanel.AcceptReturns = true;
            this.tlpBase.SetColumnSpan(this.viewPanel, 3);
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Location = new System.Drawing.Point(0, 137);
            this.viewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Padding = new System.Windows.Forms.Padding(3);
            this.viewPanel.Size = new System.Drawing.Size(480, 63);
            this.viewPanel.TabIndex = 7;
            this.viewPanel.TxtShown = "";
            // 
            // MultiLanguagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBase);
            this.Name = "MultiLanguagePanel";
            this.Size = new System.Drawing.Size(480, 200);
            this.tlpBase.ResumeLayout(false);
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.tlpStatus.ResumeLayout(false);
            this.tlpStatus.PerformLayout();
            this.grpString.ResumeLayout(false);
            this.grpString.PerformLayout();
            this.tlpString.ResumeLayout(false);
            this.tlpString.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rdoTxt;
        private System.Windows.Forms.RadioButton rdoLib;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.CheckBox chkStringUsed;
        /// <summary>
        /// Shown only in library mode; its text switches between the add and edit labels.
        /// </summary>
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.CheckBox chkStatusUsed;
        private System.Windows.Forms.GroupBox grpStatus;
        private System.Windows.Forms.GroupBox grpString;
        /// <summary>
        /// Every path that shows text writes it here through SetText, and user edits flow back
        /// through ValueUpdated.
        /// </summary>
        private StringViewPanel viewPanel;
        private System.Windows.Forms.TableLayoutPanel tlpStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel tlpString;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.ComboBox cmbTable;
        private System.Windows.Forms.Label lblTable;
        /// <summary>
        /// Moved between tlpString and tlpStatus by Grp_VisibleChanged, together with cmbLanguage.
        /// </summary>
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbId;
        /// <summary>
        /// Bound to the eight language names; its SelectedIndex is the language column used for
        /// every table lookup.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLanguage;
    }
}
