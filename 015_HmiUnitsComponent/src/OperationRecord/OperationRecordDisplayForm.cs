/*
 * Edits one OperationRecordDisplayUnit in a tabbed dialog. SetForm copies the unit into the
 * designer's controls, and the handlers bound in BindingControlEvent keep dependent controls in
 * step while the user works. GetUnit then checks the input and writes the controls back into the
 * unit on OK or Apply. The display-item grid is bound through a BindingSource to the unit's own
 * DisplayItems list, so reordering, check marks and description edits change that list at once,
 * before any OK. Register choices for searching stay in the DataVarInfo fields until GetUnit
 * passes them to PartHelper, and Apply replaces the unit with a deep clone and reloads the form.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core.Tool;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// 操作记录显示界面
    /// </summary>
    public partial class OperationRecordDisplayForm : HMIBaseForm
    {
        /// <summary>
        /// Backing field for the unit being edited. OnApply swaps it for a deep clone after each
        /// successful Apply, so the object handed to the update delegate is not touched by later
        /// edits.
        /// </summary>
        private OperationRecordDisplayUnit operationRecordDisplayUnit;
        /// <summary>
        /// 显示单元
        /// </summary>
        public OperationRecordDisplayUnit OperationRecordDisplayUnit { get => operationRecordDisplayUnit; set => operationRecordDisplayUnit = value; }
        /// <summary>
        /// Created at the end of every SetForm from the title panel, the style control and the
        /// multi-language checkbox, so it is rebuilt after each Apply.
        /// </summary>
        private TableMultiFontControl tableMultiFontControl = null;
        /// <summary>
        /// 当前选择的语言索引，用于单元格刷新
        /// </summary>
        private int languageIndex = 0;
        /// <summary>
        /// Word variable used for the search mode when the register-controlled mode (3) is chosen.
        /// It falls back to word 0 when the unit stores none.
        /// </summary>
        private DataVarInfo searchModeVarInfo = null;
        /// <summary>
        /// Bit variable chosen with the search-control button. It falls back to BitVar(0, 0) when
        /// the unit stores none.
        /// </summary>
        private DataVarInfo searchCtrlVarInfo = null;
        /// <summary>
        /// Year, month and day variables, in that order, as UpdateDateDescribe labels them.
        /// BtnDateVar_Click replaces the whole array with PartHelper.GetVarInfos(3, …).
        /// </summary>
        private DataVarInfo[] searchDateVarInfos = new DataVarInfo[3];
        /// <summary>
        /// Twelve time-period variables: entries 0–5 describe the start time and entries 6–11 the
        /// end time, as UpdatePeriodDescribe shows. The picker button rebuilds all twelve from the
        /// chosen first variable.
        /// </summary>
        private DataVarInfo[] searchPeriodVarInfos = new DataVarInfo[12];
        /// <summary>
        /// Twelve variables for register-controlled searching. The hint text built from them names
        /// the first and last entries.
        /// </summary>
        private DataVarInfo[] searchRegVarInfos = new DataVarInfo[12];

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unit">控件单元</param>
        /// <param name="updateProperty">更新函数</param>
        /// <param name="isoncreat">是否为控件时刻</param>
        public OperationRecordDisplayForm(OperationRecordDisplayUnit unit,UpdatePropertyDel updateProperty, bool isoncreat)
            : base(updateProperty, isoncreat)
        {
            // Must run first, because every later line reads or changes controls the designer code
            // creates.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Handlers are bound before SetForm, so each Checked assignment there that changes a
            // value runs the same handler that sets visibility and enabled states. Assignments
            // that leave a value unchanged raise no event and keep the designer defaults.
            BindingControlEvent();
            // Only a notice. The form still opens and can be edited when the operation record
            // setting is disabled.
            if (!ProjectControl.Instance.ProjectPagesControl.GetOperationRecordSetUnit().Enable)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText($"操作记录设置未启用，此控件无法生效。请启用操作记录设置"),
                LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Must be set before SetForm, which reads every value from this field.
            operationRecordDisplayUnit = unit;
            // Stops the grid from adding columns for every property of RecordDisplayItem. Only the
            // four designer columns, bound by DataPropertyName, appear.
            dgvDisplayItem.AutoGenerateColumns = false;
            PartHelper.SetDoubleBuffered(tlpSearch);
            btnSearchVar.AutoEllipsis = true;
            btnSearchControl.AutoEllipsis = true;
            btnDateVar.AutoEllipsis = true;
            // The format lists are filled before SetForm, which sets SelectedIndex from the unit's
            // stored index. GetColumnWidthBytItem also reads the combo boxes' Text, which would be
            // empty without a source.
            cmbDateFormat.DataSource = DataSources.DateFormat;
            cmbTimeFormat.DataSource = DataSources.TimeFormat;
            SetForm();
        }

        /// <summary>
        /// 设置界面值
        /// </summary>
        private void SetForm()
        {
            // Fills the control ID and description panel from the unit; GetUnit later reads
            // CtrlDesc back from it.
            controlDescPanel.SetCtrlIdAndDesc(operationRecordDisplayUnit);
            locationPanel1.SetControlSize(operationRecordDisplayUnit);
            // Width scaling in the location panel is turned off while auto column spacing is on.
            // In that mode GetUnit fixes MaxSize.Width to the sum of the checked column widths.
            locationPanel1.CanScaleW = !operationRecordDisplayUnit.IsAutoColumnSpacing;

            chkUseMultiLanguage.Checked = operationRecordDisplayUnit.UseMultiLanguage;
            chkAutoColumnSpace.Checked = operationRecordDisplayUnit.IsAutoColumnSpacing;
            // SortMode 0 checks the time-order button and 1 checks the reverse button; any other
            // value leaves both unchecked. GetUnit writes 0 only when the time-order button is
            // checked and 1 otherwise.
            rdbSortProperOrder.Checked = operationRecordDisplayUnit.SortMode == 0;
            rdbSortReserveOrder.Checked = operationRecordDisplayUnit.SortMode == 1;
            // The stored indexes are used directly, so they must lie within the lists assigned in
            // the constructor.
            cmbDateFormat.SelectedIndex = operationRecordDisplayUnit.DateFormate;
            cmbTimeFormat.SelectedIndex = operationRecordDisplayUnit.TimeFormate;
            // A new BindingSource wraps the unit's own list. Row edits, check marks and moves
            // therefore change operationRecordDisplayUnit.DisplayItems in place.
            dgvDisplayItem.DataSource = new BindingSource() { DataSource = operationRecordDisplayUnit.DisplayItems };
            // An empty list is filled with one row per entry of
            // OperationStaticValue.allSaveItemList. Each description defaults to the translated
            // item name, and the rows are added through the BindingSource so the grid and the list
            // stay in step.
            if (dgvDisplayItem.RowCount == 0)
            {
                BindingSource source = dgvDisplayItem.DataSource as BindingSource;
                foreach (var item in OperationStaticValue.allSaveItemList)
                {
                    source.Add(new RecordDisplayItem()
                    {
                        ItemName = item,
                        DescriptionRes = new StringRes(LanguageHelper.Ins.GetValueFromText(item))
                    });
                }
                // Widths are measured here with the unit's stored styles, because the style
                // control is only loaded a few lines further down.
                UpdateAdaptColumnWidths(operationRecordDisplayUnit.ColTitleStringStyle, operationRecordDisplayUnit.RecordItemStringStyle);
            }


            xjGroupBoxUseTitle.Checked = operationRecordDisplayUnit.UsedTitle;
            // Called directly so the title panel's enabled state and the style control's title
            // flag follow the loaded value even when no change event fires.
            XjGroupBoxUseTitle_CheckedChanged(xjGroupBoxUseTitle, new EventArgs());
            multiLanguagePanelTitle.LoadMultiLanguagePanel(operationRecordDisplayUnit.TitleStringRes,
                operationRecordDisplayUnit.TitleStringStyle);

            // The order matters: index 0 is the title style, 1 the column-title style and 2 the
            // record-item style. GetUnit reads them back with GetStyle(0), GetStyle(1) and
            // GetStyle(2).
            List<StringStyle> styles = new List<StringStyle>()
            {operationRecordDisplayUnit.TitleStringStyle,
             operationRecordDisplayUnit.ColTitleStringStyle,
             operationRecordDisplayUnit.RecordItemStringStyle
            };
            // RowHeight fills both the column-title and record slots. GetUnit reads heights back
            // only from index 0 (title) and index 2 (rows).
            List<int> heights = new List<int>()
                     {
                operationRecordDisplayUnit.TitleHeight,
                operationRecordDisplayUnit.RowHeight,
                operationRecordDisplayUnit.RowHeight
                     };
            tableStringStyle.SetStyleAndHeight(styles, heights, operationRecordDisplayUnit.UsedTitle, true, operationRecordDisplayUnit.TitleStringRes.IsStringUsed, operationRecordDisplayUnit.UseMultiLanguage, false);
            tableStringStyle.SameStyleUsed = operationRecordDisplayUnit.IsTitleRecordItemUseSameStyle;
            tableMultiFontControl = new TableMultiFontControl(multiLanguagePanelTitle, tableStringStyle, chkUseMultiLanguage, null);
            (xjInputBackgroundColor.InputBox as ComboBoxColorPicker).Color = ConvertHelper.IntToColor(operationRecordDisplayUnit.GridBackgroundColor);
            (xjInputTitleBakColor.InputBox as ComboBoxColorPicker).Color = ConvertHelper.IntToColor(operationRecordDisplayUnit.TitleBackgroundColor);
            // The border and grid checkboxes drive the Enabled state of their style panels through
            // the lambdas in BindingControlEvent.
            chkUseBorder.Checked = operationRecordDisplayUnit.IsDisplayBorder;
            borderStylePanelBorder.SetBorderProperty(operationRecordDisplayUnit.BorderStyle);
            chkUsedGrid.Checked = operationRecordDisplayUnit.IsDisplayGrid;
            borderStylePanelGrid.SetBorderProperty(operationRecordDisplayUnit.GridStyle);

            // Loads the export settings, which GetUnit reads back with GetExportUnit.
            exportSearchPanel.LoadExportPanel(operationRecordDisplayUnit.PngExportUnit);

            chkSearchUsed.Checked = operationRecordDisplayUnit.IsEnableSearch;
            // Maps the stored mode to a radio button: 0 date, 1 period, 2 user name, 3 register.
            // Unknown values fall back to date, and GetSearchMode writes the same numbers back.
            switch (operationRecordDisplayUnit.SearchMode)
            {
                case 0:
                    rdoSearchByDate.Checked = true;
                    break;
                case 1:
                    rdoSearchByPeriod.Checked = true;
                    break;
                case 2:
                    rdoSearchByUserName.Checked = true;
                    break;
                case 3:
                    rdoSearchByVar.Checked = true;
                    break;
                default:
                    rdoSearchByDate.Checked = true;
                    break;
            }

            // The button text always names a variable, the default word 0 if none is stored. The
            // variable is only written back by GetUnit when search is on and register mode is
            // chosen.
            if (operationRecordDisplayUnit.SearchModeVarId.IsEmpty)
                searchModeVarInfo = DataVarInfo.WordVar(0);
            else
                searchModeVarInfo = operationRecordDisplayUnit.SearchModeVarId.VarInfo;
            btnSearchVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchModeVarInfo);

            // Same defaulting for the search-control bit, which GetUnit writes back whenever
            // search is enabled.
            if (operationRecordDisplayUnit.SearchCtrlVarId.IsEmpty)
                searchCtrlVarInfo = DataVarInfo.BitVar(0, 0);
            else
                searchCtrlVarInfo = operationRecordDisplayUnit.SearchCtrlVarId.VarInfo;
            btnSearchControl.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchCtrlVarInfo);

            // The stored search date is turned into a DateTime for the picker. GetUnit stores it
            // back as the midnight of the picked day.
            dtpSearchDate.Value = ConvertHelper.GetTime(operationRecordDisplayUnit.SearchDate);
            chkDateVarUsed.Checked = operationRecordDisplayUnit.IsSearchDateUseVar;
            // Only the first stored entry is checked. If it is empty, all three entries default to
            // words 0, 1 and 2.
            if (operationRecordDisplayUnit.SearchDateVarId[0].IsEmpty)
            {
                for (int i = 0; i < 3; i++)
                {
                    searchDateVarInfos[i]= DataVarInfo.WordVar(i);
                }
            }
            else
            {
                // Otherwise the array is rebuilt from the stored IDs, so its length follows the
                // number of stored entries.
                searchDateVarInfos = operationRecordDisplayUnit.SearchDateVarId.Select(t => t.VarInfo).ToArray();
            }
            btnDateVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchDateVarInfos[0]);
            UpdateDateDescribe(searchDateVarInfos);

            // Each end of the period is one stored timestamp. Its date goes to the picker and its
            // hour, minute and second to the three spinners, whose designer maxima are 23, 59 and
            // 59. GetUnit rebuilds the timestamp from these four controls.
            DateTime fromTime = ConvertHelper.GetTime(operationRecordDisplayUnit.SearchFromTimePeriod);
            dtpFrom.Value = fromTime;
            nudFromHour.Value = fromTime.Hour;
            nudFromMinute.Value = fromTime.Minute;
            nudFromSecond.Value = fromTime.Second;

            DateTime toTime = ConvertHelper.GetTime(operationRecordDisplayUnit.SearchToTimePeriod);
            dtpto.Value = toTime;
            nudToHour.Value = toTime.Hour;
            nudToMinute.Value = toTime.Minute;
            nudToSecond.Value = toTime.Second;
            chkPeriodVarUsed.Checked = operationRecordDisplayUnit.IsSearchTimePeriodUseVar;
            // Same default scheme as the date variables, with words 0 to 11 when the first stored
            // entry is empty.
            if (operationRecordDisplayUnit.SearchTimePeriodVarId[0].IsEmpty)
            {
                for (int i = 0; i < 12; i++)
                {
                    searchPeriodVarInfos[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                searchPeriodVarInfos = operationRecordDisplayUnit.SearchTimePeriodVarId.Select(t => t.VarInfo).ToArray();
            }
            btnPeriodVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchPeriodVarInfos[0]);
            UpdatePeriodDescribe(searchPeriodVarInfos);

            // The search registers follow the same rule: empty first entry means default words 0
            // to 11, otherwise the stored references are copied.
            if (operationRecordDisplayUnit.Searchreg[0].IsEmpty)
            {
                for (int i = 0; i < 12; i++)
                {
                    searchRegVarInfos[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                searchRegVarInfos = operationRecordDisplayUnit.Searchreg.Select(t => t.VarInfo).ToArray();
            }
            btnSearchReg.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchRegVarInfos[0]);
            UpdateSearchRegDescribe(searchRegVarInfos);

            ((TextBox)xjInputSearchUserName.InputBox).Text = operationRecordDisplayUnit.SearchUserName;
            // The user-name variable is set up with the String check mode. GetUnit either commits
            // it through OnOk or clears it.
            xjVarInfoSearchUserNameVar.Used = operationRecordDisplayUnit.IsSearchUserNameUseVar;
            xjVarInfoSearchUserNameVar.InitVarByRef(operationRecordDisplayUnit.SearchUserNameDataVar,
                (int)VarCheckMode.String);
            // Loads permissions into the security tab; GetUnit writes them back with
            // GetSecureProperty.
            securityPanel1.SetSecureProperty(operationRecordDisplayUnit.Perm);
        }
        /// <summary>
        /// 获取列表控件列宽
        /// </summary>
        /// <param name="item">列</param>
        /// <param name="css">格式</param>
        /// <returns></returns>
        private int GetColumnWidth(string item, StringStyle css)
        {
            // Builds a sample string for each known item name and measures its width in the given
            // style's font. Unknown names keep the empty string, whose measured width is returned.
            string text = string.Empty;
            switch (item)
            {
                case "序号":
                    text = new string('0', 5);
                    break;
                case "日期":
                    // The date sample is the selected format text with two extra characters, so
                    // the result depends on the current combo box selection.
                    text = $"{cmbDateFormat.Text}XX";
                    break;
                case "时间":
                    text = $"{cmbTimeFormat.Text}";
                    break;

                case "控件ID":
                case "控件描述":
                    text = $"{new string('0', 8)}";
                    break;
                case "地址":
                    text = "Local HMI：SPSW100(2 words)XXXXX";
                    break;
                case "动作":
                    text = $"Set Word";
                    break;
                case "用户名":
                    text = $"{new string('0', 8)}";
                    break;
                case "窗口":
                    text = $"{new string('0', 8)}";
                    break;
                case "操作信息":
                    text = $"Wite Const ValueXXXXX";
                    break;
                default:
                    break;
            }

            // A Graphics object from the form is created for the measurement and disposed right
            // after.
            int width = 0;
            using (Graphics g = CreateGraphics())
            {
                width = HmiRenderHelper.GetWidth(g, text, css.Fonts.Name, css.Fonts.Size);
            }
            return width;
        }
        /// <summary>
        /// 更新列间距
        /// </summary>
        /// <param name="colTitleStyle">列的标题样式</param>
        /// <param name="textStyle">列值的文本样式</param>
        private void UpdateAdaptColumnWidths(StringStyle colTitleStyle, StringStyle textStyle)
        {
            // Assumes the grid source is the BindingSource over a List<RecordDisplayItem> that
            // SetForm creates.
            BindingSource source = dgvDisplayItem.DataSource as BindingSource;
            List<RecordDisplayItem> list = source.DataSource as List<RecordDisplayItem>;
            foreach (var item in list)
            {
                // Each item's ColumnSpacing is overwritten in place. The Refresh below repaints
                // the grid so the new values show.
                GetColumnWidthBytItem(colTitleStyle, textStyle, item);
            }
            dgvDisplayItem.Refresh();
        }
        /// <summary>
        /// 根据项目获取列宽
        /// </summary>
        /// <param name="colTitleStyle"></param>
        /// <param name="textStyle"></param>
        /// <param name="item"></param>
        private void GetColumnWidthBytItem(StringStyle colTitleStyle, StringStyle textStyle,RecordDisplayItem item)
        {
            // Items that are no longer in the bound list are ignored, so no width is computed for
            // them.
            if ((dgvDisplayItem.DataSource as BindingSource).IndexOf(item) == -1)
            {
                return;
            }
            using (Graphics g = CreateGraphics())
            {
                // The description is deep-cloned so that ResetDefultValue, used when
                // multi-language is off, does not change the item's stored resource.
                StringRes stringRes = ObjectClone.DeepClone<StringRes>(item.DescriptionRes);
                if (!chkUseMultiLanguage.Checked)
                {
                    stringRes.ResetDefultValue();
                }
                // The header width comes from the description text in the column-title style. Each
                // case below takes the larger of it and a sample in the record style, then adds 10
                // pixels; for example, a header of 40 and a sample of 55 give 65.
                int columnSpacing = PartHelper.GetTextSizeMuti(g, stringRes, colTitleStyle).Width;
                switch (item.ItemName)
                {
                    // Serial number and control ID are both sized for five zeros.
                    case "序号"://序号是5个0
                    case "控件ID":
                        int selfWidth = PartHelper.GetTextSize(g, new string('0', 5), textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, selfWidth) + 10;
                        break;
                    case "日期":
                        // Every letter in the selected format becomes '9', so a format such as
                        // yyyy-MM-dd is measured as 9999-99-99.
                        string minDate = Regex.Replace(cmbDateFormat.Text, "[a-zA-Z]", "9");
                        int dateWidth = PartHelper.GetTextSize(g, minDate, textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, dateWidth) + 10;
                        break;
                    case "时间":
                        string minTime = Regex.Replace(cmbTimeFormat.Text, "[a-zA-Z]", "9");
                        int timeWidth = PartHelper.GetTextSize(g, minTime, textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, timeWidth) + 10;
                        break;
                    case "控件描述"://控件描述暂定是8个0
                        int ctrlDescribWidth = PartHelper.GetTextSize(g, new string('0', 8), textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, ctrlDescribWidth) + 10;
                        break;
                    case "地址":
                        // The device name that sorts last by string comparison gets a fixed
                        // address suffix. With no devices, Max over strings yields null and only
                        // the suffix is measured.
                        string maxPrjDeviceDesc = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices().Select(t => t.DevName).Max() + " : SPSW100XXXXX";
                        int maxAddressWidth = PartHelper.GetTextSize(g, maxPrjDeviceDesc, textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, maxAddressWidth) + 10;
                        break;
                    case "动作":
                        int actionWidth = PartHelper.GetTextSize(g, $"Set Word", textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, actionWidth) + 10;
                        break;
                    // The header width grows to the widest configured user name; here no fixed
                    // sample is used.
                    case "用户名":
                        IEnumerable<string> userNames = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().
                            GSysSet.UserPermits.Select(t => t.UserName);
                        foreach (var userName in userNames)
                        {
                            columnSpacing = Math.Max(columnSpacing, PartHelper.GetTextSize(g, userName, textStyle.Fonts.Name, textStyle.Fonts.Size).Width);
                        }
                        item.ColumnSpacing = columnSpacing + 10;
                        break;
                    case "窗口"://窗口是支持的最大的窗口数的编号的最大宽度
                        int windowWidth = PartHelper.GetTextSize(g, new string('0', 5), textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, windowWidth) + 10;
                        break;
                    case "操作信息":
                        string optionDescribe = "Wite Const ValueXXXXX";
                        int optionDescribeWidth = PartHelper.GetTextSize(g, optionDescribe, textStyle.Fonts.Name, textStyle.Fonts.Size).Width;
                        item.ColumnSpacing = Math.Max(columnSpacing, optionDescribeWidth) + 10;
                        break;
                    // Item names not listed here keep their current ColumnSpacing.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        protected override void OnOk()
        {
            // GetUnit signals a failed check by setting DialogResult to None, which keeps the
            // dialog open after the base OK handling.
            base.OnOk();
            GetUnit();
        }
        /// <summary>
        /// 获取界面值
        /// </summary>
        private bool GetUnit()
        {
            // Reads the unit's list, which is the same list the grid is bound to, so it reflects
            // the check marks currently shown. With no checked row nothing is written to the unit.
            if (operationRecordDisplayUnit.DisplayItems.Where(t => t.Ischecked).Count() == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("操作记录列为空，请选择显示数据列"),
                    LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
                return false;
            }
            // Collects one message per checked row. In multi-language mode the row must have a
            // string resource; otherwise its description text must not be empty. Unchecked rows
            // are never reported.
            StringBuilder builder = new StringBuilder();
            BindingSource source = dgvDisplayItem.DataSource as BindingSource;
            for (int i = 0; i < source.Count; i++)
            {
                RecordDisplayItem recordDisplayItem = source[i] as RecordDisplayItem;
                if (chkUseMultiLanguage.Checked && recordDisplayItem.Ischecked && !recordDisplayItem.DescriptionRes.IsStringUsed)
                {
                    builder.AppendFormat("{0} {1}\r\n", recordDisplayItem.ItemName, LanguageHelper.Ins.GetValueFromText("行未设置字符资源"));
                }
                else if (!chkUseMultiLanguage.Checked && recordDisplayItem.Ischecked && recordDisplayItem.DescriptionRes.IsEmpty)
                {
                    builder.AppendFormat("{0} {1}\r\n", recordDisplayItem.ItemName, LanguageHelper.Ins.GetValueFromText("行未设置标题"));
                }
            }
            // Only the grid list, which is edited in place, has changed in the unit so far; a failed
            // check writes nothing else.
            if (builder.Length > 0)
            {
                MessageBox.Show(builder.ToString(), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
                return false;
            }

            // From here on every control is copied into the unit. The checks above are the only
            // points where GetUnit stops.
            operationRecordDisplayUnit.CtrlDescription = controlDescPanel.CtrlDesc;
            operationRecordDisplayUnit.UseMultiLanguage = chkUseMultiLanguage.Checked;
            operationRecordDisplayUnit.IsAutoColumnSpacing = chkAutoColumnSpace.Checked;
            operationRecordDisplayUnit.DisplayItems = source.DataSource as List<RecordDisplayItem>;
            // Widths are recomputed with the styles currently shown in the style control.
            if (chkAutoColumnSpace.Checked)
            {
                UpdateAdaptColumnWidths(tableStringStyle.GetStyle(1), tableStringStyle.GetStyle(2));
            }
            // Registers every description resource, checked or not, under this control's name and
            // window number.
            PartHelper.UpdateReses(operationRecordDisplayUnit.DisplayItems.Select(t => t.DescriptionRes).ToList(), operationRecordDisplayUnit.CtrlName, operationRecordDisplayUnit.WinNo);

            operationRecordDisplayUnit.SortMode = rdbSortProperOrder.Checked ? 0: 1;
            operationRecordDisplayUnit.DateFormate = cmbDateFormat.SelectedIndex;
            operationRecordDisplayUnit.TimeFormate = cmbTimeFormat.SelectedIndex;
            // The record variable reference is always set to the same fixed bit variable, together
            // with the control name and the current id as a UInt16.
            PartHelper.UpdateVarIdRef(operationRecordDisplayUnit.RecordVarId, DataVarInfo.BitVar(1, 104), operationRecordDisplayUnit.CtrlName, Convert.ToUInt16(UIHelper.Ins.CurObvitec.ObvitecId));

            operationRecordDisplayUnit.UsedTitle = xjGroupBoxUseTitle.Checked;
            operationRecordDisplayUnit.TitleStringRes = multiLanguagePanelTitle.GetStringRes();
            operationRecordDisplayUnit.TitleStringStyle = tableStringStyle.GetStyle(0);
            operationRecordDisplayUnit.ColTitleStringStyle = tableStringStyle.GetStyle(1);
            operationRecordDisplayUnit.RecordItemStringStyle = tableStringStyle.GetStyle(2);
            // Applies PartHelper.SetFontFixed to the stored record-item style after it is copied
            // from the style control.
            PartHelper.SetFontFixed(operationRecordDisplayUnit.RecordItemStringStyle);
            operationRecordDisplayUnit.TitleHeight = tableStringStyle.GetHeight(0);
            // Row height is taken from the record-item slot (index 2), matching how SetForm fills
            // slots 1 and 2 with the same RowHeight.
            operationRecordDisplayUnit.RowHeight = tableStringStyle.GetHeight(2);
            operationRecordDisplayUnit.IsTitleRecordItemUseSameStyle = tableStringStyle.SameStyleUsed;
            operationRecordDisplayUnit.GridBackgroundColor = ConvertHelper.ColorToInt((xjInputBackgroundColor.InputBox as ComboBoxColorPicker).Color);
            operationRecordDisplayUnit.TitleBackgroundColor = ConvertHelper.ColorToInt((xjInputTitleBakColor.InputBox as ComboBoxColorPicker).Color);
            operationRecordDisplayUnit.IsDisplayBorder = chkUseBorder.Checked;
            operationRecordDisplayUnit.BorderStyle = borderStylePanelBorder.GetBorderProperty();
            operationRecordDisplayUnit.IsDisplayGrid = chkUsedGrid.Checked;
            operationRecordDisplayUnit.GridStyle = borderStylePanelGrid.GetBorderProperty();
            // The title resource is registered after TitleStringRes has been replaced with the
            // panel's current value.
            PartHelper.UpdateRes(operationRecordDisplayUnit.TitleStringRes, operationRecordDisplayUnit.CtrlName, operationRecordDisplayUnit.WinNo);

            operationRecordDisplayUnit.IsEnableSearch = chkSearchUsed.Checked;
            // Writes the numeric search mode even when search is disabled.
            GetSearchMode();
            // Each variable reference below gets a flag that is true only for the options that use
            // it: the control bit needs search on, the date variables need date mode plus their
            // checkbox, and the period variables need period mode plus theirs.
            PartHelper.UpdateDataVarId(chkSearchUsed.Checked, operationRecordDisplayUnit.SearchCtrlVarId, 
                searchCtrlVarInfo, operationRecordDisplayUnit.CtrlName, operationRecordDisplayUnit.WinNo);
            PartHelper.UpdateVarIdRefs(operationRecordDisplayUnit.SearchDateVarId, searchDateVarInfos,
                operationRecordDisplayUnit.CtrlName, operationRecordDisplayUnit.WinNo, 
                chkSearchUsed.Checked&& rdoSearchByDate.Checked &&chkDateVarUsed.Checked);
            PartHelper.UpdateVarIdRefs(operationRecordDisplayUnit.SearchTimePeriodVarId, searchPeriodVarInfos, operationRecordDisplayUnit.CtrlName,
                operationRecordDisplayUnit.WinNo, chkSearchUsed.Checked&& rdoSearchByPeriod.Checked && chkPeriodVarUsed.Checked);
            // The mode variable and the twelve search registers are both tied to register mode
            // with search enabled.
            PartHelper.UpdateDataVarId(chkSearchUsed.Checked && rdoSearchByVar.Checked, operationRecordDisplayUnit.SearchModeVarId
                , searchModeVarInfo, operationRecordDisplayUnit.CtrlName, operationRecordDisplayUnit.WinNo);
            PartHelper.UpdateVarIdRefs(operationRecordDisplayUnit.Searchreg, searchRegVarInfos, operationRecordDisplayUnit.CtrlName,
                operationRecordDisplayUnit.WinNo, chkSearchUsed.Checked && rdoSearchByVar.Checked);
            // The user-name variable is committed only in user-name search mode; in every other
            // case the unit's reference is cleared.
            if (chkSearchUsed.Checked && rdoSearchByUserName.Checked)
            {
                xjVarInfoSearchUserNameVar.OnOk(operationRecordDisplayUnit.CtrlName, operationRecordDisplayUnit.WinNo);
            }
            else
            {
                operationRecordDisplayUnit.SearchUserNameDataVar.Clear();
            }

            // Removes the time of day, so a pick of 14:30 on some day is stored as 00:00 of that
            // day.
            DateTime date = dtpSearchDate.Value;
            DateTime selectDate = date.Subtract(date.TimeOfDay);
            operationRecordDisplayUnit.SearchDate = ConvertHelper.GetTimeStamp(selectDate);

            int fromHour = (int)nudFromHour.Value;
            int fromMinute = (int)nudFromMinute.Value;
            int fromSecond = (int)nudFromSecond.Value;
            // Only the picker's date is used. The time comes from the spinners, so a picker
            // showing 09:15 with spinners 8, 0, 0 gives 08:00:00 on that date.
            DateTime fromTime = new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, dtpFrom.Value.Day, fromHour, fromMinute, fromSecond);
            operationRecordDisplayUnit.SearchFromTimePeriod = ConvertHelper.GetTimeStamp(fromTime);

            int toHour = (int)nudToHour.Value;
            int toMinute = (int)nudToMinute.Value;
            int toSecond = (int)nudToSecond.Value;
            DateTime toTime = new DateTime(dtpto.Value.Year, dtpto.Value.Month, dtpto.Value.Day, toHour, toMinute, toSecond);
            operationRecordDisplayUnit.SearchToTimePeriod = ConvertHelper.GetTimeStamp(toTime);

            operationRecordDisplayUnit.SearchUserName = ((TextBox)xjInputSearchUserName.InputBox).Text;

            operationRecordDisplayUnit.PngExportUnit = exportSearchPanel.GetExportUnit(operationRecordDisplayUnit.CtrlName, 
                operationRecordDisplayUnit.WinNo);

            securityPanel1.GetSecureProperty(operationRecordDisplayUnit.Perm, operationRecordDisplayUnit.CtrlName);

            // The size is read from the location panel first and then capped by the total column
            // width below.
            locationPanel1.GetControlSize(operationRecordDisplayUnit);
            // Sums the widths of checked columns, with 1 as the least. For widths 60, 80 and 120
            // the sum is 260, so a width of 300 is cut to 260; auto spacing then sets
            // MaxSize.Width to 260, while manual spacing sets it to 0.
            int columnSpacing = operationRecordDisplayUnit.DisplayItems.Where(t => t.Ischecked).Select(t => t.ColumnSpacing).Sum();
            columnSpacing = Math.Max(columnSpacing, 1);
            if (operationRecordDisplayUnit.Width > columnSpacing)
            {
                operationRecordDisplayUnit.Width = columnSpacing;
            }
            if (operationRecordDisplayUnit.IsAutoColumnSpacing)
            {
                operationRecordDisplayUnit.MaxSize.Width = columnSpacing;
            }
            else
            {
                operationRecordDisplayUnit.MaxSize.Width = 0;
            }
            return true;
        }

        protected override void OnApply()
        {
            // GetUnit validates and writes the unit; a failed check applies nothing. Setting
            // DialogResult to None afterwards keeps the dialog open after a successful Apply as well.
            if (!GetUnit())
                return;
            DialogResult = DialogResult.None;
            // The applied unit is passed to the update delegate. It is then replaced with a deep
            // clone, and SetForm reloads every control and rebinds the grid to the clone's list.
            updatePropertyDel(operationRecordDisplayUnit, 0);
            operationRecordDisplayUnit = ObjectClone.DeepClone<OperationRecordDisplayUnit>(operationRecordDisplayUnit);
            SetForm();
            // Repaints the selection on the editing surface so the applied size and look show at
            // once.
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.RefreshSelRectWithShapesInvalid();
        }
        /// <summary>
        /// Wires every handler once from the constructor. Several handlers read other controls, so
        /// they rely on InitializeComponent having run.
        /// </summary>
        private void BindingControlEvent()
        {
            btnOperationRecordSet.Click += BtnOperationRecordSet_Click;

            chkUseMultiLanguage.CheckedChanged += ChkUseMultiLanguage_CheckedChanged;
            chkAutoColumnSpace.CheckedChanged += ChkAutoColumnSpace_CheckedChanged;
            dgvDisplayItem.CellValidating += DgvDisplayItem_CellValidating;
            dgvDisplayItem.CellFormatting += DgvDisplayItem_CellFormatting;
            dgvDisplayItem.CellParsing += DgvDisplayItem_CellParsing;
            dgvDisplayItem.DataError += DgvDisplayItem_DataError;
            dgvDisplayItem.CellEnter += DgvDisplayItem_CellEnter;
            dgvDisplayItem.Scroll += DgvDisplayItem_Scroll;
            dgvDisplayItem.LostFocus += DgvDisplayItem_LostFocus;
            btnDisplayItemUp.Click += BtnDisplayItemUp_Click;
            btnDisplayItemDown.Click += BtnDisplayItemDown_Click;
            btnDisplayItemDefult.Click += BtnDisplayItemDefult_Click;
            xjGroupBoxUseTitle.CheckedChanged += XjGroupBoxUseTitle_CheckedChanged;
            // The border and grid style panels are enabled only while their checkboxes are
            // checked.
            chkUseBorder.CheckedChanged += (object sender, EventArgs e) => { borderStylePanelBorder.Enabled = chkUseBorder.Checked; };
            chkUsedGrid.CheckedChanged += (object sende, EventArgs e) => { borderStylePanelGrid.Enabled = chkUsedGrid.Checked; };
            borderStylePanelBorder.BorderSizeChanged += BorderStylePanelBorder_BorderSizeChanged;
            borderStylePanelGrid.BorderSizeChanged += BorderStylePanelGrid_BorderSizeChanged;
            // Changes to the column-title or record style recompute all widths, but only in auto
            // spacing mode, using the style control's current slots 1 and 2.
            tableStringStyle.ColTitleStringStyleChanged += (object sender, IntEventArgs e) =>
            {
                if (chkAutoColumnSpace.Checked)
                    UpdateAdaptColumnWidths(tableStringStyle.GetStyle(1), tableStringStyle.GetStyle(2));
            };
            tableStringStyle.TextStringStyleChanged += (object sender, IntEventArgs e) =>
            {
                if (chkAutoColumnSpace.Checked)
                    UpdateAdaptColumnWidths(tableStringStyle.GetStyle(1), tableStringStyle.GetStyle(2));
            };
            chkSearchUsed.CheckedChanged += ChkSearchUsed_CheckedChanged;
            rdoSearchByDate.CheckedChanged += RdoSearch_CheckedChanged;
            rdoSearchByPeriod.CheckedChanged += RdoSearch_CheckedChanged;
            rdoSearchByUserName.CheckedChanged += RdoSearch_CheckedChanged;
            rdoSearchByVar.CheckedChanged += RdoSearch_CheckedChanged;
            btnSearchVar.Click += BtnSearchVar_Click;
            btnSearchControl.Click += BtnSearchControl_Click;
            chkDateVarUsed.CheckedChanged += ChkDateVarUsed_CheckedChanged;
            btnDateVar.Click += BtnDateVar_Click;
            chkPeriodVarUsed.CheckedChanged += ChkPeriodVarUsed_CheckedChanged;
            btnPeriodVar.Click += BtnPeriodVar_Click;
            btnSearchReg.Click += BtnSearchReg_Click;
            // The group boxes are drawn through GrpHelper with GroupStyle.None on every paint.
            grpDisplayItem.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpDisplayItem, GroupStyle.None);
            grpSequence.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpSequence, GroupStyle.None);
            grpTable.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpTable, GroupStyle.None);
            // Stores the language chosen in the style control and repaints, so CellFormatting
            // shows descriptions in that language.
            tableStringStyle.SelectedLanguageChanged += (object sender, IntEventArgs e) =>
            {
                languageIndex = e.Info;
                dgvDisplayItem.Refresh();
            };
            grpSearchControl.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpSearchControl, GroupStyle.None);
            grpSearchByDate.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpSearchByDate, GroupStyle.None);
            grpSearchByPeriod.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpSearchByPeriod, GroupStyle.None);
            grpSearchByReg.Paint += (object sender, PaintEventArgs e) => GrpHelper.Paint(grpSearchByReg, GroupStyle.None);
        }

        private void BtnOperationRecordSet_Click(object sender, EventArgs e)
        {
            // The global operation record settings are edited in a modal form; its variable
            // references are updated only when the user confirms with OK.
            using (OperationRecordSetForm form = new OperationRecordSetForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.UpdateVarIdRefs();
                }
            }
        }

        private void ChkUseMultiLanguage_CheckedChanged(object sender, EventArgs e)
        {
            // Column 2 (description) becomes read-only in multi-language mode. There the text
            // comes from a string resource chosen with the "..." button.
            dgvDisplayItem.Columns[2].ReadOnly = chkUseMultiLanguage.Checked;
            dgvDisplayItem.Refresh();
        }

        private void ChkAutoColumnSpace_CheckedChanged(object sender, EventArgs e)
        {
            // Column 3 (spacing) is read-only while auto spacing is on. Turning it on recomputes
            // every width, and width scaling in the location panel follows the opposite state.
            dgvDisplayItem.Columns[3].ReadOnly = chkAutoColumnSpace.Checked;
            if (chkAutoColumnSpace.Checked)
            {
                UpdateAdaptColumnWidths(tableStringStyle.GetStyle(1), tableStringStyle.GetStyle(2));
            }
            locationPanel1.CanScaleW = !chkAutoColumnSpace.Checked;
        }

        /// <summary>
        /// Only the spacing column is checked. Text that is not an integer, or a value outside 1 to
        /// the screen width, shows a notice and cancels the edit, so the previous value stays; with
        /// a screen width of 800, both 0 and 801 are rejected.
        /// </summary>
        private void DgvDisplayItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                int screenWidth = ProjectControl.Instance.ProjectSettingControl.GetScreenWidth();
                if (!int.TryParse(e.FormattedValue.ToString(), out int lengthValue))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽仅能输入正整数"),
                        LanguageHelper.Ins.GetValueFromText("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvDisplayItem.CancelEdit();
                }
                else if (lengthValue <= 0 || lengthValue > screenWidth)
                {
                    MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("列宽超出可用范围")}[1 - {screenWidth}]",
                        LanguageHelper.Ins.GetValueFromText("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvDisplayItem.CancelEdit();
                }
            }
        }

        /// <summary>
        /// The description cell holds a StringRes, and this turns it into text. In multi-language
        /// mode the selected language index is passed, otherwise -1. The first returned string is
        /// shown, and a null or empty result shows an empty cell.
        /// </summary>
        private void DgvDisplayItem_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0 && e.Value != null)
            {
                // e.Value是原始数据
                if (e.Value is StringRes stringRes)
                {
                    string[] showValues = stringRes.FindStringByIndex(chkUseMultiLanguage.Checked ? languageIndex : -1);
                    if (showValues == null || showValues.Length == 0)
                        e.Value = string.Empty;
                    else
                        e.Value = showValues[0];
                }
            }
        }

        /// <summary>
        /// Typed description text is wrapped in a new StringRes, so the bound property keeps its
        /// type. If that throws FormatException, ParsingApplied stays false.
        /// </summary>
        private void DgvDisplayItem_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0 && e.Value != null)
            {
                try
                {
                    e.Value = new StringRes(e.Value.ToString());
                    e.ParsingApplied = true;
                }
                catch (FormatException)
                {
                    // Set to false in case another CellParsing handler
                    // wants to try to parse this DataGridViewCellParsingEventArgs instance.
                    e.ParsingApplied = false;
                }

                
            }
        }

        /// <summary>
        /// For the description column the error is not cancelled. Other columns keep the grid's
        /// default handling.
        /// </summary>
        private void DgvDisplayItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Each cell entry first clears the grid's child controls to drop any earlier "..." button.
        /// A new button appears only in multi-language mode on the description column, at the
        /// cell's right edge: for a 23-pixel row it is 33 wide and 22 high.
        /// </summary>
        private void DgvDisplayItem_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvDisplayItem.Controls.Clear();
            if (!chkUseMultiLanguage.Checked)
                return;
            if (e.ColumnIndex == 2)
            {
                Rectangle rect = dgvDisplayItem.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Button btn = new Button() { Text = "..." };
                btn.Font = new System.Drawing.Font("Arial", 7f);
                btn.Visible = true;
                btn.Width = rect.Height + 10;
                btn.Height = rect.Height - 1;
                btn.Click += Btn_Click;
                dgvDisplayItem.Controls.Add(btn);
                btn.Location = new System.Drawing.Point(rect.Right - btn.Width, rect.Y);
            }
        }
        private void Btn_Click(object sender, EventArgs e)
        {
            // 指定列弹出对话框
            if (dgvDisplayItem.SelectedCells.Count == 0)
                return;

            // Takes the first selected row, which works because the grid uses FullRowSelect.
            int index = dgvDisplayItem.SelectedRows[0].Index;
            BindingSource source = dgvDisplayItem.DataSource as BindingSource;
            StringRes stringRes = (source[index] as RecordDisplayItem).DescriptionRes;
            using (StringStatusForm form = new StringStatusForm(stringRes.TableNo, stringRes.RowNo))
            {
                // The picked table and row are written only when the form returns OK and both
                // values differ from -1. They are stored as shorts on the item's own resource
                // object, and in auto mode that item's width is then recomputed.
                if (form.ShowDialog() == DialogResult.OK && form.CurrentTable != -1 && form.CurrentRow != -1)
                {
                    stringRes.TableNo = (short)form.CurrentTable;
                    stringRes.RowNo = (short)form.CurrentRow;
                    if (chkAutoColumnSpace.Checked)
                    {
                        GetColumnWidthBytItem(tableStringStyle.GetStyle(1), tableStringStyle.GetStyle(2), source[index] as RecordDisplayItem);
                    }
                }
                dgvDisplayItem.Refresh();
            }
        }

        /// <summary>
        /// Keeps the "..." buttons aligned with their cells while scrolling. Horizontal moves shift
        /// them by the pixel difference, vertical moves by rows times the template height;
        /// scrolling down two rows of 23 moves a button up 46 pixels.
        /// </summary>
        private void DgvDisplayItem_Scroll(object sender, ScrollEventArgs e)
        {
            foreach (Control control in dgvDisplayItem.Controls)
            {
                if (control is Button)
                {
                    Button btn = control as Button;
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                    {
                        btn.Left += e.OldValue - e.NewValue;
                    }
                    else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        btn.Top += dgvDisplayItem.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Removes "..." buttons that do not have focus when the grid loses focus, so a click on
        /// the button itself keeps it in place.
        /// </summary>
        private void DgvDisplayItem_LostFocus(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvDisplayItem.Controls.Count; i++)
            {
                if (dgvDisplayItem.Controls[i] is Button && dgvDisplayItem.Controls[i].Focused == false)
                {
                    dgvDisplayItem.Controls.RemoveAt(i);
                }
            }
        }

        private void BtnDisplayItemUp_Click(object sender, EventArgs e)
        {
            if (dgvDisplayItem.RowCount == 0 || dgvDisplayItem.SelectedRows.Count == 0)
                return;
            // Moves the selected row up by taking out the item above it and inserting that item at
            // the selected index. With index 3, the item at 2 is removed and inserted at 3, so the
            // selected item ends at 2.
            int index = dgvDisplayItem.SelectedRows[0].Index;
            if (index == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前已是第一行"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                BindingSource source = dgvDisplayItem.DataSource as BindingSource;
                object value = source[index - 1];
                source.RemoveAt(index - 1);
                source.Insert(index, value);
            }
        }

        private void BtnDisplayItemDown_Click(object sender, EventArgs e)
        {
            if (dgvDisplayItem.RowCount == 0 || dgvDisplayItem.SelectedRows.Count == 0)
                return;
            // Moves the selected row down by taking out the item below it and inserting that item
            // at the selected index, so the selected item moves one place lower.
            int index = dgvDisplayItem.SelectedRows[0].Index;
            if (index == dgvDisplayItem.Rows.Count - 1)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前已是最后一行"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                BindingSource source = dgvDisplayItem.DataSource as BindingSource;
                object value = source[index + 1];
                source.RemoveAt(index + 1);
                source.Insert(index, value);
            }
        }

        private void BtnDisplayItemDefult_Click(object sender, EventArgs e)
        {
            BindingSource source = dgvDisplayItem.DataSource as BindingSource;
            List<RecordDisplayItem> list = source.DataSource as List<RecordDisplayItem>;
            // Sorts the bound list by each item's position in allSaveItemList. Names that are not
            // found get -1 and sort first. The list is sorted directly, and the Refresh below
            // repaints the grid.
            list.Sort((RecordDisplayItem itemA, RecordDisplayItem itemB) =>
            {
                int indexA = OperationStaticValue.allSaveItemList.FindIndex(t => t == itemA.ItemName);
                int indexB = OperationStaticValue.allSaveItemList.FindIndex(t => t == itemB.ItemName);
                return indexA - indexB;
            });
            dgvDisplayItem.Refresh();
        }

        private void XjGroupBoxUseTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the title off disables the title text panel and tells the style control that
            // slot 0 is unused.
            multiLanguagePanelTitle.Enabled = xjGroupBoxUseTitle.Checked;
            tableStringStyle.SetTitleUsed(xjGroupBoxUseTitle.Checked, 0);
        }

        private void BorderStylePanelGrid_BorderSizeChanged(object sender, EventArgs e)
        {
            BorderStyles borderStyles = borderStylePanelGrid.GetBorderProperty();
            // A grid line size of 0 unchecks the grid box, whose handler then disables the grid
            // style panel.
            if (borderStyles.Size == 0)
            {
                chkUsedGrid.Checked = false;
            }
        }

        private void BorderStylePanelBorder_BorderSizeChanged(object sender, EventArgs e)
        {
            BorderStyles borderStyles = borderStylePanelBorder.GetBorderProperty();
            // A border size of 0 unchecks the border box in the same way.
            if (borderStyles.Size == 0)
            {
                chkUseBorder.Checked = false;
            }
        }

        private void ChkSearchUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the whole search area. The variable button and hint label in register
            // mode sit inside tlpSearchType, so they are hidden with it.
            tlpSearchType.Visible = chkSearchUsed.Checked;
            grpSearchControl.Visible = chkSearchUsed.Checked;
            grpSearchByDate.Visible = chkSearchUsed.Checked && rdoSearchByDate.Checked;
            grpSearchByPeriod.Visible = chkSearchUsed.Checked && rdoSearchByPeriod.Checked;
            grpSearchByUserName.Visible = chkSearchUsed.Checked && rdoSearchByUserName.Checked;
            grpSearchByReg.Visible = chkSearchUsed.Checked && rdoSearchByVar.Checked;
        }

        private void RdoSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Only the group for the selected mode is shown, and only while search is enabled. The
            // mode-variable button and its hint show only in register mode.
            grpSearchByDate.Visible = chkSearchUsed.Checked && rdoSearchByDate.Checked;
            grpSearchByPeriod.Visible = chkSearchUsed.Checked && rdoSearchByPeriod.Checked;
            grpSearchByUserName.Visible = chkSearchUsed.Checked && rdoSearchByUserName.Checked;
            grpSearchByReg.Visible = chkSearchUsed.Checked && rdoSearchByVar.Checked;
            btnSearchVar.Visible = chkSearchUsed.Checked && rdoSearchByVar.Checked;
            lblDescribe.Visible = chkSearchUsed.Checked && rdoSearchByVar.Checked;
        }

        private void BtnSearchVar_Click(object sender, EventArgs e)
        {
            // The mode variable is picked with the UWord check. Cancelling keeps the previous
            // variable and button text.
            using (IndirectAddrInfo form = new IndirectAddrInfo(searchModeVarInfo, (int)VarCheckMode.UWord))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    searchModeVarInfo = form.IndirectVarInfo;
                    btnSearchVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchModeVarInfo);
                }
            }
        }

        private void BtnSearchControl_Click(object sender, EventArgs e)
        {
            // The search-control variable must pass the WrBit check.
            using (IndirectAddrInfo form = new IndirectAddrInfo(searchCtrlVarInfo, (int)VarCheckMode.WrBit))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    searchCtrlVarInfo = form.IndirectVarInfo;
                    btnSearchControl.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchCtrlVarInfo);
                }
            }
        }

        private void ChkDateVarUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Register control and the fixed date are exclusive: the picker is disabled while the
            // register button and hint are shown.
            dtpSearchDate.Enabled = !chkDateVarUsed.Checked;
            btnDateVar.Visible = chkDateVarUsed.Checked;
            lblDateTips.Visible = chkDateVarUsed.Checked;
        }

        private void BtnDateVar_Click(object sender, EventArgs e)
        {
            // The picker starts from the first date variable, with format editing off and array
            // labels on. On OK the three-entry array is rebuilt from the chosen variable and the
            // hint is updated.
            using (IndirectAddrInfo form = new IndirectAddrInfo(searchDateVarInfos[0], (int)VarCheckMode.UWord))
            {
                form.FormatEnabled = false;
                form.IsLabelArray = true;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    btnDateVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(form.IndirectVarInfo);
                    searchDateVarInfos = PartHelper.GetVarInfos(3, form.IndirectVarInfo);
                    UpdateDateDescribe(searchDateVarInfos);
                }


            }
        }
        /// <summary>
        /// Builds a three-line hint naming the year, month and day variables, with translated words
        /// for the unit, input method, format and an example. It reads entries 0 to 2, so the array
        /// needs at least three.
        /// </summary>
        private void UpdateDateDescribe(DataVarInfo[] varInfos)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0} : {1}({2}, YYYY{3}, {4}2004)\r\n", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0])
                    , LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("无符号数方式输入")
                    , LanguageHelper.Ins.GetValueFromText("格式")
                     , LanguageHelper.Ins.GetValueFromText("例如"));
            builder.AppendFormat("{0} : {1}({2}, MM{3}, {4}1-12)\r\n", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[1])
                , LanguageHelper.Ins.GetValueFromText("月"), LanguageHelper.Ins.GetValueFromText("无符号数方式输入")
                , LanguageHelper.Ins.GetValueFromText("格式")
                 , LanguageHelper.Ins.GetValueFromText("例如"));
            builder.AppendFormat("{0} : {1}({2}, DD{3}, {4}1-31)", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[2])
                , LanguageHelper.Ins.GetValueFromText("日"), LanguageHelper.Ins.GetValueFromText("无符号数方式输入")
                , LanguageHelper.Ins.GetValueFromText("格式")
                 , LanguageHelper.Ins.GetValueFromText("例如"));
            lblDateTips.Text = builder.ToString();
        }


        private void ChkPeriodVarUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Register control disables every fixed start and end control and shows the variable
            // button and its hint.
            dtpFrom.Enabled = !chkPeriodVarUsed.Checked;
            nudFromHour.Enabled = !chkPeriodVarUsed.Checked;
            nudFromMinute.Enabled = !chkPeriodVarUsed.Checked;
            nudFromSecond.Enabled = !chkPeriodVarUsed.Checked;
            dtpto.Enabled = !chkPeriodVarUsed.Checked;
            nudToHour.Enabled = !chkPeriodVarUsed.Checked;
            nudToMinute.Enabled = !chkPeriodVarUsed.Checked;
            nudToSecond.Enabled = !chkPeriodVarUsed.Checked;
            btnPeriodVar.Visible = chkPeriodVarUsed.Checked;
            lblPeriodDescribe.Visible = chkPeriodVarUsed.Checked;
        }

        private void BtnPeriodVar_Click(object sender, EventArgs e)
        {
            // Works like the date picker, but builds twelve variables from the chosen first one.
            using (IndirectAddrInfo form = new IndirectAddrInfo(searchPeriodVarInfos[0], (int)VarCheckMode.UWord))
            {
                form.FormatEnabled = false;
                form.IsLabelArray = true;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    btnPeriodVar.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(form.IndirectVarInfo);
                    searchPeriodVarInfos = PartHelper.GetVarInfos(12, form.IndirectVarInfo);
                    UpdatePeriodDescribe(searchPeriodVarInfos);
                }
            }
        }

        private void UpdatePeriodDescribe(DataVarInfo[] varInfos)
        {
            StringBuilder builder = new StringBuilder();
            // Two lines: variables 0 to 5 for the start time and 6 to 11 for the end time, each
            // followed by the translated year-to-second labels. The array needs at least twelve
            // entries.
            builder.AppendFormat("{0} - {1} : {2} {3} {4} {5} {6} {7} {8} {9}\r\n", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0])
                , ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[5])
                , LanguageHelper.Ins.GetValueFromText("表示从"), LanguageHelper.Ins.GetValueFromText("时间")
                , LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("月")
                , LanguageHelper.Ins.GetValueFromText("日"), LanguageHelper.Ins.GetValueFromText("时")
                , LanguageHelper.Ins.GetValueFromText("分"), LanguageHelper.Ins.GetValueFromText("秒"));
            builder.AppendFormat("{0} - {1} : {2} {3} {4} {5} {6} {7} {8} {9}", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[6])
                , ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[11])
                , LanguageHelper.Ins.GetValueFromText("表示从"), LanguageHelper.Ins.GetValueFromText("时间")
                , LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("月")
                , LanguageHelper.Ins.GetValueFromText("日"), LanguageHelper.Ins.GetValueFromText("时")
                , LanguageHelper.Ins.GetValueFromText("分"), LanguageHelper.Ins.GetValueFromText("秒"));
            lblPeriodDescribe.Text = builder.ToString();
        }

        private void BtnSearchReg_Click(object sender, EventArgs e)
        {
            // The search registers are rebuilt as twelve variables from the picked one, and the
            // button shows the first of them.
            using (IndirectAddrInfo form = new IndirectAddrInfo(searchRegVarInfos[0], (int)VarCheckMode.UWord))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    searchRegVarInfos = PartHelper.GetVarInfos(12, form.IndirectVarInfo);
                    btnSearchReg.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(searchRegVarInfos[0]);
                    UpdateSearchRegDescribe(searchRegVarInfos);
                }
            }
        }

        private void UpdateSearchRegDescribe(DataVarInfo[] varInfos)
        {
            // Names the first and last entries, using Length − 1, so the text follows whatever
            // array length is stored.
            lblRegDescribe.Text = string.Format("{0} - {1} : {2}, {3}"
                , ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0])
                , ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[varInfos.Length - 1])
                , LanguageHelper.Ins.GetValueFromText("根据不同的查询方式")
                , LanguageHelper.Ins.GetValueFromText("最多占用12个字"));
        }
        /// <summary>
        /// 获取查询方式
        /// </summary>
        private void GetSearchMode()
        {
            // Maps the checked radio button to 0 to 3, matching the switch in SetForm. If none is
            // checked, SearchMode keeps its old value.
            if (rdoSearchByDate.Checked)
            {
                operationRecordDisplayUnit.SearchMode = 0;
            }
            else if (rdoSearchByPeriod.Checked)
            {
                operationRecordDisplayUnit.SearchMode = 1;
            }
            else if (rdoSearchByUserName.Checked)
            {
                operationRecordDisplayUnit.SearchMode = 2;
            }
            else if (rdoSearchByVar.Checked)
            {
                operationRecordDisplayUnit.SearchMode = 3;
            }
        }
    }
}
