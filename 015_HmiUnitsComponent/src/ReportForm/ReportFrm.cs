/*
 * Edits a ReportUnit in a modal property dialog. The constructor binds the stored variable ids to
 * their buttons, registers every control handler, and then fills each page from the unit. While
 * the dialog is open, the var-info fields and the deep-copied title styles hold the user's
 * choices, and the column up/down buttons reorder the unit's TableAttributes list at once. OnOk
 * first requires a sample group and number. It then copies every control back into the unit,
 * writes the search and page-flip variable ids, the position and the security settings, and calls
 * base.OnOk last.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.ReportForm
{
    public partial class ReportFrm : HMIBaseForm
    {
        /// <summary>
        /// The unit passed in is edited in place. OnOk writes into it, and MoveColumn reorders its
        /// TableAttributes as soon as a move button is clicked, before OK.
        /// </summary>
        private ReportUnit reportUnit;
        /// <summary>
        /// The unit the dialog edits; the control takes it on OK.
        /// </summary>
        public ReportUnit ReportUnit => reportUnit;
        /// <summary>
        /// Kept from the constructor argument; the same flag also goes to the base form and to
        /// SimpleGroupInit.
        /// </summary>
        private bool isOncreate;
        /// <summary>
        /// True while the constructor fills the controls from the unit.
        /// </summary>
        private bool isLoading;
        private bool isOpenSampleWithoutReset;
        /// <summary>
        /// Channel list indexed by ChannalLstdgvCurIndex; chkLead_Checked writes the lead flag into
        /// the entry at that index.
        /// </summary>
        private List<ReportChannel> realViewChannel = new List<ReportChannel>();
        /// <summary>
        /// Position in realViewChannel of the current channel row; chkLead_Checked checks it
        /// against the list count before use.
        /// </summary>
        private int ChannalLstdgvCurIndex;
        private List<TableAttribute> MidTabAbs = new List<TableAttribute>();
        private Dictionary<Button, int[]> btnInfo = new Dictionary<Button, int[]>();
        /// <summary>
        /// Format pattern with one placeholder. GetBaseProperty fills it with the saved group name
        /// to set the combo text, and OnOk recovers the integer with GetIntInString. For example,
        /// group 2 is shown through the pattern and read back as 2.
        /// </summary>
        public string CEGroup = LanguageHelper.Ins.GetValueFromText("第{0}组");
        private string CEWarm = LanguageHelper.Ins.GetValueFromText("警告");
        /// <summary>
        /// Three registers for date search. GetSearchPage may replace the array with one built from
        /// the unit's stored ids, so its length then follows that list.
        /// </summary>
        private DataVarInfo[] dateVarInfo = new DataVarInfo[3];
        /// <summary>
        /// Twelve registers for period search, indexed as SearchPeriodDesc reads them.
        /// </summary>
        private DataVarInfo[] periodVarInfo = new DataVarInfo[12];
        /// <summary>
        /// Twelve registers for register-controlled search; UpdateSearchRegDescribe shows the names
        /// of the first and last.
        /// </summary>
        private DataVarInfo[] searchRegVarInfo = new DataVarInfo[12];
        /// <summary>
        /// Each single var info below is filled from its stored id by SetVarIdInit in the
        /// constructor and changed by its button's click handler. SetDataVarId writes it back on
        /// OK.
        /// </summary>
        private DataVarInfo searchCtrlVarInfo;
        private DataVarInfo searchModeVarInfo;
        private DataVarInfo lastPageVarInfo;
        private DataVarInfo nextPageVarInfo;
        private DataVarInfo firstPageVarInfo;
        private DataVarInfo tailPageVarInfo;
        /// <summary>
        /// Image config for the picture appearance. GetAppearancePage loads it from the unit's key
        /// or from a default resource. OnOk registers it only when picture style is chosen and the
        /// config is modified.
        /// </summary>
        private ResImageConfig config;
        private MutiFontControl mutiFont;
        /// <summary>
        /// Deep copies of the unit's styles, so per-language edits reach the unit only through
        /// OnOk.
        /// </summary>
        private StringStyle tempElementTitleStyle;
        private StringStyle tempTitleBarStyle;

        /// <summary>
        /// The handlers are registered first, so loading raises them as the user's changes would;
        /// while isLoading they read the unit instead of the controls. The sample groups are listed
        /// before the pages are loaded, because the pages select the saved group among them.
        /// </summary>
        public ReportFrm(ReportUnit reportUnit, UpdatePropertyDel del, bool isoncreat)
            : base(del, isoncreat)
        {
            // The field is set before InitializeComponent, because the helpers and handlers called
            // below read reportUnit.
            this.reportUnit = reportUnit;
            isOncreate = isoncreat;
            isLoading = true;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Fills each var-info field passed by ref from the stored id, for the given button.
            // The search-mode binding is the only one called without the trailing 1.
            PartHelper.SetVarIdInit(reportUnit.SearchCtrlVarId, ref searchCtrlVarInfo, btnSearchCtrl, null, 1);
            PartHelper.SetVarIdInit(reportUnit.SearchModeVarId, ref searchModeVarInfo, btnSearchModeReg, null);
            PartHelper.SetVarIdInit(reportUnit.LastPageVarId, ref lastPageVarInfo, btnLast, null, 1);
            PartHelper.SetVarIdInit(reportUnit.NextPageVarId, ref nextPageVarInfo, btnNext, null, 1);
            PartHelper.SetVarIdInit(reportUnit.FirstPageVarId, ref firstPageVarInfo, btnFirst, null, 1);
            PartHelper.SetVarIdInit(reportUnit.TailPageVarId, ref tailPageVarInfo, btnTail, null, 1);
            RegisterCkbEvent();
            RegisterRdoEvent();
            RegisterBtnEvent();
            RegisterNudEvent();
            RegisterdgvEvent();
            RegisterCmbEvent();
            RegisterTxtEvent();
            AddBaseViewInfo();
            SimpleGroupInit(isoncreat);
            GetPageCtrlValue();
            // Cleared only after every page is filled, so any handler run from here on comes from
            // the user.
            isLoading = false;
        }

        /// <summary>
        /// 确定: a report needs a sample group, so without one the dialog stays open.
        /// </summary>
        protected override void OnOk()
        {
            // Both combos must have text. Nothing has been written to the unit before this check,
            // so a rejected OK leaves the unit unchanged.
            if (string.IsNullOrEmpty(cmbSimpleGroup.Text) || string.IsNullOrEmpty(cmbSimpleNo.Text))
            {
                // Setting DialogResult to None cancels the close that the OK button would
                // otherwise cause, so the modal form stays up.
                this.DialogResult = DialogResult.None;
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请设置数据采样数据"));
                return;
            }
            reportUnit.CtrlDescription = CtrlDesc.CtrlDesc;
            reportUnit.SimpleGroupName = PartHelper.GetIntInString(cmbSimpleGroup.Text);
            // The text is known to be non-empty here. It must still be a plain integer, or
            // int.Parse throws a FormatException.
            reportUnit.SimpleGroupNo = int.Parse(cmbSimpleNo.Text);
            reportUnit.IsAutoRowColWidth = chkAutoRowColWidth.Checked;
            reportUnit.IsViewSerialNo = chkViewSerialNo.Checked;
            // NumericUpDown.Value is a decimal, and the cast drops any fraction.
            reportUnit.SerialNum = (int)numSerialNum.Value;
            reportUnit.SerialColor = cmbSerialColor.Color.ColorToInt();
            reportUnit.IsViewDate = chkViewDate.Checked;
            // Combo indexes are stored as-is, and -1 is stored when nothing is selected.
            // GetBaseProperty assigns them back through SelectedIndex.
            reportUnit.DateFormat = cmbDateFormat.SelectedIndex;
            reportUnit.DateColor = cmbDateColor.Color.ColorToInt();
            reportUnit.IsViewTime = chkViewTime.Checked;
            reportUnit.TimeFormat = cmbTimeFormat.SelectedIndex;
            reportUnit.TimeColor = cmbTimeColor.Color.ColorToInt();
            reportUnit.MaxRows = (int)nudMaxRow.Value;
            reportUnit.PerPageRows = (int)nudPerSceenRows.Value;
            reportUnit.FlippingPages = gbFlippingPages.Checked;
            reportUnit.LastPageTrigMode = cmbLast.SelectedIndex;
            reportUnit.NextPageTrigMode = cmbNext.SelectedIndex;
            reportUnit.FirstPageTrigMode = cmbFirst.SelectedIndex;
            reportUnit.TailPageTrigMode = cmbTail.SelectedIndex;

            reportUnit.IsViewTitle = chkViewElementTitle.Checked;
            reportUnit.Res = multiLanElementTitle.GetStringRes();
            reportUnit.ElementTitleStyle = pnlElementString.GetFontProperty();
            reportUnit.IsViewEachColTitle = chkViewPerColTitle.Checked;
            reportUnit.IsUseMultiLan = chkUseMultiLan.Checked;
            // With multi-language on, the title-bar panel shows one language's style at a time.
            // Its current content is saved into the slot of the selected language before the whole
            // copy is stored. For example, with index 1 selected, MutiStyles[1] takes the panel's
            // values.
            if (chkUseMultiLan.Checked && cmbMutiPerColTitle.SelectedIndex >= 0)
                tempTitleBarStyle.MutiStyles[cmbMutiPerColTitle.SelectedIndex] = pnlTitleBarstr.GetFontProperty();
            reportUnit.TitleBarStyle = chkUseMultiLan.Checked ? tempTitleBarStyle : pnlTitleBarstr.GetFontProperty();
            reportUnit.ListFontStyle = pnlstTableStr.GetFontProperty();
            // 1 means reverse time order and 0 means ascending; GetViewPage maps the value back to
            // the two radio buttons.
            reportUnit.ViewSort = rdotimeReverse.Checked ? 1 : 0;
            // The combo text must parse as an integer. On load, GetViewPage clamps both heights
            // into 10..59.
            reportUnit.TitleHeight = int.Parse(cmbElementTitleHeight.Text);
            reportUnit.SubTitleHeight = int.Parse(cmbPerColTitle.Text);

            // 0 means picture style and 1 means custom style, matching the two radio buttons in
            // GetAppearancePage.
            reportUnit.Appearance = rdoPicStyle.Checked ? 0 : 1;
            if (reportUnit.Appearance == 0 && ProjectControl.Instance.ProjectResourceControl.IsModify(config, reportUnit.Key))
                ProjectControl.Instance.ProjectResourceControl.AddImageRes(config.Path, config, reportUnit.Key);
            reportUnit.StyleColor = cmbStyleColor.Color.ColorToInt();
            reportUnit.TableBgColor = cmbTableBgColor.Color.ColorToInt();
            reportUnit.TitleBgColor = cmbTitleBgColor.Color.ColorToInt();
            reportUnit.IsUseBorder = chkBorder.Checked;
            reportUnit.TableBorderStyle = pnlTableBorderStyle.GetBorderProperty();
            reportUnit.GridBorderStyle = pnlGridBorder.GetBorderProperty();
            reportUnit.IsRowDividLine = chkRowseparate.Checked;
            reportUnit.IsColDividLine = chkColseparate.Checked;

            reportUnit.PngExportUnit = exportSearchPanel.GetExportUnit(reportUnit.CtrlName, reportUnit.WinNo);
            reportUnit.IsEnableSearch = chkUseSerach.Checked;
            // Period maps to 1, register control to 2, and anything else to date (0). This is the
            // same coding that the switch in GetSearchPage reads back.
            reportUnit.SearchMode = rdoSearchByPeriod.Checked ? 1 : rdoRegCtrl.Checked ? 2 : 0;
            // Only the date part is kept; the time of day is dropped.
            reportUnit.SearchDate = ConvertHelper.GetTimeStamp(dtpSearchDate.Value.Date);
            // The start is the picker's date plus the hour, minute and second boxes. int.Parse
            // throws on empty or non-numeric text. The TimeSpan constructor carries overflow
            // upward, so 90 minutes becomes 1 h 30 min.
            reportUnit.SearchFromTimePeriod = ConvertHelper.GetTimeStamp(dtpFrom.Value.Date.Add(new TimeSpan(int.Parse(txtFromHour.Text), int.Parse(txtFromMin.Text), int.Parse(txtFromSec.Text))));
            reportUnit.SearchToTimePeriod = ConvertHelper.GetTimeStamp(dtpto.Value.Date.Add(new TimeSpan(int.Parse(txtToHour.Text), int.Parse(txtToMin.Text), int.Parse(txtToSec.Text))));
            // Variable ids, position and security are written before base.OnOk, so the base form
            // finishes with a complete unit.
            SetDataVarId();
            SetPosRelateProperty();
            securityPanel1.GetSecureProperty(reportUnit.Perm, reportUnit.CtrlName);
            base.OnOk();
        }

        /// <summary>
        /// Sorts the channels by channel number.
        /// </summary>
        private void SortChanelList(List<ReportChannel> list)
        {
            // List.Sort is not stable, so channels with equal numbers may change their relative
            // order.
            list.Sort((x, y) => x.Channel.CompareTo(y.Channel));
        }

        /// <summary>
        /// Removes later duplicates by Equals and keeps the first occurrence. The outer loop runs
        /// from the end, so removing index i never shifts the indexes j &lt; i that are still to be
        /// compared. Example: [A, B, A] has i = 2 match j = 0, which leaves [A, B].
        /// </summary>
        void SameRemoveTableAttributes(List<TableAttribute> tableAttributes)
        {
            for (int i = tableAttributes.Count - 1; i >= 0; i--)
            {
                TableAttribute attribute = tableAttributes[i];
                for (int j = i - 1; j >= 0; j--)
                {
                    if (tableAttributes[j].Equals(attribute))
                    {
                        // After a removal, break moves on to the next i, because item i is gone.
                        tableAttributes.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 清除序号相同的相重复的ReportChannel: keeps the first channel of each group, number and
        /// channel.
        /// </summary>
        void SameRemoveReportChannel(List<ReportChannel> reportChannelLst)
        {
            for (int i = reportChannelLst.Count - 1; i >= 0; i--)
            {
                ReportChannel c = reportChannelLst[i];
                // FindIndex returns the first match, and c itself sits at i, so the result is at
                // most i. A value below i means an earlier duplicate exists. Example: two channels
                // with group 1, number 1, channel 3 at indexes 0 and 1 give FindIndex 0 < 1, so
                // index 1 is removed.
                if (reportChannelLst.FindIndex(t => t.SimpleGroupName == c.SimpleGroupName && t.SimpleGroupNo == c.SimpleGroupNo && t.Channel == c.Channel) < i)
                    reportChannelLst.RemoveAt(i);
            }
        }

        /// <summary>
        /// Moves the selected column up; the grid shows TableAttributes, so the list moves.
        /// </summary>
        public void btnUpMove_Click(DataGridView dataGridView)
        {
            // Only the first selected cell's row counts. Row 0 cannot move up, and rows past the
            // attribute list are ignored.
            if (dataGridView.SelectedCells.Count < 1) return;
            int i = dataGridView.SelectedCells[0].RowIndex;
            if (i < 1 || i >= reportUnit.TableAttributes.Count) return;
            MoveColumn(dataGridView, i, i - 1);
        }

        /// <summary>
        /// Moves the selected column down. The last row cannot move, because i must be below Count
        /// - 1.
        /// </summary>
        public void btnDownMove_Click(DataGridView dataGridView)
        {
            if (dataGridView.SelectedCells.Count < 1) return;
            int i = dataGridView.SelectedCells[0].RowIndex;
            if (i < 0 || i >= reportUnit.TableAttributes.Count - 1) return;
            MoveColumn(dataGridView, i, i + 1);
        }

        /// <summary>
        /// The entry is removed before it is inserted, so `to` is a position in the shortened list.
        /// Example: [A, B, C] moved from 2 to 1 becomes [A, B], then [A, C, B].
        /// </summary>
        private void MoveColumn(DataGridView dataGridView, int from, int to)
        {
            TableAttribute col = reportUnit.TableAttributes[from];
            reportUnit.TableAttributes.RemoveAt(from);
            reportUnit.TableAttributes.Insert(to, col);
            // List<T> raises no change notifications, so the DataSource is cleared and set again
            // to make the grid rebind to the new order.
            dataGridView.DataSource = null;
            dataGridView.DataSource = reportUnit.TableAttributes;
            // Puts the current cell on the moved row so that repeated clicks keep moving the same
            // column. The grid needs at least two columns for this.
            dataGridView.CurrentCell = dataGridView.Rows[to].Cells[1];
        }

        private void SearchRegDateDesc(DataVarInfo[] varInfos)
        {
            // Shows the names of registers 0 and 2, the first and last of the three, followed by
            // the year, month and day labels.
            lblDateDescribe.Text = string.Format("{0} - {1} : {2} {3} {4}", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[2]),
                LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("月"), LanguageHelper.Ins.GetValueFromText("日"));
        }

        /// <summary>
        /// The first six registers give the start, the last six the end: year, month, day, hour,
        /// minute, second.
        /// </summary>
        private void SearchPeriodDesc(DataVarInfo[] varInfos)
        {
            // Placeholders 0 and 1 are registers 0 and 5 with the start label {4}. After the line
            // break, placeholders 2 and 3 are registers 6 and 11 with the end label {5}.
            lblPeriodDescribe.Text = string.Format("{0} - {1} : {4}\r\n{2} - {3} : {5}", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[5]),
                ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[6]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[11]),
                LanguageHelper.Ins.GetValueFromText("开始时间"), LanguageHelper.Ins.GetValueFromText("结束时间"));
        }

        private void UpdateSearchRegDescribe(DataVarInfo[] varInfos)
        {
            // Names only the first and last register of the array, whatever its length.
            lblRegDescribe.Text = string.Format("{0} - {1} : {2}, {3}", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[varInfos.Length - 1]),
                LanguageHelper.Ins.GetValueFromText("根据不同的查询方式"), LanguageHelper.Ins.GetValueFromText("最多占用12个字"));
        }

        /// <summary>
        /// 设置数据变量Id表
        /// </summary>
        private void SetDataVarId()
        {
            // Rebuilds the three-entry array from its first entry. Each id is then updated with a
            // flag that is true only when search is on, date mode is chosen and the register box
            // is ticked.
            dateVarInfo = PartHelper.GetVarInfos(3, dateVarInfo[0]);
            for (int i = 0; i < 3; i++)
            {
                PartHelper.UpdateDataVarId(chkSearchDateReg.Checked && rdoSerachByDate.Checked && chkUseSerach.Checked,
                    reportUnit.SearchDateVarId[i], dateVarInfo[i], reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            periodVarInfo = PartHelper.GetVarInfos(12, periodVarInfo[0]);
            for (int i = 0; i < 12; i++)
            {
                // The period registers need search on, period mode and the period register box
                // ticked.
                PartHelper.UpdateDataVarId(chkSearchPeriodReg.Checked && rdoSearchByPeriod.Checked && chkUseSerach.Checked,
                    reportUnit.SearchTimePeriodVarId[i], periodVarInfo[i], reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            searchRegVarInfo = PartHelper.GetVarInfos(12, searchRegVarInfo[0]);
            for (int i = 0; i < 12; i++)
            {
                // The register-control ids depend only on register mode and search being on; there
                // is no extra checkbox.
                PartHelper.UpdateDataVarId(rdoRegCtrl.Checked && chkUseSerach.Checked,
                    reportUnit.SearchRegVarId[i], searchRegVarInfo[i], reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            // The search control variable depends only on search being on. The mode variable also
            // needs register mode.
            PartHelper.UpdateDataVarId(chkUseSerach.Checked, reportUnit.SearchCtrlVarId, searchCtrlVarInfo, reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(rdoRegCtrl.Checked && chkUseSerach.Checked, reportUnit.SearchModeVarId, searchModeVarInfo, reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);

            // The four page-flip variables follow the page-flip group's checkbox alone.
            PartHelper.UpdateDataVarId(gbFlippingPages.Checked, reportUnit.LastPageVarId, lastPageVarInfo, reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(gbFlippingPages.Checked, reportUnit.NextPageVarId, nextPageVarInfo, reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(gbFlippingPages.Checked, reportUnit.FirstPageVarId, firstPageVarInfo, reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(gbFlippingPages.Checked, reportUnit.TailPageVarId, tailPageVarInfo, reportUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
        }

        /// <summary>
        /// 获取页面控件信息
        /// </summary>
        private void GetPageCtrlValue()
        {
            // GetPosPageInfo runs first, and it also writes the minimum size into the unit.
            GetPosPageInfo();

            chkAutoRowColWidth.Checked = reportUnit.IsAutoRowColWidth;

            GetBaseProperty();//基本属性页
            GetViewPage();
            GetAppearancePage();
            GetSearchPage();

            GetSecurityPageInfo();
        }

        private void GetBaseProperty()
        {
            CtrlDesc.SetCtrlIdAndDesc(reportUnit);
            // The group handler is called directly before the number is set, so the number is
            // applied after the group's handling has run.
            cmbSimpleGroup.Text = string.Format(CEGroup, reportUnit.SimpleGroupName);
            cmbSimpleGroup_SelectedValueChanged(cmbSimpleGroup, EventArgs.Empty);
            cmbSimpleNo.Text = reportUnit.SimpleGroupNo.ToString();

            //序号
            pnlSerial.Visible = chkViewSerialNo.Checked = reportUnit.IsViewSerialNo;
            numSerialNum.Value = reportUnit.SerialNum;
            cmbSerialColor.Color = reportUnit.SerialColor.IntToColor();

            //日期
            chkViewDate.Checked = reportUnit.IsViewDate;
            chkViewTime.Checked = reportUnit.IsViewTime;
            // SelectedIndex throws ArgumentOutOfRangeException for a stored index below -1 or at
            // or past the item count.
            cmbDateFormat.SelectedIndex = reportUnit.DateFormat;
            cmbDateColor.Color = reportUnit.DateColor.IntToColor();

            //时间
            cmbTimeFormat.SelectedIndex = reportUnit.TimeFormat;
            cmbTimeColor.Color = reportUnit.TimeColor.IntToColor();

            //数据行数
            nudMaxRow.Value = reportUnit.MaxRows;
            nudPerSceenRows.Value = reportUnit.PerPageRows;

            //翻页操作设置
            gbFlippingPages.Checked = reportUnit.FlippingPages;
            // Set directly as well as by the CheckedChanged handler, because that event fires only
            // when Checked actually changes.
            tableLayoutPanel1.Enabled = reportUnit.FlippingPages;
            cmbLast.SelectedIndex = reportUnit.LastPageTrigMode;
            cmbNext.SelectedIndex = reportUnit.NextPageTrigMode;
            cmbFirst.SelectedIndex = reportUnit.FirstPageTrigMode;
            cmbTail.SelectedIndex = reportUnit.TailPageTrigMode;
        }

        private void GetViewPage()
        {
            //查看属性页
            chkViewElementTitle.Checked = reportUnit.IsViewTitle;
            // Binary deep copies, so the panel edits below never reach the unit's own style
            // objects before OK.
            tempElementTitleStyle = reportUnit.ElementTitleStyle.DeepCopyByBinary();
            tempTitleBarStyle = reportUnit.TitleBarStyle.DeepCopyByBinary();

            mutiFont = new MutiFontControl(multiLanElementTitle, pnlElementString, null, labMutiElementTitle, cmbMutiElementTitle);
            mutiFont.SetStyle(tempElementTitleStyle, -1);
            multiLanElementTitle.LoadMultiLanguagePanel(reportUnit.Res, tempElementTitleStyle, null);
            labMutiElementTitle.Visible = multiLanElementTitle.IsMutiLanguage;
            cmbMutiElementTitle.Visible = multiLanElementTitle.IsMutiLanguage;
            chkViewPerColTitle.Checked = reportUnit.IsViewEachColTitle;
            // Called by hand for the unchecked case, so its layout applies even when Checked kept
            // its value and no event fired.
            if (!chkViewPerColTitle.Checked)
            {
                ChkViewPerColTitle_CheckedChanged(chkViewPerColTitle, EventArgs.Empty);
            }
            chkUseMultiLan.Checked = reportUnit.IsUseMultiLan;
            labMutiPerColTitle.Visible = chkUseMultiLan.Checked;
            cmbMutiPerColTitle.Visible = chkUseMultiLan.Checked;
            InitMuti(tempTitleBarStyle);
            // The panel starts with the style of the first language slot. OnOk later writes the
            // panel back into the slot of cmbMutiPerColTitle's selected index.
            if (tempTitleBarStyle.MutiStyles != null && tempTitleBarStyle.MutiStyles.Count > 0)
            { 
                pnlTitleBarstr.SetFontProperty(tempTitleBarStyle.MutiStyles[0]);//某一种语言的字符样式
            }
            pnlstTableStr.SetFontProperty(reportUnit.ListFontStyle);
            rdotimeOrder.Checked = reportUnit.ViewSort == 0;
            rdotimeReverse.Checked = reportUnit.ViewSort == 1;
            // Clamps the stored height into 10..59. Example: 70 shows as 59, 5 as 10, and 30 stays
            // 30.
            cmbElementTitleHeight.Text = Convert.ToString(!(reportUnit.TitleHeight > 59 || reportUnit.TitleHeight < 10)
                ? reportUnit.TitleHeight : (reportUnit.TitleHeight > 59 ? 59 : 10));
            cmbPerColTitle.Text =  Convert.ToString(!(reportUnit.SubTitleHeight > 59 || (reportUnit.SubTitleHeight < 10))
               ? reportUnit.SubTitleHeight : (reportUnit.SubTitleHeight > 59 ? 59 : 10));
            // Mirrors the chkViewElementTitle handler, so the loaded state and user toggles give
            // the same layout.
            lblRowHeight.Visible = cmbElementTitleHeight.Visible = 
                multiLanElementTitle.Visible = pnlElementString.Visible = chkViewElementTitle.Checked;
            labMutiElementTitle.Visible = cmbMutiElementTitle.Visible = chkViewElementTitle.Checked && multiLanElementTitle.IsMutiLanguage;
        }

        private void GetAppearancePage()
        {
            //外观页
            rdoPicStyle.Checked = reportUnit.Appearance == 0;
            //获取样式图片列表
            if (!reportUnit.Key.IsEmpty)
            {
                config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(reportUnit.Key);
            }
            else
            {
                ResIdRef res = ResIdRef.New();
                PartHelper.LoadDefault(ref res, reportUnit.CtrlName, reportUnit.WinNo);
                config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(res);
            }

            // A value other than 0 or 1 leaves both appearance radios unchecked.
            rdoCustomStyle.Checked = reportUnit.Appearance == 1;
            cmbStyleColor.Color = reportUnit.StyleColor.IntToColor();
            cmbTableBgColor.Color = reportUnit.TableBgColor.IntToColor();
            cmbTitleBgColor.Color = reportUnit.TitleBgColor.IntToColor();
            chkBorder.Checked = reportUnit.IsUseBorder;
            pnlTableBorderStyle.SetBorderProperty(reportUnit.TableBorderStyle);

            pnlGridBorder.SetBorderProperty(reportUnit.GridBorderStyle);
            chkRowseparate.Checked = reportUnit.IsRowDividLine;
            chkColseparate.Checked = reportUnit.IsColDividLine;
        }

        private void GetSearchPage()
        {
            //搜索属性设置
            exportSearchPanel.LoadExportPanel(reportUnit.PngExportUnit);
            chkUseSerach.Checked = reportUnit.IsEnableSearch;
            // A register box is ticked exactly when the first stored id of that group is
            // non-empty.
            chkSearchDateReg.Checked = !reportUnit.SearchDateVarId[0].IsEmpty;
            chkSearchPeriodReg.Checked = !reportUnit.SearchTimePeriodVarId[0].IsEmpty;

            // GetTime reverses the GetTimeStamp used in OnOk. The pickers get full values, but
            // OnOk reads only their dates, with times taken from the text boxes.
            DateTime dateTime = ConvertHelper.GetTime(reportUnit.SearchDate);
            dtpSearchDate.Value = dateTime;

            DateTime dateTimeFrom = ConvertHelper.GetTime(reportUnit.SearchFromTimePeriod);
            dtpFrom.Value = dateTimeFrom;
            txtFromHour.Text = dateTimeFrom.Hour.ToString();
            txtFromMin.Text = dateTimeFrom.Minute.ToString();
            txtFromSec.Text = dateTimeFrom.Second.ToString();

            DateTime dateTimeTo = ConvertHelper.GetTime(reportUnit.SearchToTimePeriod);
            dtpto.Value = dateTimeTo;
            txtToHour.Text = dateTimeTo.Hour.ToString();
            txtToMin.Text = dateTimeTo.Minute.ToString();
            txtToSec.Text = dateTimeTo.Second.ToString();

            // A mode other than 0 to 2 leaves the radios as the designer set them.
            switch (reportUnit.SearchMode)
            {
                case 0:
                    rdoSerachByDate.Checked = true;
                    break;
                case 1:
                    rdoSearchByPeriod.Checked = true;
                    break;
                case 2:
                    rdoRegCtrl.Checked = true;
                    break;
            }

            // With no stored ids, the array holds DataVarInfo.WordVar(i) entries. Otherwise each
            // stored id's VarInfo is taken, and the array length follows the stored list.
            if (reportUnit.SearchDateVarId[0].IsEmpty)
            {
                for (int i = 0; i < 3; i++)
                {
                    dateVarInfo[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                dateVarInfo = reportUnit.SearchDateVarId.Select(t => t.VarInfo).ToArray();
            }
            SearchRegDateDesc(dateVarInfo);
            if (reportUnit.SearchTimePeriodVarId[0].IsEmpty)
            {
                for (int i = 0; i < 12; i++)
                {
                    periodVarInfo[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                periodVarInfo = reportUnit.SearchTimePeriodVarId.Select(t => t.VarInfo).ToArray();
            }
            SearchPeriodDesc(periodVarInfo);
            if (reportUnit.SearchRegVarId[0].IsEmpty)
            {
                for (int i = 0; i < 12; i++)
                {
                    searchRegVarInfo[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                searchRegVarInfo = reportUnit.SearchRegVarId.Select(t => t.VarInfo).ToArray();
            }

            UpdateSearchRegDescribe(searchRegVarInfo);
        }

        private void GetPosPageInfo()
        {
            // Both minimums are set on the panel and then copied into the unit's MinSize, so the
            // unit keeps 50 × 30 as its limit.
            locationPanel1.SetControlSize(reportUnit);
            locationPanel1.MinWidth = 50;
            locationPanel1.MinHeight = 30;
            reportUnit.MinSize.Width = locationPanel1.MinWidth;
            reportUnit.MinSize.Height = locationPanel1.MinHeight;
        }

        private void SetPosRelateProperty()
        {
            // Reads the panel's size and position back into the unit; this is the inverse of
            // SetControlSize.
            locationPanel1.GetControlSize(reportUnit);
        }

        private void GetSecurityPageInfo()
        {
            securityPanel1.SetSecureProperty(reportUnit.Perm);
        }
        #region 注册控件事件
        /// <summary>
        /// 注册复选框的事件
        /// </summary>
        private void RegisterCkbEvent()
        {
            // This visibility logic matches the end of GetViewPage, so both places must change
            // together.
            chkViewElementTitle.CheckedChanged += (sender, e) =>
            {
                lblRowHeight.Visible = cmbElementTitleHeight.Visible = multiLanElementTitle.Visible = pnlElementString.Visible = (sender as CheckBox).Checked;
                labMutiElementTitle.Visible = cmbMutiElementTitle.Visible = (sender as CheckBox).Checked && multiLanElementTitle.IsMutiLanguage;
            };

            // The table border style panel shows only while the border box is ticked.
            chkBorder.CheckedChanged += (sender, e) =>
            {
                pnlTableBorderStyle.Visible = (sender as CheckBox).Checked;
            };

            // Two handlers on chkUseSerach both set the visibility of the search groups.
            chkUseSerach.CheckedChanged += ViewUseSearch_Checked;
            chkSearchDateReg.CheckedChanged += chkSearchDateReg_CheckChanged;
            chkSearchPeriodReg.CheckedChanged += chkSearchPeriodReg_CheckChnanged;
            chkLead.CheckedChanged += chkLead_Checked;
            chkUseMultiLan.CheckedChanged += chkUseMultiLan_Checked;
            chkViewPerColTitle.CheckedChanged += ChkViewPerColTitle_CheckedChanged;
            chkAutoRowColWidth.CheckedChanged += chkAutoRowColWidt_Checked;
            chkUseSerach.CheckedChanged += (sender, e) =>
            {
                grpSearchType.Visible = grpSearchCtrl.Visible = (sender as CheckBox).Checked;
            };
            gbFlippingPages.CheckedChanged += (sender, e) =>
            {
                tableLayoutPanel1.Enabled = (sender as CheckBox).Checked;
            };
        }

        private void RegisterRdoEvent()
        {
            rdoSerachByDate.CheckedChanged += DateSearch_Check;
            rdoSearchByPeriod.CheckedChanged += PeriodSearch_Check;
            rdoRegCtrl.CheckedChanged += rdoRegCtrl_Checked;

            //外观页
            rdoPicStyle.CheckedChanged += (sender, e) =>
            {
                pnlPicBorder.Visible = (sender as RadioButton).Checked;
            };

            rdoCustomStyle.CheckedChanged += (sender, e) =>
            {
                pnlcustom.Visible = (sender as RadioButton).Checked;
            };

        }

        private void RegisterBtnEvent()
        {
            btnSearchDate.Click += (sender, e) =>
            {
                // SetVarId gets the first entry and the whole array by ref with count 3, so the
                // array may be replaced. The label is refreshed from the result.
                PartHelper.SetVarId(btnSearchDate, reportUnit.SearchDateVarId[0], ref dateVarInfo[0], ref dateVarInfo, 3, true , false );
                SearchRegDateDesc(dateVarInfo);
            };
            btnSearchTimePeriod.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchTimePeriod, reportUnit.SearchTimePeriodVarId[0], ref periodVarInfo[0], ref periodVarInfo, 12, true, false);
                SearchPeriodDesc(periodVarInfo);
            };
            btnSearchReg.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchReg, reportUnit.SearchRegVarId[0], ref searchRegVarInfo[0], ref searchRegVarInfo, 12, true, false);
                UpdateSearchRegDescribe(searchRegVarInfo);
            };
            btnSearchModeReg.Click += (sender, e) =>
            {
                // Picks a single variable. The search-mode picker passes 0 where the control and
                // page pickers pass 1.
                PartHelper.SetVarId(btnSearchModeReg, reportUnit.SearchModeVarId, ref searchModeVarInfo, 0);
            };
            btnSearchCtrl.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchCtrl, reportUnit.SearchCtrlVarId, ref searchCtrlVarInfo, 1);
            };


            btnDataSimple.Click += OpenSampleWin_Click;

            // Both move buttons act on the TableTitleLst grid, which is bound to the unit's
            // TableAttributes.
            btnUpMove.Click += (sender, e) =>
            {
                btnUpMove_Click(TableTitleLst);
            };
            btnDownMove.Click += (sender, e) =>
            {
                btnDownMove_Click(TableTitleLst);
            };
            btnDefaultSort.Click += DefaultSort;

            //外观页
            btnPicStyle.Click += SelectBg;
            //翻页操作设置
            //上一页
            btnLast.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnLast, reportUnit.LastPageVarId, ref lastPageVarInfo, 1 );
            };
            btnNext.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnNext, reportUnit.NextPageVarId, ref nextPageVarInfo, 1);
            };
            btnFirst.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnFirst, reportUnit.FirstPageVarId, ref firstPageVarInfo, 1);
            };
            btnTail.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnTail, reportUnit.TailPageVarId, ref tailPageVarInfo, 1);
            };
        }

        private void RegisterNudEvent()
        {
        }

        /// <summary>
        /// 注册表格事件
        /// </summary>
        private void RegisterdgvEvent()
        {
            // Channel grid handlers; ChannalLstdgvCurIndex and realViewChannel are read through
            // this grid's selection.
            ChannalLstdgv.CellValueChanged += ChannalLstdgv_CellValueChanged;
            ChannalLstdgv.SelectionChanged += ChannalLstdgv_SelectionChanged;
            ChannalLstdgv.CurrentCellDirtyStateChanged += ChannalLstdgv_CurrentCellDirtyStateChanged;
            ChannalLstdgv.CellFormatting += ChannalLstdgv_Format;

            // Column-title grid handlers for editing, validating, formatting and parsing cells,
            // and for layout and paint.
            TableTitleLst.CellValueChanged += TableTitleLst_CellValueChanged;
            TableTitleLst.CellValidating += TableTitleLst_CellValidating;
            TableTitleLst.CellValidated += TableTitleLst_CellValidated;
            TableTitleLst.DataError += TableTitleLst_DataError;
            TableTitleLst.CellClick += TableTitleLst_CellClick;
            TableTitleLst.CellEnter += TableTitleLst_CellEnter;
            TableTitleLst.ColumnWidthChanged += TableTitleLst_ColumnWidthChanged;
            TableTitleLst.RowHeightChanged += TableTitleLst_RowHeightChanged;
            TableTitleLst.RowPostPaint += TableTitleLst_RowPostPaint;
            TableTitleLst.Scroll += TableTitleLst_Scroll;

            TableTitleLst.CellFormatting += TableTitleLst_CellFormatting;
            TableTitleLst.CellParsing += TableTitleLst_CellParsing;
        }

        /// <summary>
        /// 注册下拉框事件
        /// </summary>
        private void RegisterCmbEvent()
        {
            cmbSimpleNo.SelectedIndexChanged += cmbSimpleNo_SelectedIndexChanged;

            //简易组下拉框
            cmbSimpleGroup.SelectedValueChanged += cmbSimpleGroup_SelectedValueChanged;
            cmbMutiElementTitle.SelectedIndexChanged += cmbMutiElementTitle_SelectedIndexChanged;
            // cmbMutiPerColTitle's selected index is the slot that OnOk writes the title-bar panel
            // into.
            cmbMutiPerColTitle.SelectedValueChanged += cmbMutiPerColTitle_SelectedIndexChanged;
        }
        #endregion
        #region 事件
        #region 搜索按钮
        /// <summary>
        /// 选中搜索时间复选框触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSearchDateReg_CheckChanged(object sender, EventArgs e)
        {
            // With the register box ticked, the fixed date picker is disabled and the register
            // panel is shown; the label is refreshed from dateVarInfo.
            CheckBox chk = sender as CheckBox;
            PartHelper.SetRegdisplay(btnSearchDate, chk.Checked);
            dtpSearchDate.Enabled = !chk.Checked;
            pnlsearchDate.Visible = chk.Checked;
            SearchRegDateDesc(dateVarInfo);
        }

        /// <summary>
        /// 选中开始搜索+结束搜索触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSearchPeriodReg_CheckChnanged(object sender, EventArgs e)
        {
            // Same switch for the period: the fixed period panel is disabled while the register
            // panel is shown.
            CheckBox chk = sender as CheckBox;
            PartHelper.SetRegdisplay(btnSearchTimePeriod, chk.Checked);
            pnlPeriod.Enabled = !chk.Checked;
            pnlSearchPeriod.Visible = chk.Checked;
            SearchPeriodDesc(periodVarInfo);
        }

        /// <summary>
        /// 选中启用搜索功能复选框触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewUseSearch_Checked(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            grpSearchType.Visible = chk.Checked;
            grpSearchCtrl.Visible = chk.Checked;
        }



        /// <summary>
        /// 视线优先
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLead_Checked(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Does nothing without a selected row or when the current index lies past the end of
            // the channel list.
            if (ChannalLstdgv.SelectedRows.Count == 0 || this.realViewChannel == null ||
                this.realViewChannel.Count < ChannalLstdgvCurIndex + 1) return;

            ReportChannel channel = this.realViewChannel[ChannalLstdgvCurIndex];
            if (channel != null)
            {
                // Writes the flag straight into the list entry, and a null entry is skipped.
                channel.IsLead = chk.Checked;
            }
        }
        #endregion
        #region 序号日期时间

        /// <summary>
        /// 查看序号复选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkViewSerialNo_Checked(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            pnlSerial.Visible = chk.Checked;
            // ViewSerialNo gets all three flags, with this box's new state in its own position.
            ViewSerialNo(chk.Checked, chkViewDate.Checked, chkViewTime.Checked);
            if (chkViewSerialNo.Checked)
            {
                // A column whose Project is "序号" must exist, since Find returns null otherwise.
                TableAttribute column = reportUnit.TableAttributes.Find(t => t.Project == "序号");
                List<int> cols = reportUnit.TableAttributes.Select(col => col.ColSpace).ToList();
                Rectangle rectangle = locationPanel1.GetRectangle();
                int sum = cols.Sum();
                // If all column widths together pass the canvas width minus the control's X, this
                // column shrinks to the room left over, with a floor of 0. Example: canvas 800 and
                // X 100 leave 700. Widths 200, 300 and 250 (this column 250) sum to 750, so this
                // column gets 700 - 500 = 200.
                if (sum > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X)
                {
                    column.ColSpace = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X - (sum - column.ColSpace) > 0
                        ? HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X - (sum - column.ColSpace) : 0;
                }
            }
        }

        /// <summary>
        /// 查看日期复选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkViewDate_Checked(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            pnlDate.Visible = chk.Checked;
            ViewSerialNo(chkViewSerialNo.Checked, chk.Checked, chkViewTime.Checked);
            if (chkViewDate.Checked)
            {
                // Same fit rule as the serial column, applied to the column whose Project is "日期".
                TableAttribute column = reportUnit.TableAttributes.Find(t => t.Project == "日期");
                List<int> cols = reportUnit.TableAttributes.Select(col => col.ColSpace).ToList();
                Rectangle rectangle = locationPanel1.GetRectangle();
                int sum = cols.Sum();
                if (sum > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X)
                {
                    column.ColSpace = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X - (sum - column.ColSpace) > 0
                        ? HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X - (sum - column.ColSpace) : 0;
                }
            }
        }

        /// <summary>
        /// 查看时间复选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkViewTime_Checked(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            pnlTime.Visible = chk.Checked;
            ViewSerialNo(chkViewSerialNo.Checked, chkViewDate.Checked, chk.Checked);
            if (chkViewTime.Checked)
            {
                // Same fit rule as the serial column, applied to the column whose Project is "时间".
                TableAttribute column = reportUnit.TableAttributes.Find(t => t.Project == "时间");
                List<int> cols = reportUnit.TableAttributes.Select(col => col.ColSpace).ToList();
                Rectangle rectangle = locationPanel1.GetRectangle();
                int sum = cols.Sum();
                if (sum > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X)
                {
                    column.ColSpace = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X - (sum - column.ColSpace) > 0
                        ? HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - rectangle.X - (sum - column.ColSpace) : 0;
                }
            }
        }
        #endregion
        #endregion
    }
}
