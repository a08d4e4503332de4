/*
 * Edits a ReportUnit through a WinForms dialog. The constructor sorts the unit's channels by
 * Order, hooks the title font events, builds the controls, binds a few check boxes straight to the
 * unit and its alarm info objects, resets variable references that no longer resolve, and fills
 * the remaining controls. The Set* methods copy unit state into controls, and the Get* methods
 * copy control state back using the same encodings: button sizes, search mode indices and
 * '$'-separated property expressions. Event handlers keep dependent controls enabled or visible,
 * keep the channel grid and its numeric editors in step with the selected channel, and check edits
 * in the table title grid. The counter, IsParsing and IsCheckColH fields serve as shared re-entry
 * guards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Hmi.Core;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.Style;
using Hmi.Project.Res;
using Hmi.BaseTool;

namespace Hmi.Units.Component.ReportForm
{
    public partial class ReportFrm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited. Every Set, Get and handler method reads and writes through this
        /// reference, so it must be assigned before ReportFrmInit runs, as the constructor does.
        /// </summary>
        public ReportUnit ReportUnit { get; set; }

        /// <summary>
        /// Sets the font and ReportUnit before sorting and initialising, because SortChanelList,
        /// ReportFrmInit and every step after them read ReportUnit. The base constructor receives
        /// the unit's Guid wrapped in a one-element array.
        /// </summary>
        public ReportFrm(ReportUnit reportUnit, UpdatePropertyDel del, bool isoncreat)
            : base(del, UnitHelper.GetUnit(reportUnit), new Guid[] { reportUnit.Guid })//把基类构造函数调掉
        {
            this.Font = UnitHelper.GetSystemFont();
            ReportUnit = reportUnit;
            // Sorts the unit's own ChannelLst in place, so the Order-based sequence stays on the
            // unit after the form closes, not only in the grid.
            SortChanelList(ReportUnit.ChannelLst);
            ReportFrmInit(isoncreat);
        }

        /// <summary>
        /// Sorts ascending by Order with a three-way comparer and skips null or empty lists. For
        /// example, Orders 3, 1, 2 become 1, 2, 3. List.Sort is not stable, so channels that share
        /// an Order value may swap their relative positions.
        /// </summary>
        private void SortChanelList(List<ReportChannel> list)
        {
            if (list != null && list.Count > 0)
            {
                list.Sort((x, y) =>
                {
                    if (x.Order < y.Order)
                        return -1;
                    else if (x.Order == y.Order)
                        return 0;
                    else
                        return 1;
                });
            }
        }

        /// <summary>
        /// The order of steps matters. The font events are hooked first, the controls are created
        /// next, and the data bindings and direct control fills that need those controls come
        /// after. DatVarInfoInit runs before RegisterEvent so that stale variable references are
        /// already reset when the controls are filled.
        /// </summary>
        private void ReportFrmInit(bool isoncreat)
        {
            // Publishes this unit's Guid as a string in ConnectTool.TestReportId before any
            // control exists, so code reading that value sees the report being edited.
            ConnectTool.TestReportId = ReportUnit.Guid.ToString();
            TagRegisterEvent();
            InitializeComponent();
            // Must follow InitializeComponent, because every DataBindings.Add below dereferences a
            // designer-created control.
            BindDataSource();
            DatVarInfoInit();
            RegisterEvent();
        }

        #region 初始化信息和绑定数据源

        /// <summary>
        /// Removing each handler before adding it means that calling this method again on the same
        /// form leaves a single subscription per event, not two handlers that both recolor the
        /// label.
        /// </summary>
        void TagRegisterEvent()
        {
            ReportUnit.TitleBar.FontValueUpdated -= TitleBar_FontValueUpdated;
            ReportUnit.TitleBar.FontValueUpdated += TitleBar_FontValueUpdated;
            ReportUnit.TitleStr.FontValueUpdated -= TitleStr_FontValueUpdated;
            ReportUnit.TitleStr.FontValueUpdated += TitleStr_FontValueUpdated;
        }

        void BindDataSource()
        {
            // Creates default alarm info objects when absent, so the bindings below, SetViewPage
            // and GetViewPage all have a non-null object to read and write.
            if (ReportUnit.ColorAlarmInfo == null) ReportUnit.ColorAlarmInfo = ColorAlarmInfo.GetNewInfo();
            if (ReportUnit.FlickerAlarmInfo == null) ReportUnit.FlickerAlarmInfo = FlickerAlarmInfo.GetNewInfo();

            // DataSourceUpdateMode.OnPropertyChanged pushes every check change into ReportUnit at
            // once. These settings therefore change the unit even if GetPageCtrlValue never runs.
            // The false argument turns off binding-level formatting.
            chkAutoAdjColToCtrlWth.DataBindings.Add("Checked", ReportUnit, "IsAutoColumnWidth", false, DataSourceUpdateMode.OnPropertyChanged);

            chkAlarmReportHaveSerialNo.DataBindings.Add("Checked", ReportUnit, "IsViewSeriNoAlarm", false, DataSourceUpdateMode.OnPropertyChanged);

            chkPopMenuAutoRowColWidt.DataBindings.Add("Checked", ReportUnit, "IsPopmenuAutoColumnWidth", false, DataSourceUpdateMode.OnPropertyChanged);

            chkPopMenuSel.DataBindings.Add("Checked", ReportUnit, "IsPopMenu", false, DataSourceUpdateMode.OnPropertyChanged);

            chkshowNotice.DataBindings.Add("Checked", ReportUnit, "IsShowNotice", false, DataSourceUpdateMode.OnPropertyChanged);

            //修改为：报警编辑栏报表配置信息绑定数据源
            this.chkIsUseColorAlarm.DataBindings.Add("Checked", ReportUnit.ColorAlarmInfo, "IsUseColorAlarm", false, DataSourceUpdateMode.OnPropertyChanged);
            // Binds the button's Enabled state to the same flag as the check box above it, so the
            // color alarm button becomes usable exactly when the color alarm is switched on.
            this.btnColorAlarm.DataBindings.Add("Enabled", ReportUnit.ColorAlarmInfo, "IsUseColorAlarm", false, DataSourceUpdateMode.OnPropertyChanged);

            this.chkIsUseFlickerAlarm.DataBindings.Add("Checked", ReportUnit.FlickerAlarmInfo, "IsUseFlickerAlarm", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEnableDefaultSel.DataBindings.Add("Checked", ReportUnit, "EnableDefaultSel", false, DataSourceUpdateMode.OnPropertyChanged);
            // 目前只有1个报警是开启状态
            this.groupboxColorAlarm.Enabled = true;
            // The flicker alarm group is disabled unconditionally, whatever its bound check box
            // holds, while the color alarm group stays enabled.
            this.groupboxFlickerAlarm.Enabled = false;
        }

        /// <summary>
        /// For each of the sample start and finish references that carries an ID, the method
        /// resolves it through the matching *IdRef. If resolution leaves DataVarInfo null, the ID
        /// is replaced with a fresh DataVarIdRef, so the form never shows a reference to a variable
        /// that cannot be found.
        /// </summary>
        void DatVarInfoInit()
        {
            if (ReportUnit.SampleStartId != null && ReportUnit.SampleStartId.IsIDEmpty == false)
            {
                ReportUnit.SampleStartIdRef.Refrence();
                if (ReportUnit.SampleStartIdRef.DataVarInfo == null)
                {
                    // A new DataVarIdRef replaces the unresolved reference. The unit loses the old
                    // ID at this point, before the user saves anything.
                    ReportUnit.SampleStartId = new DataVarIdRef();
                }
            }
            if (ReportUnit.SampleFinishId != null && ReportUnit.SampleFinishId.IsIDEmpty == false)
            {
                ReportUnit.SampleFinishIdRef.Refrence();
                if (ReportUnit.SampleFinishIdRef.DataVarInfo == null)
                {
                    ReportUnit.SampleFinishId = new DataVarIdRef();
                }
            }
        }

        /// <summary>
        /// Fills the controls not covered by data binding directly from ReportUnit. It also calls
        /// the period and date handlers by hand, so that enable and visibility states match the
        /// loaded check boxes without waiting for a user click.
        /// </summary>
        void RegisterEvent()
        {
            txtSearchDateDiscribe.Text = ProjectLanguageHelper.GetLanguage("Although_No_For_Edit"); ;
            toolBarSampleBGColor.BackGroundColor = ReportUnit.SampleBGColor;
            toolBarSampleFont.ForeColor = ReportUnit.SampleFontColor;
            txtTitleName.Text = UnitHelper.ChangeUnitTile(ReportUnit.TitleStr.Value);
            txtTitleSize.Value = (decimal)ReportUnit.TitleHeight;
            txtFromPeriod.Text = ReportUnit.NumberBegin.ToString();
            nudPeriod.Value = ReportUnit.PeriodLength;
            nudPageContain.Value = ReportUnit.TableCount;
            nudReferTimeInterval.Value = ReportUnit.QueryInterval;
            chkSearchPeriodReg.Checked = ReportUnit.IsPeriod;
            // Called with null sender and args only to apply enable states. It must come after
            // chkSearchPeriodReg.Checked is set, because it reads that flag.
            PeriodSearch_Check(null, null);
            // SearchType 2 selects the second entry. Any other value, including unexpected ones,
            // falls back to the first.
            cmbSearchPeroid.SelectedIndex = ReportUnit.SearchType == 2 ? 1 : 0;
            chkSearchDateReg.Checked = ReportUnit.IsTimeBegin;
            DateSearch_Check(null, null);
            // Overrides the index that DateSearch_Check just put into cbSearchType from
            // IndexSearchDateType, using the mode derived from SearchUnitData by SelectSearchMode.
            cbSearchType.SelectedIndex = SelectSearchMode();
            chkLead.Checked = ReportUnit.IsViewSampleName;
            chkViewSerialNo.Checked = ReportUnit.IsViewIndex;
            chkViewDate.Checked = ReportUnit.IsViewDate;
            chkViewTime.Checked = ReportUnit.IsViewTime;
            chkUseMultiLan.Checked = ReportUnit.IsEnableMultiLanguage;
            ChkViewPerColTitle.Checked = ReportUnit.ViewPerColTitle;
            chkAutoRowColWidt.Checked = ReportUnit.IsAutoColumnWidth;
            nudIntegerNum.Value = ReportUnit.IntegerBitCount;
            nudDecimalNum.Value = ReportUnit.DecimalBitCount;
            nudWordNum.Value = ReportUnit.EncodeLength;
            // The per-channel group is shown only when the unit has at least one channel. With an
            // empty ChannelLst it stays hidden.
            grbEachChannel.Visible = ReportUnit.ChannelLst.Count > 0;
            // Swaps the screen positions of the start and finish sample time combo boxes, using
            // saveTime as the temporary for a three-step exchange.
            Point saveTime = cmbStartSampleTime.Location;
            cmbStartSampleTime.Location = cmbFinishSampleTime.Location;
            cmbFinishSampleTime.Location = saveTime;
        }

        #region 处理标签的语言改变变化的检测

        /// <summary>
        /// Marks the report font label red when the title bar text is not in the current language,
        /// and black otherwise. The change runs through ProjectModule.View.InvokeCommand, not
        /// directly in the event callback.
        /// </summary>
        private void TitleBar_FontValueUpdated(object sender, EventArgs e)
        {
            ProjectModule.View.InvokeCommand(new EventCall(delegate
            {
                if (ReportUnit.TitleBar.IsCurrentLanguage == false)
                {
                    labReportFontSet.ForeColor = Color.Red;
                }
                else
                {
                    labReportFontSet.ForeColor = Color.Black;
                }
            }), false);
        }

        /// <summary>
        /// Same rule as TitleBar_FontValueUpdated, applied to the title string and labTitle.
        /// </summary>
        private void TitleStr_FontValueUpdated(object sender, EventArgs e)
        {
            ProjectModule.View.InvokeCommand(new EventCall(delegate
            {
                if (ReportUnit.TitleStr.IsCurrentLanguage == false)
                {
                    labTitle.ForeColor = Color.Red;
                }
                else
                {
                    labTitle.ForeColor = Color.Black;
                }
            }), false);
        }
        #endregion
        #endregion

        #region 设置操作界面信息显示

        #region 设置页面属性
        /// <summary>
        /// Loads every page from ReportUnit in a fixed order. SetPosRelateProperty runs last and
        /// copies the power position values into Width, Height, Left and Top.
        /// </summary>
        private void SetAllPageProperty()
        {
            SetBaseProperty();
            SetViewPage();
            SetAppearancePage();
            SetSearchPage();
            SetPosRelateProperty();
        }

        #region SetBaseProperty

        /// <summary>
        /// Maps the unit's base settings onto radio buttons and check boxes. It resolves the
        /// calendar row and column string references, resetting any that no longer resolve, then
        /// fills either the control-driven row and column fields or the fixed row width, depending
        /// on IsSelectSample.
        /// </summary>
        private void SetBaseProperty()
        {
            // A scroll bar is encoded as combo index 1 and no scroll bar as index 0.
            // GetBaseProperty decodes the same pair.
            if (ReportUnit.IsHaveScrollBar)
                cmbScrollBarPosition.SelectedIndex = 1;
            else
                cmbScrollBarPosition.SelectedIndex = 0;
            if (ReportUnit.ReportType == 0)
            {
                rdoMuchRectangle.Checked = true;
            }
            else
            {
                rdoNotRectangle.Checked = true;
            }
            chkViewHide.Checked = ReportUnit.IsHide;
            // DynamicRegionType 0 checks rdoRegCtrl. Any other value leaves it unchecked.
            rdoRegCtrl.Checked = ReportUnit.DynamicRegionType == 0 ? true : false;
            // Each alarm level radio is checked only when AlarmReportLevel equals its own enum
            // member, so a level outside these four leaves all of them unchecked.
            rdoAlarmViewHigh.Checked = ReportUnit.AlarmReportLevel == ReportView.AlarmReport.AlarmRepHi ? true : false;
            rdoAlarmViewRecord.Checked = ReportUnit.AlarmReportLevel == ReportView.AlarmReport.AlarmRepRecord ? true : false;
            rdoAlarmViewAccident.Checked = ReportUnit.AlarmReportLevel == ReportView.AlarmReport.AlarmRepLog ? true : false;
            rdoAlarmViewLightEvent.Checked = ReportUnit.AlarmReportLevel == ReportView.AlarmReport.AlarmRepLight ? true : false;
            chkAlarmViewIsShowLimit.Checked = ReportUnit.AlarmViewIsShowLimit;
            chkAlarmViewIsAllDesc.Checked = ReportUnit.AlarmViewIsAllDesc;
            rdoAlarmViewMuchColor.Checked = ReportUnit.AlarmReportType == 0 ? true : false;
            rdoAlarmViewNoColor.Checked = ReportUnit.AlarmReportType != 0 ? true : false;
            toolBarSampleBGColor.BackGroundColor = ReportUnit.SampleBGColor;
            toolBarSampleFont.ForeColor = ReportUnit.SampleFontColor;
            chkSelByControl.Checked = ReportUnit.IsSelectSample;
            // A calendar reference that has an ID but whose StringVarInfo cannot be resolved is
            // replaced with an empty StrVarIdRef, so the later reads of StringVarInfo do not see a
            // dangling reference.
            if (ReportUnit.CalenderRow != null && !ReportUnit.CalenderRow.IsIDEmpty)
            {
                ReportUnit.CalenderRow.Refrence();
                if (ReportUnit.CalenderRow.StringVarInfo == null)
                {
                    ReportUnit.CalenderRow = new StrVarIdRef();
                }
            }

            if (ReportUnit.CalenderCol != null && !ReportUnit.CalenderCol.IsIDEmpty)
            {
                ReportUnit.CalenderCol.Refrence();
                if (ReportUnit.CalenderCol.StringVarInfo == null)
                {
                    ReportUnit.CalenderCol = new StrVarIdRef();
                }
            }
            if (ReportUnit.IsSelectSample)
            {
                if (ReportUnit.CalenderRow != null && !ReportUnit.CalenderRow.IsIDEmpty)
                {
                    txtRowNo.Text = ReportUnit.CalenderRow.StringVarInfo.Describe;
                    // The row reference's value is stored as "col,row". For example, "3,5" gives
                    // nudCol 3 and nudRow 5. The value needs at least two comma-separated
                    // integers, or the index or int.Parse fails.
                    String[] strValues = ReportUnit.CalenderRow.StringVarInfo.Value.Split(',');
                    nudRow.Value = int.Parse(strValues[1]);
                    nudCol.Value = int.Parse(strValues[0]);
                    if (ReportUnit.CalenderCol != null && !ReportUnit.CalenderCol.IsIDEmpty)
                    {
                        txtColNo.Text = ReportUnit.CalenderCol.StringVarInfo.Describe;
                    }
                }
            }
            else
            {
                // When rows are not chosen by a control, the editor shows the widest RowWidth
                // across all CalenderInfos. For example, widths 40 and 60 show 60, and
                // GetBaseProperty later writes that single value back to every entry.
                if (ReportUnit.CalenderInfos != null && ReportUnit.CalenderInfos.Count > 0)
                {
                    int rowWidth = 0;
                    foreach (CalenderInfo calInfo in ReportUnit.CalenderInfos)
                    {
                        rowWidth = calInfo.RowWidth > rowWidth ? calInfo.RowWidth : rowWidth;
                    }
                    nudRowWidth.Value = rowWidth;
                }
            }
            chkEnableInputReportFormat.Checked = ReportUnit.EnableInputReportFormat;
        }
        #endregion

        #region SetViewPage
        /// <summary>
        /// Copies the view-page flags, title row indices, button geometry, background color
        /// settings, alarm flags and default-selection options from ReportUnit into the controls.
        /// </summary>
        private void SetViewPage()
        {

            chkShowSamplePeriodNum.Checked = ReportUnit.ShowSamplePeriodNum;
            chkViewUnit.Checked = ReportUnit.IsViewUnitName;
            chkViewUnit.Enabled = true;
            chkShowStartEndTimeTitle.Checked = ReportUnit.IsValueTimeTitle;
            chkShowStartEndSampleChan.Checked = ReportUnit.IsSampleChannel;
            chkIsShowChanelPrefixName.Checked = ReportUnit.IsShowChanelPrefixName;
            chkViewSearch.Checked = ReportUnit.ViewUseSearch;
            cmbSimpleGroup.SelectedIndex = ReportUnit.TitleLines;
            cmbSimpleNo.SelectedIndex = ReportUnit.SerialNumberRow;
            cmbMutiElementTitle.SelectedIndex = ReportUnit.MutiElementTitleRow;
            cmbMutiPerColTitle.SelectedIndex = ReportUnit.MutiChanelTitleRow;
            chkViewFresh.Checked = ReportUnit.ViewRefresh;
            ChkViewInterval.Checked = ReportUnit.ViewSample;
            txtBtnHPos.Value = ReportUnit.BtnHPos;
            txtBtnWPos.Value = ReportUnit.BtnWPos;
            // Button height and width are stored as 2*v+4 and 2*v+3 and shown as v. A stored
            // height of 24 shows (24-4)/2 = 10, and GetViewPage saves 2*10+4 = 24 again. A stored
            // width of 23 shows (23-3)/2 = 10.
            txtBtnHEign.Value = (ReportUnit.BtnHeight - 4) / 2;
            txtBtnWidth.Value = (ReportUnit.WidthBtn - 3) / 2;
            chkViewCenter.Checked = ReportUnit.ViewIsCenter;
            ChkViewPerChannel.Checked = ReportUnit.IsViewEachChanOnlyTitle;
            chkEnableAutoMinimizeTask.Checked = ReportUnit.EnableAutoMinimzeTask;
            txtAutoMinimizeSecond.Value = ReportUnit.AutoMinimizeTime;
            chkEachHpos.Checked = ReportUnit.ViewEachChannelSetted;
            txtEachHpos.Value = ReportUnit.EachChannelChouZhu;
            cmbIndicator.SelectedIndex = (int)ReportUnit.ChannelStatisticsLocation;
            chkAllSampleColor.Checked = ReportUnit.EnableRecolorForValidSample;
            chkBorderShow.Checked = ReportUnit.IsReportViewBorderShow;
            chkEnableBackColor.Checked = ReportUnit.IsEnableBackColor;
            // With the background color disabled, the type combo is only disabled and keeps its
            // previous selection, while the panels below still receive the stored colors.
            if (ReportUnit.IsEnableBackColor)
                BackColorType.SelectedIndex = ReportUnit.BackColorType;
            else BackColorType.Enabled = false;
            // Type 0 fills only the start color panel. Type 1 fills both the start and end panels.
            // Any other type leaves both panels untouched.
            if (ReportUnit.BackColorType == 0)
                ColorstartPanel.BackColor = ReportUnit.BackStartColor;
            if (ReportUnit.BackColorType == 1)
            {
                ColorendPanel.BackColor = ReportUnit.BackEndColor;
                ColorstartPanel.BackColor = ReportUnit.BackStartColor;
            }
            // A chained assignment: the label, both panels, the color label and the type combo are
            // all shown exactly when IsEnableBackColor is true.
            this.lblBackColorType.Visible = this.panelstart.Visible = this.lblColorstart.Visible = this.panelend.Visible = BackColorType.Visible = ReportUnit.IsEnableBackColor;//背景设置

            //修改为：获取报警编辑栏报表配置信息
            this.chkIsUseColorAlarm.Checked = ReportUnit.ColorAlarmInfo.IsUseColorAlarm;
            this.btnColorAlarm.Enabled = ReportUnit.ColorAlarmInfo.IsUseColorAlarm;
            this.chkIsUseFlickerAlarm.Checked = ReportUnit.FlickerAlarmInfo.IsUseFlickerAlarm;
            this.chkEnableDefaultSel.Checked = ReportUnit.EnableDefaultSel;
            ChkEnableDefaultSelRow.Checked = ReportUnit.EnableDefaultSelRow;
            numrowframe.Value = ReportUnit.RowFraming;
        }
        #endregion

        #region SetTitleHeight
        /// <summary>
        /// With three title lines, the title height inputs are hidden, a warning label is shown,
        /// the illustration image changes and the button size labels are grayed. Any other
        /// TitleLines value restores the normal layout.
        /// </summary>
        private void SetTitleHeight()
        {
            if (ReportUnit.TitleLines == 3)
            {
                labTooManyTitleinfo.Visible = true;
                nudTitleHeight.Visible = false;
                txtTitleSize.Visible = false;
                labTitleHeight.Visible = false;
                imglabBtnHEign.BackgroundImage = Project.ProjectUnit.GetImage("Image.power2000.ReportForm.Lsym3.jpg");
                labBtnHeight.ForeColor = Color.Gray;
                labWidthBtn16.ForeColor = Color.Gray;
                labWidthBtn.ForeColor = Color.Gray;
            }
            else
            {
                labTooManyTitleinfo.Visible = false;
                nudTitleHeight.Visible = true;
                txtTitleSize.Visible = true;
                labTitleHeight.Visible = true;
                imglabBtnHEign.BackgroundImage = Project.ProjectUnit.GetImage("Image.power2000.ReportForm.Lsym2.jpg");
                labBtnHeight.ForeColor = Color.Black;
                labWidthBtn16.ForeColor = Color.Black;
                labWidthBtn.ForeColor = Color.Black;
            }
        }
        #endregion

        #region SetAppearancePage
        /// <summary>
        /// Loads the appearance page. It decodes the color property reference and refreshes the
        /// channel statistics combo before filling the statistics editors, either from the selected
        /// ReportChannel or, when no channel is selected, from the unit-wide fallback values.
        /// </summary>
        private void SetAppearancePage()
        {
            CmbReportType.SelectedIndex = ReportUnit.ReportViewType;
            pnlReportBgColor.BackColor = ReportUnit.Appearance.BackColor;
            pnlReportTableBgColor.BackColor = ReportUnit.Appearance.AlternatingBackColor;
            pnlReportTableForeColor.BackColor = ReportUnit.Appearance.GridLineColor;
            AppearanceTxBxTableBackVar.Text = ReportUnit.PropColorStrVarId.Describe;
            // A name that splits into exactly three parts on '$' is treated as a script-bound
            // property, and its middle part is shown. For example, "Report1$BackColor$v" shows
            // "BackColor". Any other shape is treated as a plain variable expression.
            String[] arrStr = ReportUnit.PropColorStrVarId.Name.Split('$');
            if (arrStr.Length == 3)
            {
                AppearanceRdoComBackColorProp.Checked = true;
                AppearancePeroperty.Text = arrStr[1];
            }
            else
            {
                AppearancePeroperty.Text = "";
                AppearanceRdoColorPropVar.Checked = true;
            }
            // Must run before reading cmbChannelStatis.SelectedItem, so the selection reflects the
            // unit's current channel list.
            RefreshReportChannel();
            ReportChannel report = cmbChannelStatis.SelectedItem as ReportChannel;

            if (report != null)
            {
                uNumericEditJiange.Value = report.ChannelStatInterval;
                nudWorkRowWidth.Value = report.ChannelStatWidth;


                labJiange.Text = ProjectLanguageHelper.GetLanguage("Set_Interval").Replace("{name}", report.UnitChannel.Describe);
                nudWorkRowWidth.Visible = false;
                // Statistic ways are stored from 1 upward and shown from index 0. Way 2 selects
                // index 1, and GetAppearancePage writes index+1 back. Bit and character alignment
                // are used as indices without offset.
                int index_1 = (int)report.ChannelStatistics.Way - 1;
                cmbStatisticsWay.SelectedIndex = index_1;
                int index_11 = (int)report.ChannelStatistics.BitAlignment;
                cmbWorkBitAlignment.SelectedIndex = index_11;
                int index_12 = (int)report.ChannelStatistics.CharAlignment;
                cmbWorkWordAlignment.SelectedIndex = index_12;
                // The statistics width editor is shown only when the statistics sit to the left or
                // right of the table.
                if (ReportUnit.ChannelStatisticsLocation == EnmStatisticsLocation.Right || ReportUnit.ChannelStatisticsLocation == EnmStatisticsLocation.Left)
                {
                    nudWorkRowWidth.Visible = true;
                }
            }
            else
            {
                // The unit-level fallback uses different offsets from the per-channel values.
                // WorkUseQuerySearch and WorkWordAlignment are shifted by 1, but WorkBitAlignment
                // is not. GetAppearancePage applies the inverse shifts.
                cmbStatisticsWay.SelectedIndex = (int)ReportUnit.WorkUseQuerySearch - 1;
                int index_11 = (int)ReportUnit.WorkBitAlignment;
                cmbWorkBitAlignment.SelectedIndex = index_11;
                int index_12 = (int)ReportUnit.WorkWordAlignment - 1;
                cmbWorkWordAlignment.SelectedIndex = index_12;
                nudWorkRowWidth.Value = ReportUnit.IndicatorWidth;
                if (ReportUnit.ChannelStatisticsLocation == EnmStatisticsLocation.Right || ReportUnit.ChannelStatisticsLocation == EnmStatisticsLocation.Left)
                {
                    nudWorkRowWidth.Visible = true;
                }
            }


        }
        /// <summary>
        /// Records which StringStyle instances already have the InitMuti StyleUpdated handler
        /// attached, so each style is hooked once per form even when InitMuti runs many times.
        /// </summary>
        private readonly HashSet<StringStyle> mutiHookedStyles = new HashSet<StringStyle>();

        /// <summary>
        /// Builds a MutiTitleStyle preview from a StringStyle and places it as item 0 of the
        /// matching combo: the element title combo for MutiElementTitleStyle, and the per-column
        /// title combo for any other style. Each later StyleUpdated on the style repeats this
        /// rebuild.
        /// </summary>
        void InitMuti(StringStyle css)
        {
            string name = "";
            if (css == ReportUnit.MutiElementTitleStyle)
            {
                name = ProjectLanguageHelper.GetLanguage("Element_Title");
            }
            else
            {
                name = ProjectLanguageHelper.GetLanguage("Channel_Title");
            }
            // HashSet.Add returns false for a style already present, so a style gets a second
            // handler only after a new form instance creates a new set.
            if (mutiHookedStyles.Add(css))
                css.StyleUpdated += x => { InitMuti(css); };

            // Turns off the style's own view update before its values are read into the preview
            // object.
            css.UpdateStyleView = false;
            MutiTitleStyle muti = new MutiTitleStyle();
            muti.Name = name;
            muti.Title = UnitHelper.ChangeUnitTile(css.FontStyle.Name.Value);
            muti.Size = (int)css.FontStyle.Size.Value;
            muti.Bold = css.FontStyle.Bold.Value;
            muti.Italic = css.FontStyle.Italic.Value;
            muti.Underline = css.FontStyle.Underline.Value;
            muti.Color = css.ForeColor;
            muti.CopyarkColor = css.BackColor;
            // Replacing Items[0] and reselecting it makes the combo show the rebuilt preview at
            // once.
            if (css == ReportUnit.MutiElementTitleStyle)
            {
                cmbMutiElementTitle.Items[0] = muti;
                cmbMutiElementTitle.SelectedIndex = 0;
            }
            else
            {
                cmbMutiPerColTitle.Items[0] = muti;
                cmbMutiPerColTitle.SelectedIndex = 0;

            }

        }
        #endregion

        #region SetSearchPage
        /// <summary>
        /// Loads the search page from SearchUnitData. The date check box reflects the list flag
        /// when IndexSearchDateType is 0 and the range flag otherwise. Later assignments overwrite
        /// values already set by RegisterEvent.
        /// </summary>
        void SetSearchPage()
        {
            if (ReportUnit.SearchUnitData.IndexSearchDateType == 0)
            {
                chkSearchDateReg.Checked = ReportUnit.SearchUnitData.IsIndexDateList;
            }
            else
            {
                chkSearchDateReg.Checked = ReportUnit.SearchUnitData.IsIndexDateRang;
            }
            txtSearchDateDiscribe.Text = ReportUnit.SearchUnitData.IndexSelDateStr;
            chkSearchPeriodReg.Checked = ReportUnit.SearchUnitData.IndexIsSelectedPeriod;
            cmbSearchPeroid.SelectedIndex = ReportUnit.SearchUnitData.IndexPeriodType == 2 ? 1 : 0;

            txtSearchPeriodDescribe.Text = ReportUnit.SearchUnitData.IndexPeriodStr;
            txtSearchIntervalTime.Value = ReportUnit.SearchUnitData.IntervalTime;
            cbSearchType.SelectedIndex = SelectSearchMode();//因为控件的类型发生了改变

            nudQueryBySampleNum.Value = ReportUnit.SearchUnitData.IndexQuerySampleNum;
            txtQueryByPeriod.Value = ReportUnit.SearchUnitData.IndexQueryPeriodNum;

            nudReferTimeInterval.Value = ReportUnit.SearchUnitData.QueryInterval;
        }

        /// <summary>
        /// Turns the stored search mode and interval into a combo index. Mode 0 with interval -1
        /// gives 0, and mode 0 with any other interval gives 1. Mode 1 gives 2 and mode 2 gives 3.
        /// Any other mode gives 4.
        /// </summary>
        private int SelectSearchMode()
        {
            if (ReportUnit.SearchUnitData.IndexSearchMode == 0 && ReportUnit.SearchUnitData.QueryInterval == -1)
            {
                return 0;
            }
            else if (ReportUnit.SearchUnitData.IndexSearchMode == 0 && ReportUnit.SearchUnitData.QueryInterval != -1)
            {
                return 1;
            }
            else if (ReportUnit.SearchUnitData.IndexSearchMode == 1)
            {
                return 2;
            }
            else if (ReportUnit.SearchUnitData.IndexSearchMode == 2)
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }
        #endregion

        #region SetDataVarId

        /// <summary>
        /// Copies the IDs held in SampleStartId and SampleFinishId into their *IdRef counterparts.
        /// Both properties must be non-null here.
        /// </summary>
        private void SetDataVarId()
        {
            ReportUnit.SampleStartIdRef.IDValue = ReportUnit.SampleStartId.GetID();
            ReportUnit.SampleFinishIdRef.IDValue = ReportUnit.SampleFinishId.GetID();
        }

        #endregion
        #endregion
        #endregion

        #region 获取值

        /// <summary>
        /// Writes every page back into ReportUnit, reversing the Set* order. GetPosPageInfo also
        /// pushes the position values through SetPowerEditWH.
        /// </summary>
        private void GetPageCtrlValue()
        {
            GetBaseProperty();
            GetViewPage();
            GetAppearancePage();
            GetSearchPage();
            GetPosPageInfo();
            GetSecurityPageInfo();
        }

        #region GetBaseProperty
        /// <summary>
        /// Decodes the base page into ReportUnit, using the same encodings SetBaseProperty reads,
        /// and rewrites the calendar configuration according to whether rows are chosen by a
        /// control.
        /// </summary>
        private void GetBaseProperty()
        {

            if (cmbScrollBarPosition.SelectedIndex == 1)
                ReportUnit.IsHaveScrollBar = true;
            else
                ReportUnit.IsHaveScrollBar = false;
            if (rdoMuchRectangle.Checked)
            {
                ReportUnit.ReportType = (int)ReportTypeLst.ReportType;
            }
            else
            {
                ReportUnit.ReportType = (int)ReportTypeLst.NotRecField;
            }
            if (rdoRegCtrl.Checked)
            {
                ReportUnit.DynamicRegionType = (int)ReportTypeLst.DynamicRegionType;
            }
            else
            {
                // The non-control dynamic region is written as the literal 1, while the control
                // case uses the ReportTypeLst value.
                ReportUnit.DynamicRegionType = 1;
            }
            // If no alarm level radio is checked, AlarmReportLevel keeps its previous value. The
            // same holds for AlarmReportType below when neither color radio is checked.
            if (rdoAlarmViewHigh.Checked)
            {
                ReportUnit.AlarmReportLevel = ReportView.AlarmReport.AlarmRepHi;
            }
            else if (rdoAlarmViewRecord.Checked)
            {
                ReportUnit.AlarmReportLevel = ReportView.AlarmReport.AlarmRepRecord;
            }
            else if (rdoAlarmViewAccident.Checked)
            {
                ReportUnit.AlarmReportLevel = ReportView.AlarmReport.AlarmRepLog;
            }
            else if (rdoAlarmViewLightEvent.Checked)
            {
                ReportUnit.AlarmReportLevel = ReportView.AlarmReport.AlarmRepLight;
            }
            if (rdoAlarmViewMuchColor.Checked)
            {
                ReportUnit.AlarmReportType = (int)ReportTypeLst.ReportType;
            }
            else if (rdoAlarmViewNoColor.Checked)
            {
                ReportUnit.AlarmReportType = (int)ReportTypeLst.NotRecField;
            }

            ReportUnit.AlarmViewIsShowLimit = chkAlarmViewIsShowLimit.Checked;
            ReportUnit.AlarmViewIsAllDesc = chkAlarmViewIsAllDesc.Checked;
            ReportUnit.IsSelectSample = chkSelByControl.Checked;
            ReportUnit.SampleBGColor = toolBarSampleBGColor.BackGroundColor;
            ReportUnit.SampleFontColor = toolBarSampleFont.ForeColor;
            // Null or ID-less row and column references are replaced with new StrVarIdRef
            // instances before being dereferenced. The text and value below are written only when
            // the row reference then carries an ID.
            if (chkSelByControl.Checked == true)
            {
                if (ReportUnit.CalenderRow == null || ReportUnit.CalenderRow.IsIDEmpty)
                {
                    ReportUnit.CalenderRow = new StrVarIdRef();
                }
                if (ReportUnit.CalenderCol == null || ReportUnit.CalenderCol.IsIDEmpty)
                {
                    ReportUnit.CalenderCol = new StrVarIdRef();
                }
                if (!ReportUnit.CalenderRow.IsIDEmpty)
                {
                    // The row reference ID is rebuilt as "&&&" followed by the description text
                    // from txtRowNo.
                    ReportUnit.CalenderRow.IDValue = "&&&" + txtRowNo.Text;
                    // Writes "col,row", the same order SetBaseProperty parses. For example, column
                    // 3 and row 5 store "3,5".
                    ReportUnit.CalenderRow.StringVarInfo.Value = nudCol.Text + "," + nudRow.Text;
                    if (!ReportUnit.CalenderCol.IsIDEmpty)
                    {
                        ReportUnit.CalenderCol.IDValue = "&&&" + txtColNo.Text;
                    }
                }
            }
            else
            {
                // Guarantees at least one CalenderInfo, so that the fixed row width is stored even
                // for a unit that had none.
                if (ReportUnit.CalenderInfos.Count == 0)
                {
                    ReportUnit.CalenderInfos.Add(new CalenderInfo());
                }
                foreach (CalenderInfo calInfo in ReportUnit.CalenderInfos)
                {
                    // Every entry gets the same layout: display position 0,0, the editor's row
                    // width, and fixed row and table heights of 21.
                    calInfo.DisplayRow = 0;
                    calInfo.DisplayCol = 0;
                    calInfo.RowWidth = (int)nudRowWidth.Value;
                    calInfo.RowHeight = 21;
                    calInfo.TableHeight = 21;
                }
            }

            ReportUnit.EnableInputReportFormat = chkEnableInputReportFormat.Checked;

        }
        #endregion

        #region getViewPage
        /// <summary>
        /// Copies the view page into ReportUnit. It reverses the button size encoding and stores
        /// the background colors only when background color is enabled.
        /// </summary>
        private void GetViewPage()
        {

            ReportUnit.ShowSamplePeriodNum = chkShowSamplePeriodNum.Checked;
            ReportUnit.IsViewUnitName = chkViewUnit.Checked;
            ReportUnit.IsEnableBackColor = chkEnableBackColor.Checked;
            ReportUnit.IsValueTimeTitle = chkShowStartEndTimeTitle.Checked;
            ReportUnit.IsSampleChannel = chkShowStartEndSampleChan.Checked;
            ReportUnit.IsShowChanelPrefixName = chkIsShowChanelPrefixName.Checked;

            ReportUnit.ViewUseSearch = chkViewSearch.Checked;


            ReportUnit.TitleLines = cmbSimpleGroup.SelectedIndex;
            ReportUnit.SerialNumberRow = cmbSimpleNo.SelectedIndex;
            ReportUnit.MutiChanelTitleRow = cmbMutiPerColTitle.SelectedIndex;
            ReportUnit.MutiElementTitleRow = cmbMutiElementTitle.SelectedIndex;

            ReportUnit.ViewRefresh = chkViewFresh.Checked;
            ReportUnit.ViewSample = ChkViewInterval.Checked;

            ReportUnit.BtnHPos = (int)txtBtnHPos.Value;
            ReportUnit.BtnWPos = (int)txtBtnWPos.Value;
            // Inverse of SetViewPage. An editor value of 10 stores a height of 2*10+4 = 24 and a
            // width of 2*10+3 = 23.
            ReportUnit.BtnHeight = 2 * (int)txtBtnHEign.Value + 4;
            ReportUnit.WidthBtn = 2 * (int)txtBtnWidth.Value + 3;
            ReportUnit.ViewIsCenter = chkViewCenter.Checked;
            // Reads the IsEnableBackColor just assigned above from the check box. With background
            // color off, the stored type and colors stay unchanged.
            if (ReportUnit.IsEnableBackColor)
            {
                ReportUnit.BackColorType = BackColorType.SelectedIndex;
                ReportUnit.BackStartColor = ColorstartPanel.BackColor;
                ReportUnit.BackEndColor = ColorendPanel.BackColor;

            }

            ReportUnit.IsViewEachChanOnlyTitle = ChkViewPerChannel.Checked;


            ReportUnit.EnableAutoMinimzeTask = chkEnableAutoMinimizeTask.Checked;
            ReportUnit.AutoMinimizeTime = (int)txtAutoMinimizeSecond.Value;
            ReportUnit.ViewEachChannelSetted = chkEachHpos.Checked;
            ReportUnit.EachChannelChouZhu = (int)txtEachHpos.Value;
            // The combo index is cast straight to EnmStatisticsLocation, so the combo's item order
            // has to match the enum's value order.
            ReportUnit.ChannelStatisticsLocation = (EnmStatisticsLocation)cmbIndicator.SelectedIndex;
            ReportUnit.EnableRecolorForValidSample = chkAllSampleColor.Checked;
            ReportUnit.IsReportViewBorderShow = chkBorderShow.Checked;

            //修改为：输出报警编辑栏报表配置信息
            ReportUnit.ColorAlarmInfo.IsUseColorAlarm = this.chkIsUseColorAlarm.Checked;
            ReportUnit.FlickerAlarmInfo.IsUseFlickerAlarm = this.chkIsUseFlickerAlarm.Checked;
            ReportUnit.EnableDefaultSel = this.chkEnableDefaultSel.Checked;
            ReportUnit.EnableDefaultSelRow = this.ChkEnableDefaultSelRow.Checked;
            ReportUnit.RowFraming = (int)numrowframe.Value;
        }
        #endregion

        #region getAppercent
        /// <summary>
        /// Writes the report type, the color property reference, the three appearance colors and
        /// the statistics settings. The statistics settings are stored both on the selected
        /// channel, if any, and on the unit-level fallback fields.
        /// </summary>
        private void GetAppearancePage()
        {
            ReportUnit.ReportViewType = CmbReportType.SelectedIndex;
            // The new ID for PropColorStrVarId comes from TagModifiedInfo.GetPostID. In variable
            // mode the expression is the text box content. In property mode it is a script
            // expression.
            TagModifiedInfo info = new TagModifiedInfo(ReportUnit.PropColorStrVarId);
            if (AppearanceRdoColorPropVar.Checked)
            {
                info.ModifyExpression = AppearanceTxBxTableBackVar.Text;
                info.ModifyMode = TagModifiedMode.Expression;
            }
            else
            {
                if (AppearancePeroperty.SelectedItem is AppearanceRemark)
                    info.ModifyExpression = "@" + ReportUnit.Name + "$" + (AppearancePeroperty.SelectedItem as AppearanceRemark).Remark + "$" + AppearanceTxBxTableBackVar.Text;
                info.ModifyMode = TagModifiedMode.Script;
            }
            ReportUnit.PropColorStrVarId.IDValue = info.GetPostID();

            ReportUnit.Appearance.BackColor = pnlReportBgColor.BackColor;
            ReportUnit.Appearance.AlternatingBackColor = pnlReportTableBgColor.BackColor;
            ReportUnit.Appearance.GridLineColor = pnlReportTableForeColor.BackColor;

            // Only the channel currently selected in the statistics combo gets the edited values.
            // Other channels keep theirs.
            ReportChannel info1 = cmbChannelStatis.SelectedItem as ReportChannel;
            if (info1 != null)
            {
                info1.ChannelStatInterval = (int)uNumericEditJiange.Value;
                info1.ChannelStatWidth = (int)nudWorkRowWidth.Value;
                info1.ChannelStatistics.Way = cmbStatisticsWay.SelectedIndex + 1;
                info1.ChannelStatistics.BitAlignment = cmbWorkBitAlignment.SelectedIndex;
                info1.ChannelStatistics.CharAlignment = cmbWorkWordAlignment.SelectedIndex;
            }

            // The unit-level fields are written even when a channel is selected, with the same
            // offsets that SetAppearancePage removes.
            ReportUnit.WorkUseQuerySearch = cmbStatisticsWay.SelectedIndex + 1;
            ReportUnit.WorkBitAlignment = cmbWorkBitAlignment.SelectedIndex;
            ReportUnit.WorkWordAlignment = cmbWorkWordAlignment.SelectedIndex + 1;
            ReportUnit.IndicatorWidth = (int)nudWorkRowWidth.Value;
        }
        #endregion

        #region SetSearchPage
        /// <summary>
        /// Turns on exactly the query objects that match the search check boxes and writes the
        /// flags, mode, interval and descriptions to SearchUnitData. A query's value is reset to an
        /// empty StrValueIdRef when its description text is empty. Otherwise its ID is rebuilt from
        /// the text.
        /// </summary>
        private void GetSearchPage()
        {
            List<BaseQueryRelate> queryRelateLst = ReportUnit.SearchUnitData.QueryRelateLst;
            // With date search on, each date range query is first disabled, then combo index 0
            // enables the date list query and any other index enables the date range query. The
            // query that does not match is left disabled.
            if (chkSearchDateReg.Checked)
            {
                foreach (BaseQueryRelate baseQuery in queryRelateLst)
                {
                    if (baseQuery is DateRangeVarQuery)
                    {
                        (baseQuery as DateRangeVarQuery).Enable = false;
                    }

                    if (cbSearchType.SelectedIndex == 0)
                    {
                        if (baseQuery is DateListVarQuery)
                        {
                            (baseQuery as DateListVarQuery).Enable = true;

                            // An empty description gives a new StrValueIdRef. Otherwise the
                            // existing reference is Reset and its ID is set to "&&&" plus the
                            // description.
                            if (txtSearchDateDiscribe.Text == null || txtSearchDateDiscribe.Text == "")
                            {
                                (baseQuery as DateListVarQuery).StringVarValue = new StrValueIdRef();
                            }
                            else
                            {
                                (baseQuery as DateListVarQuery).StringVarValue.Reset();
                                (baseQuery as DateListVarQuery).StringVarValue.IDValue = "&&&" + txtSearchDateDiscribe.Text;
                            }
                        }
                        else if (baseQuery is DateRangeVarQuery)
                        {
                            (baseQuery as DateRangeVarQuery).Enable = false;
                        }
                    }
                    else
                    {
                        if (baseQuery is DateRangeVarQuery)
                        {
                            (baseQuery as DateRangeVarQuery).Enable = true;

                            if (txtSearchDateDiscribe.Text == null || txtSearchDateDiscribe.Text == "")
                            {
                                (baseQuery as DateRangeVarQuery).StringVarValue = new StrValueIdRef();
                            }
                            else
                            {
                                (baseQuery as DateRangeVarQuery).StringVarValue.Reset();
                                (baseQuery as DateRangeVarQuery).StringVarValue.IDValue = "&&&" + txtSearchDateDiscribe.Text;
                            }

                        }
                        else if (baseQuery is DateListVarQuery)
                        {
                            (baseQuery as DateListVarQuery).Enable = false;
                        }
                    }

                }
            }
            else
            {
                // Date search off disables both date query kinds.
                foreach (BaseQueryRelate baseQuery in queryRelateLst)
                {
                    if (baseQuery is DateRangeVarQuery)
                    {
                        (baseQuery as DateRangeVarQuery).Enable = false;
                    }
                    else
                    {
                        if (baseQuery is DateListVarQuery)
                        {
                            (baseQuery as DateListVarQuery).Enable = false;
                        }
                    }
                }
            }

            // With period search on, only PeriodListVarQuery entries are enabled and rewritten.
            // Every PeriodRangeVarQuery is disabled whether or not the box is checked.
            if (chkSearchPeriodReg.Checked)
            {
                foreach (BaseQueryRelate baseQuery in queryRelateLst)
                {
                    if (baseQuery is PeriodListVarQuery)
                    {
                        (baseQuery as PeriodListVarQuery).Enable = true;
                        if (txtSearchPeriodDescribe.Text == null || txtSearchPeriodDescribe.Text == "")
                        {
                            (baseQuery as PeriodListVarQuery).StringVarValue = new StrValueIdRef();
                        }
                        else
                        {
                            (baseQuery as PeriodListVarQuery).StringVarValue.Reset();
                            (baseQuery as PeriodListVarQuery).StringVarValue.IDValue = "&&&" + txtSearchPeriodDescribe.Text;
                        }
                    }
                    else
                    {
                        if (baseQuery is PeriodRangeVarQuery)
                        {
                            (baseQuery as PeriodRangeVarQuery).Enable = false;
                        }
                    }
                }
            }
            else
            {
                foreach (BaseQueryRelate baseQuery in queryRelateLst)
                {
                    if (baseQuery is PeriodListVarQuery)
                    {
                        (baseQuery as PeriodListVarQuery).Enable = false;
                    }
                    else
                    {
                        if (baseQuery is PeriodRangeVarQuery)
                        {
                            (baseQuery as PeriodRangeVarQuery).Enable = false;
                        }
                    }
                }
            }
            ReportUnit.SearchUnitData.IndexIsSelectedPeriod = chkSearchPeriodReg.Checked;
            // The list and range flags are mutually exclusive. List means date search is on with
            // combo index 0, and range means date search is on with any other index.
            ReportUnit.SearchUnitData.IsIndexDateList = chkSearchDateReg.Checked && cbSearchType.SelectedIndex == 0;
            ReportUnit.SearchUnitData.IsIndexDateRang = chkSearchDateReg.Checked && cbSearchType.SelectedIndex != 0;
            // Period combo index 1 stores the Numeric option, and every other index stores
            // DigitalCollection.
            ReportUnit.SearchUnitData.IndexPeriodType = cmbSearchPeroid.SelectedIndex == 1 ? (int)BaseQuery.EnmPeriodOption.Numeric : (int)BaseQuery.EnmPeriodOption.DigitalCollection;
            ReportUnit.SearchUnitData.IntervalTime = Convert.ToInt32(txtSearchIntervalTime.Value);
            // Combo index 2 stores mode 1, indices 3 and 4 store mode 2, and indices 0 and 1 store
            // mode 0. The interval is kept only for index 1; every other index stores -1.
            ReportUnit.SearchUnitData.IndexSearchMode = cbSearchType.SelectedIndex == 2 ? 1 : ((cbSearchType.SelectedIndex == 3 || cbSearchType.SelectedIndex == 4) ? 2 : 0);
            ReportUnit.SearchUnitData.QueryInterval = cbSearchType.SelectedIndex == 1 ? (int)nudReferTimeInterval.Value : -1;
            // The description texts are saved verbatim. This includes the placeholder text that
            // chkSearchPeriodReg_CheckChnanged writes when period search is off.
            ReportUnit.SearchUnitData.IndexSelDateStr = txtSearchDateDiscribe.Text;
            ReportUnit.SearchUnitData.IndexPeriodStr = txtSearchPeriodDescribe.Text;
            ReportUnit.SearchUnitData.IndexQuerySampleNum = (int)nudQueryBySampleNum.Value;
            ReportUnit.SearchUnitData.IndexQueryPeriodNum = Convert.ToInt32(txtQueryByPeriod.Value);

        }
        #endregion

        #region getPosPageInfo
        /// <summary>
        /// Copies the power position into Width, Height, Left and Top, then lets the position
        /// object recompute its edit size when the chain of objects exists.
        /// </summary>
        private void GetPosPageInfo()
        {
            SetPosRelateProperty();
            if (ReportUnit != null && ReportUnit.PowerEditData != null && ReportUnit.PowerEditData.PowerPosition != null)
            {
                ReportUnit.PowerEditData.PowerPosition.SetPowerEditWH();
            }

        }

        /// <summary>
        /// Reads PowerEditData.PowerPosition without null checks, so the unit must have both
        /// objects whenever this method runs.
        /// </summary>
        private void SetPosRelateProperty()
        {
            ReportUnit.Width = ReportUnit.PowerEditData.PowerPosition.PowerControlWidth.Value;
            ReportUnit.Height = ReportUnit.PowerEditData.PowerPosition.PowerControlHeight.Value;
            ReportUnit.Left = ReportUnit.PowerEditData.PowerPosition.PowerLeftValue.Value;
            ReportUnit.Top = ReportUnit.PowerEditData.PowerPosition.PowerTopValue.Value;
        }
        #endregion 

        #region getSecurityPageInfo
        private void GetSecurityPageInfo()
        {
        }


        //注册checkbox change事件
        private void RegisterCkbEvent()
        {
            // Attaches the check box handlers. The sample and time view check boxes share
            // chkBaseViewPro_CheckedChanged. Calling this method twice would attach every handler
            // twice.
            chkViewUnit.CheckedChanged += new EventHandler(chkViewUnit_CheckedChanged);

            chkSearchPeriodReg.CheckedChanged += new EventHandler(chkSearchPeriodReg_CheckChnanged);

            chkViewSearch.CheckedChanged += new EventHandler(ViewUseSearch_Checked);
            chkLead.CheckedChanged += new EventHandler(chkLead_Checked);
            chkViewSerialNo.CheckedChanged += new EventHandler(chkViewSerialNo_Checked);
            chkViewDate.CheckedChanged += new EventHandler(chkViewDate_Checked);
            chkViewTime.CheckedChanged += new EventHandler(chkViewTime_Checked);
            chkUseMultiLan.CheckedChanged += new EventHandler(chkUseMultiLan_Checked);
            ChkViewPerColTitle.CheckedChanged += new EventHandler(ChkViewPerColTitle_CheckedChanged);
            chkAutoRowColWidt.CheckedChanged += new EventHandler(chkAutoRowColWidt_Checked);
            chkEnableBackColor.CheckedChanged += new EventHandler(chkEnableBackColor_CheckedChanged);
            BackColorType.SelectedIndexChanged += new EventHandler(BackColorType_SelectedIndexChanged);
            this.chkSampleViewPro.CheckedChanged += new EventHandler(chkBaseViewPro_CheckedChanged);
            this.chkTimeViewPro.CheckedChanged += new EventHandler(chkBaseViewPro_CheckedChanged);
            this.chkCalendarViewPro.CheckedChanged += new EventHandler(ChkCalendarViewPro_CheckedChanged);
            this.chkRelatedViewPro.CheckedChanged += new EventHandler(chkRelatedViewPro_CheckedChanged);
        }

        /// <summary>
        /// Choosing a control-driven region forces the no-color alarm style, disables the
        /// multi-color option and writes AlarmReportType 1 straight to ReportUnit. Clearing it
        /// re-enables multi-color and writes 0, before any Get* call.
        /// </summary>
        void rdoRegCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoRegCtrl.Checked)
            {
                if (rdoAlarmViewMuchColor.Checked)
                {
                    rdoAlarmViewMuchColor.Checked = false;
                    rdoAlarmViewNoColor.Checked = true;

                }
                rdoAlarmViewMuchColor.Enabled = false;
                ReportUnit.AlarmReportType = 1;
            }
            else
            {
                rdoAlarmViewMuchColor.Enabled = true;
                ReportUnit.AlarmReportType = 0;
            }
        }
        private void RegisterRdoEvent()
        {
            // Connects rdoRegCtrl to rdoRegCtrl_CheckedChanged, the handler that also writes
            // AlarmReportType. rdoRegCtrl_Checked is not attached here.
            rdoRegCtrl.CheckedChanged += new EventHandler(rdoRegCtrl_CheckedChanged);
        }
        //注册button click事件
        private void RegisterBtnEvent()
        {
            btnCheakText.Click += new EventHandler(btnCheakText_Click);
            btnDefaultSort.Click += new EventHandler(DefaultSort);
            btnRemoveViewChannl.Click += new EventHandler(btnRemoveViewChannl_Click);
            // The move buttons go through lambdas, so the row move methods always act on
            // TableTitleLst.
            btnrowDownMove.Click += (s, ev) => btnDownMove_Click(TableTitleLst);
            btnrowUpMove.Click += (s, ev) => btnUpMove_Click(TableTitleLst);
            btnSampleBorder.Click += new EventHandler(btnSampleBorder_Click);
            btnTableBackColor.Click += new EventHandler(btnTableBackColor_Click);
            btnTableFrontColor.Click += new EventHandler(btnTableFrontColor_Click);
            btnOpenWindow.Click += new EventHandler(OpenSampleWin_Click);
            this.btnColorAlarm.Click += new EventHandler(btnColorAlarm_Click);
        }
        //注册numeric value变化事件
        private void RegisterNudEvent()
        {
            // Each of these editors, when changed, re-limits the selected channel and refreshes
            // its grid row.
            nudIntegerNum.ValueChanged += new EventHandler(nudIntegerNum_Value);
            nudWordNum.ValueChanged += new EventHandler(nudWordNum_Value);
            nudDecimalNum.ValueChanged += new EventHandler(nudDecimalNum_Value);
        }

        //注册dataGridView事件
        private void RegisterdgvEvent()
        {
            // Connects the channel grid and the table title grid events. The title grid handlers
            // share the counter and IsParsing fields.
            ChannalLstdgv.CellValueChanged += new DataGridViewCellEventHandler(ChannalLstdgv_CellValueChanged);
            ChannalLstdgv.CurrentCellDirtyStateChanged += new EventHandler(ChannalLstdgv_CurrentCellDirtyStateChanged);
            ChannalLstdgv.CellFormatting += new DataGridViewCellFormattingEventHandler(ChannalLstdgv_Format);
            ChannalLstdgv.SelectionChanged += new EventHandler(ChannalLstdgv_SelectionChanged);
            this.TableTitleLst.CellValidating += new DataGridViewCellValidatingEventHandler(TableTitleLst_CellValidating);
            this.TableTitleLst.CellValidated += new DataGridViewCellEventHandler(TableTitleLst_CellValidated);
            this.TableTitleLst.CellValueChanged += new DataGridViewCellEventHandler(TableTitleLst_CellValueChanged);
            this.TableTitleLst.DataError += new DataGridViewDataErrorEventHandler(TableTitleLst_DataError);
            this.TableTitleLst.CellClick += new DataGridViewCellEventHandler(TableTitleLst_CellClick);
            this.TableTitleLst.CellEnter += new DataGridViewCellEventHandler(TableTitleLst_CellEnter);
            this.TableTitleLst.RowHeightChanged += new DataGridViewRowEventHandler(TableTitleLst_RowHeightChanged);
            this.TableTitleLst.ColumnWidthChanged += new DataGridViewColumnEventHandler(TableTitleLst_ColumnWidthChanged);
            this.TableTitleLst.RowPostPaint += new DataGridViewRowPostPaintEventHandler(TableTitleLst_RowPostPaint);
            this.TableTitleLst.Scroll += new ScrollEventHandler(TableTitleLst_Scroll);
            this.TableTitleLst.CellParsing += new DataGridViewCellParsingEventHandler(TableTitleLst_CellParsing);
            this.TableTitleLst.CellFormatting += new DataGridViewCellFormattingEventHandler(TableTitleLst_CellFormatting);
        }

        //注册ComboBox事件
        private void RegisterCmbEvent()
        {
            // Connects the combo box handlers for statistics way, title rows, channel statistics,
            // color, alignment, encoding and the multi-language title previews.
            cmbStatisticsWay.SelectedIndexChanged += cmbStatisticsWay_SelectedIndexChanged;
            cmbSimpleNo.SelectedIndexChanged += new EventHandler(cmbSimpleNo_SelectedIndexChanged);
            cmbSimpleGroup.SelectedValueChanged += new EventHandler(cmbSimpleGroup_SelectedValueChanged);
            cmbChannelStatis.SelectedIndexChanged += new EventHandler(cmbExistChannelStatis_SelectedIndexChanged);
            cmbChannelColor.SelectedColorChanged += new EventHandler(cmbChannelColor_SelectedColorChanged);
            cmbAlignStyle.SelectedValueChanged += new EventHandler(cmbAlignStyle_SelectedValueChanged);
            cmbEncode.SelectValueChanged += new EventHandler(cmbEncode_SelectValueChanged);
            cmbMutiElementTitle.SelectedIndexChanged += new EventHandler(cmbMutiElementTitle_SelectedIndexChanged);
            cmbMutiPerColTitle.SelectedIndexChanged += new EventHandler(cmbMutiPerColTitle_SelectedIndexChanged);
        }

        /// <summary>
        /// 注册周期查询描述的语言标签
        /// </summary>
        void chkSearchPeriodReg_CheckChnanged(object sender, EventArgs e)
        {
            //这里所改变的是语言标签
            if (chkSearchPeriodReg.Checked)
            {
                // Checking period search re-enables the search group, restores the saved period
                // description and reapplies the period enable states.
                grbSearch.Enabled = true;
                txtSearchPeriodDescribe.Text = ReportUnit.SearchUnitData.IndexPeriodStr;
                txtSearchPeriodDescribe.Visible = true;
                txtSearchPeriodDescribe.Enabled = true;
                PeriodSearch_Check(null, null);
            }
            else
            {
                grbSearch.Enabled = false;
                // Unchecking shows the localized placeholder text in the hidden description box.
                // GetSearchPage later saves that text as IndexPeriodStr.
                txtSearchPeriodDescribe.Text = ProjectLanguageHelper.GetLanguage("Although_No_For_Edit"); ;
                txtSearchPeriodDescribe.Visible = false;
                txtSearchPeriodDescribe.Enabled = false;
            }
        }

        /// <summary>
        /// 查看界面页面中的内容
        /// </summary>
        void ViewUseSearch_Checked(object sender, EventArgs e)
        {
            // The search group is enabled exactly when the view search option is checked.
            grbSearch.Enabled = chkViewSearch.Checked;
        }

        /// <summary>
        /// 选择设置元素标题位置
        /// </summary>
        void chkLead_Checked(object sender, EventArgs e)
        {
            // Disabling the element title position combo also resets it to index 0, so a disabled
            // combo never holds a non-default position.
            cmbSimpleGroup.Enabled = chkLead.Checked;

            if (cmbSimpleGroup.Enabled == false)
            {
                cmbSimpleGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选择通道标题序号的位置
        /// </summary>
        void chkViewSerialNo_Checked(object sender, EventArgs e)
        {
            // Same rule as chkLead_Checked, applied to the serial number position combo.
            cmbSimpleNo.Enabled = chkViewSerialNo.Checked;

            if (cmbSimpleNo.Enabled == false)
            {
                cmbSimpleNo.SelectedIndex = 0;
            }
        }

        void chkViewDate_Checked(object sender, EventArgs e)
        {
            // The time check box is enabled only while the date check box is checked.
            chkViewTime.Enabled = chkViewDate.Checked;

        }

        void chkViewTime_Checked(object sender, EventArgs e)
        {
            // Recomputes the same rule from chkViewDate, so toggling the time box leaves its own
            // enabled state matching the date box.
            chkViewTime.Enabled = chkViewDate.Checked;

        }

        void chkUseMultiLan_Checked(object sender, EventArgs e)
        {
            // Switching multi-language clears the text of the element title combo. The selected
            // items are not changed.
            cmbMutiElementTitle.Text = "";
        }

        void ChkViewPerColTitle_CheckedChanged(object sender, EventArgs e)
        {
            cmbMutiPerColTitle.Enabled = ChkViewPerColTitle.Checked;

            if (cmbMutiPerColTitle.Enabled == false)
            {
                cmbMutiPerColTitle.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// With automatic width on, the manual column width editor is disabled and filled with 9
        /// pixels per character plus an allowance chosen by DigitalFormat: 20 for formats 1 and 4,
        /// 18 for formats 2 and 3, and nothing otherwise.
        /// </summary>
        void chkAutoRowColWidt_Checked(object sender, EventArgs e)
        {
            nudTableColWidt.Enabled = !chkAutoRowColWidt.Checked;
            if (chkAutoRowColWidt.Checked == true)
            {
                int realWidth = 0;
                int tmpPerChannelWidth = 90;

                // For example, 8 characters with DigitalFormat 1 give 8*9 + 20 = 92.
                tmpPerChannelWidth = (int)nudWordNum.Value * 9;

                switch (ReportUnit.DigitalFormat)
                {
                    case 1:
                        tmpPerChannelWidth = tmpPerChannelWidth + 20;
                        break;
                    case 2:
                        tmpPerChannelWidth = tmpPerChannelWidth + 18;
                        break;
                    case 3:
                        tmpPerChannelWidth = tmpPerChannelWidth + 18;
                        break;
                    case 4:
                        tmpPerChannelWidth = tmpPerChannelWidth + 20;
                        break;
                }
                // Keeps the width at least 18. Zero characters with DigitalFormat 0 give 0, which
                // is raised to 18.
                if (tmpPerChannelWidth < 18)
                    tmpPerChannelWidth = 18;

                realWidth = tmpPerChannelWidth;

                nudTableColWidt.Value = realWidth;

            }
        }
        #endregion
        #endregion
        #region 查询结果部分

        /// <summary>
        /// 日期查询选择
        /// </summary>
        void DateSearch_Check(object sender, EventArgs e)
        {
            // Turning date search on shows the search type combo at a fixed width and selects the
            // stored IndexSearchDateType. Turning it off hides the combo and disables the
            // description.
            if (chkSearchDateReg.Checked == true)
            {
                cbSearchType.Visible = txtSearchDateDiscribe.Enabled = true;
                cbSearchType.SelectedIndex = ReportUnit.SearchUnitData.IndexSearchDateType;

                cbSearchType.AutoSize = false;
                cbSearchType.Width = 156;
            }
            else
            {
                cbSearchType.Visible = txtSearchDateDiscribe.Enabled = false;
            }

            //按时间区域查询其下对应控件的设置
            nudReferTimeInterval.ReadOnly = true;
            // The interval editor and its labels are visible only for search type index 1, and the
            // editor is read-only in every case. The value shown is SearchUnitData.QueryInterval.
            if (cbSearchType.SelectedIndex == 1)
            {
                lblTimeIntrval.Visible = true;
                nudReferTimeInterval.Value = ReportUnit.SearchUnitData.QueryInterval;
                nudReferTimeInterval.Visible = true;
                lbLlSlsTime.Visible = true;
            }
            else
            {
                lblTimeIntrval.Visible = false;
                nudReferTimeInterval.Visible = false;
                lbLlSlsTime.Visible = false;

            }
        }

        /// <summary>
        /// 周期查询选择
        /// </summary>
        void PeriodSearch_Check(object sender, EventArgs e)
        {
            // A chained assignment: every period search control and the title row options take the
            // checked state of chkSearchPeriodReg.
            txtSearchPeriodDescribe.Enabled = cmbSearchPeroid.Enabled = lbFromPeriod.Enabled = txtFromPeriod.Enabled =
            labMinute_3882.Enabled = lContainPeriod.Enabled = nudPageContain.Enabled = lblPeriodInterval.Enabled =
            nudPeriod.Enabled = chkShowSamplePeriodNum.Enabled = labMinute.Enabled = chkSearchPeriodReg.Checked;
            chkLead.Enabled = chkViewSerialNo.Enabled = chkViewTime.Enabled =
            chkViewDate.Enabled = cmbSimpleNo.Enabled = cmbSimpleGroup.Enabled = chkSearchPeriodReg.Checked;
            // The title labels are enabled only when both position combos are enabled. After the
            // line above, both combos hold the same checked value.
            labSimpleGroup.Enabled = labSimpleNo.Enabled = cmbSimpleNo.Enabled && cmbSimpleGroup.Enabled;
        }

        /// <summary>
        /// 以控件设置控制选择设置前再查询
        /// </summary>
        void rdoRegCtrl_Checked(object sender, EventArgs e)
        {
            // Same effect on the alarm radios as rdoRegCtrl_CheckedChanged, but it does not write
            // AlarmReportType.
            rdoAlarmViewMuchColor.Enabled = !rdoRegCtrl.Checked;

            if (rdoRegCtrl.Checked)
            {
                rdoAlarmViewNoColor.Checked = true;
            }
        }

        /// <summary>
        /// 选择采样背景
        /// </summary>
        void SelectBg(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// 打开选样窗体
        /// </summary>
        void OpenSampleWin_Click(object sender, EventArgs e)
        {
            // Opens the sample picker without blocking, owned by this form's Owner, and passes it
            // the same ReportUnit instance to edit.
            SelectSampleFrm frm = new SelectSampleFrm(ReportUnit);
            frm.Show(Owner);
        }
        #endregion
        #region 界面显示页面
        /// <summary>
        /// 按默认通道排序
        /// </summary>
        void DefaultSort(object sender, EventArgs e)
        {
            // Sorts channels by start address, then by bit number. For example, address 10 bit 3
            // comes before address 10 bit 5, and both come before address 11.
            ReportUnit.ChannelLst.Sort(delegate (ReportChannel x, ReportChannel y)
            {
                if (x.UnitChannel.GetStartAdressInt() > y.UnitChannel.GetStartAdressInt())
                    return 1;
                else if (x.UnitChannel.GetStartAdressInt() < y.UnitChannel.GetStartAdressInt())
                    return -1;
                else if (x.UnitChannel.BitNumber > y.UnitChannel.BitNumber)
                    return 1;
                else if (x.UnitChannel.BitNumber < y.UnitChannel.BitNumber)
                    return -1;
                else
                    return 0;
            });
            // The channel list must be non-empty here. The first channel after sorting drives the
            // integer, decimal and encoding editors.
            SimpleSampleInfo ss = ReportUnit.ChannelLst[0].UnitChannel;
            nudIntegerNum.Value = ss.IntegerBit;
            if (ss.RealNumberType == RealNumberType.Integer || ss.RealNumberType == RealNumberType.CommonDiscrete || ss.RealNumberType == RealNumberType.ExpandIntegerDiscrete || ss.RealNumberType == RealNumberType.Enumeartion)
            {
                // Integer-like types disable the decimal editor and force 0 decimals. Other types
                // take the channel's DecimalLength.
                nudDecimalNum.Enabled = false;
                nudDecimalNum.Value = 0;
            }
            else
            {
                nudDecimalNum.Enabled = true;
                nudDecimalNum.Value = ss.DecimalLength;
            }

            // Info and Decimal select encoding index 2. Integer-like, time, date and week types
            // select index 1. Any other type selects 0.
            if (ss.RealNumberType == RealNumberType.Info || ss.RealNumberType == RealNumberType.Decimal)
                cmbEncode.SelectedIndex = 2;
            else if (ss.RealNumberType == RealNumberType.Integer || ss.RealNumberType == RealNumberType.CommonDiscrete || ss.RealNumberType == RealNumberType.ExpandIntegerDiscrete || ss.RealNumberType == RealNumberType.Enumeartion
                || ss.RealNumberType == RealNumberType.Time || ss.RealNumberType == RealNumberType.Date || ss.RealNumberType == RealNumberType.Week)
                cmbEncode.SelectedIndex = 1;
            else cmbEncode.SelectedIndex = 0;
            // Reselects the row that was current before sorting, by index. After the sort this row
            // may hold a different channel.
            SelectCurRow(ReportUnit.SelectCurRow);
        }

        /// <summary>
        /// Runs only when a channel is selected. It re-limits that channel's digits and then
        /// refreshes its grid row, either by rebuilding the channel list when the grid is unbound
        /// or by swapping the list entry out and back.
        /// </summary>
        void nudIntegerNum_Value(object sender, EventArgs e)
        {
            // A FirstSelectedIndex of -1 means no channel is selected, so editor changes made
            // while loading or with nothing selected do not touch any channel.
            if (ReportUnit.FirstSelectedIndex == -1)
                return;
            int selRowIndex = ReportUnit.FirstSelectedIndex;
            ReportChannel chanelInfo = ReportUnit.ChannelLst[selRowIndex];

            LimitIntegerDecimal(chanelInfo);

            if (ChannalLstdgv.DataSource == null)
            {
                RefreshChannel();
            }
            else
            {
                (ChannalLstdgv.DataSource as List<ReportChannel>)[selRowIndex] = null;//使其刷新
                (ChannalLstdgv.DataSource as List<ReportChannel>)[selRowIndex] = chanelInfo;
            }
            SelectCurRow(selRowIndex);
        }

        /// <summary>
        /// Same flow as nudIntegerNum_Value, triggered by the decimal digit count.
        /// </summary>
        void nudDecimalNum_Value(object sender, EventArgs e)
        {
            if (ReportUnit.FirstSelectedIndex == -1)
                return;
            int selRowIndex = ReportUnit.FirstSelectedIndex;
            ReportChannel chanelInfo = ReportUnit.ChannelLst[selRowIndex];

            LimitIntegerDecimal(chanelInfo);
            if (ChannalLstdgv.DataSource == null)
            {
                RefreshChannel();
            }
            else
            {
                (ChannalLstdgv.DataSource as List<ReportChannel>)[selRowIndex] = null;
                (ChannalLstdgv.DataSource as List<ReportChannel>)[selRowIndex] = chanelInfo;
            }
            SelectCurRow(selRowIndex);
        }

        void nudWordNum_Value(object sender, EventArgs e)
        {
            if (ReportUnit.FirstSelectedIndex == -1)
                return;

            // For encoding index 2, the word length must hold the integer digits, the decimal
            // digits and one more character. With 3 integer and 2 decimal digits the minimum is 6,
            // so entering 4 is raised to 6, and that assignment raises ValueChanged again with a
            // value that passes.
            if (cmbEncode.SelectedIndex == 2 && nudWordNum.Value < ReportUnit.IntegerBitCount + ReportUnit.DecimalBitCount + 1)
            {
                nudWordNum.Value = ReportUnit.IntegerBitCount + ReportUnit.DecimalBitCount + 1;
            }
            int selRowIndex = ReportUnit.FirstSelectedIndex;
            ReportChannel chanelInfo = ReportUnit.ChannelLst[selRowIndex];
            LimitIntegerDecimal(chanelInfo);
            if (ChannalLstdgv.DataSource == null)
            {
                RefreshChannel();
            }
            else
            {
                (ChannalLstdgv.DataSource as List<ReportChannel>)[selRowIndex] = null;
                (ChannalLstdgv.DataSource as List<ReportChannel>)[selRowIndex] = chanelInfo;
            }
            SelectCurRow(selRowIndex);
        }
        #endregion
        #region 通道配置部分
        /// <summary>
        /// Ignores changes before binding and header or row-header cells. Only edits in the
        /// statistics column rebuild the channel statistics combo.
        /// </summary>
        void ChannalLstdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((ChannalLstdgv.DataSource == null) || e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            else if (ChannalLstdgv.Columns[e.ColumnIndex] == this.chanStatsPanel)
            {
                RefreshReportChannel();
            }

        }

        void ChannalLstdgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // When column 7 becomes current at row -1, which in DataGridView is the header row,
            // every row is selected.
            if (ChannalLstdgv.CurrentCellAddress.X == 7 && ChannalLstdgv.CurrentCellAddress.Y == -1)
            {
                ChannalLstdgv.ClearSelection();
                ChannalLstdgv.SelectAll();
            }
            // Commits a dirty statistics cell at once, so CellValueChanged fires and the
            // statistics combo refreshes without the user leaving the cell.
            if (this.ChannalLstdgv.IsCurrentCellDirty && this.ChannalLstdgv.CurrentCell != null &&
                this.ChannalLstdgv.CurrentCell.OwningColumn == chanStatsPanel)
            {
                this.ChannalLstdgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }

        void ChannalLstdgv_Format(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (ChannalLstdgv.Rows.Count <= 0)
                return;
        }

        /// <summary>
        /// Gives the grid focus on selection, then enables removal unless every row is selected.
        /// One selected row loads its channel into the editors. Several selected rows reset the
        /// editors to defaults and disable the title table.
        /// </summary>
        void ChannalLstdgv_SelectionChanged(object sender, EventArgs e)
        {
            if (ChannalLstdgv.Focused == false && ChannalLstdgv.SelectedRows.Count > 0)
                ChannalLstdgv.Focus();
            // With all rows selected the remove button is disabled. With an empty grid, zero
            // equals zero and it is disabled too.
            if (ChannalLstdgv.SelectedRows.Count == ChannalLstdgv.Rows.Count)
            {
                btnRemoveViewChannl.Enabled = false;
            }
            else
            {
                btnRemoveViewChannl.Enabled = true;
            }
            if (ChannalLstdgv.SelectedRows.Count == 1)
            {

                SelectCurRow(ChannalLstdgv.SelectedRows[0].Index);
                // Reads back the SelectCurRow value on the unit. The SelectCurRow method call just
                // above does not assign it.
                ReportUnit.FirstSelectedIndex = ReportUnit.SelectCurRow;

            }
            else if (ChannalLstdgv.SelectedRows.Count > 1)
            {

                toolBarSampleFont.ForeColor = SystemConfig.DefaultFontColor;//默认前景背景显示
                toolBarSampleBGColor.BackGroundColor = SystemConfig.DefaultBackColor;
                simpleSampleEditPro.SelectedObject = null;
                TableTitleLst.Enabled = false;
                // With MulSelChanel above 1, the property grid is disabled, the selection count is
                // stored and the unit's SelectCurRow row is reloaded. Otherwise the first entry of
                // SelectedRows becomes the anchor channel.
                if (ReportUnit.MulSelChanel > 1)
                {
                    simpleSampleEditPro.Enabled = false;
                    ReportUnit.MulSelChanel = ChannalLstdgv.SelectedRows.Count;
                    ReportUnit.FirstSelectedIndex = ReportUnit.SelectCurRow;
                    SelectCurRow(ReportUnit.FirstSelectedIndex);

                }
                else
                {
                    ReportUnit.FirstSelectedIndex = ChannalLstdgv.SelectedRows[0].Index;
                    SelectCurRow(ChannalLstdgv.SelectedRows[0].Index);
                }

            }

        }


        /// <summary>
        /// Loads the channel at selRowIndex into the property grid, the color toolbars, the digit
        /// editors and the encoding combo. The index must be valid for ChannelLst.
        /// </summary>
        void SelectCurRow(int selRowIndex)
        {
            groupBox16.Enabled = true;
            groupBox9.Enabled = true;
            ReportChannel ci = ReportUnit.ChannelLst[selRowIndex];
            // Unless BasicInfoChange is set, UnitChannel is looked up again by SampleName from
            // GetSimpleInfoAsDic before anything is shown.
            if (!ReportUnit.BasicInfoChange)
            {
                ci.UnitChannel = ci.GetSimpleInfoAsDic()[ci.SampleName];
            }
            simpleSampleEditPro.Enabled = true;
            // When the same object is selected again, Refresh is called explicitly so values
            // changed elsewhere are redrawn.
            var sb = simpleSampleEditPro.SelectedObject;
            simpleSampleEditPro.SelectedObject = ci.UnitChannel;
            if (sb == ci.UnitChannel)
            {
                simpleSampleEditPro.Refresh();
            }
            if (ci.UnitChannel != null)
            {
                toolBarSampleFont.ForeColor = ci.UnitChannel.FontColor;
                toolBarSampleBGColor.BackGroundColor = ci.UnitChannel.SampleBGColor;
            }
            grbSampleFontBack.Enabled = true;

            if (ci.UnitChannel != null)
            {
                nudIntegerNum.Value = ci.UnitChannel.IntegerBit;

                // Unlike DefaultSort, this list does not include ExpandIntegerDiscrete, so that
                // type keeps the decimal editor enabled here.
                if (ci.UnitChannel.RealNumberType == RealNumberType.Integer || ci.UnitChannel.RealNumberType == RealNumberType.CommonDiscrete || ci.UnitChannel.RealNumberType == RealNumberType.Enumeartion)
                {
                    nudDecimalNum.Enabled = false;
                    nudDecimalNum.Value = 0;
                }
                else
                {
                    nudDecimalNum.Enabled = true;
                    nudDecimalNum.Value = ci.UnitChannel.DecimalLength;
                }

                // Same encoding mapping as DefaultSort. IsViewEncode is also given the type's enum
                // name to set the dependent controls.
                if (ci.UnitChannel.RealNumberType == RealNumberType.Info || ci.UnitChannel.RealNumberType == RealNumberType.Decimal) //百分比显示其余与浮点相同
                {
                    cmbEncode.SelectedIndex = 2;
                    IsViewEncode(ci.UnitChannel.RealNumberType.ToString());
                }
                else if (ci.UnitChannel.RealNumberType == RealNumberType.Integer || ci.UnitChannel.RealNumberType == RealNumberType.CommonDiscrete || ci.UnitChannel.RealNumberType == RealNumberType.Enumeartion
                                                                                  || ci.UnitChannel.RealNumberType == RealNumberType.Time || ci.UnitChannel.RealNumberType == RealNumberType.Date
                                                                                  || ci.UnitChannel.RealNumberType == RealNumberType.Week)
                {
                    cmbEncode.SelectedIndex = 1;
                    IsViewEncode(ci.UnitChannel.RealNumberType.ToString());
                }
                else { cmbEncode.SelectedIndex = 0; IsViewEncode(ci.UnitChannel.RealNumberType.ToString()); }

            }

        }
        /// <summary>
        /// Takes the enum name as a string. Decimal disables the channel number group. Text shows
        /// the current row control's description prefixed with "@". Any other type clears that
        /// label.
        /// </summary>
        private void IsViewEncode(string dataType)
        {

            if (dataType == "Decimal")
            {
                grpChanelNum.Enabled = false;
            }
            else
            {
                grpChanelNum.Enabled = true;
            }

            if (dataType == "Text")
            {
                if (ReportUnit.CurRowCtrl != null && ReportUnit.CurRowCtrl.IsIDEmpty == false && ReportUnit != null)
                {
                    labRowCtrlName.Text = "@" + ReportUnit.CurRowCtrl.Describe;
                }
            }
            else
            {
                labRowCtrlName.Text = "";
            }
        }

        /// <summary>
        /// Any failure while reading the edited value is caught and discarded. Every path resets
        /// counter to 0, which re-arms the DataError message.
        /// </summary>
        void TableTitleLst_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (TableTitleLst.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(TBTableTitleText))
                {
                    TextBox editBox = (TextBox)e.FormattedValue;
                    string inputvalue = editBox.Text;
                }
            }
            catch
            { }
            finally
            {
                counter = 0;
            }
        }

        /// <summary>
        /// The export cell is made read-only whenever the security cell holds the localized "Send"
        /// text. The grid is then repainted.
        /// </summary>
        void TableTitleLst_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (Convert.ToString(TableTitleLst.Rows[e.RowIndex].Cells["SecurityLimited"].Value) == ProjectLanguageHelper.GetLanguage("Send"))
            {
                TableTitleLst.Rows[e.RowIndex].Cells["AllowExport"].ReadOnly = true;
            }
            else
            {
                TableTitleLst.Rows[e.RowIndex].Cells["AllowExport"].ReadOnly = false;
            }
            TableTitleLst.Invalidate();
        }

        void TableTitleLst_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to column index 5 and applies the same read-only rule as
            // TableTitleLst_CellValidated.
            if (e.ColumnIndex != 5)
            {
                return;
            }

            if (Convert.ToString(TableTitleLst.Rows[e.RowIndex].Cells["SecurityLimited"].Value) == ProjectLanguageHelper.GetLanguage("Send"))
            {
                TableTitleLst.Rows[e.RowIndex].Cells["AllowExport"].ReadOnly = true;
            }
            else
            {
                TableTitleLst.Rows[e.RowIndex].Cells["AllowExport"].ReadOnly = false;
            }
        }

        /// <summary>
        /// Shows the exclamation box for the first 20 consecutive data errors. From the 21st on,
        /// errors are ignored until CellValidating, CellClick or CellEnter resets counter.
        /// </summary>
        void TableTitleLst_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            counter++;
            if (counter > 20)
            {
                return;
            }

            using (new MessageBoxInfo(Hmi.UI.LanguageSet.ResourceCulture))
            {
                this.Activate();
                MessageBox.Show("", "", MessageBoxButtons.OK, UtilityHelper.MessageBoxExclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.ServiceNotification);
            }
        }


        /// <summary>
        /// For TBTableTitleText cells, a click on the security column only repaints. A click on the
        /// export column toggles its text between empty and the localized "Allow_export" label,
        /// then repaints. Exceptions, such as those from header-row indices, are discarded.
        /// </summary>
        void TableTitleLst_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (TableTitleLst.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(TBTableTitleText))
                {
                    TBTableTitleText troggleButton = (TBTableTitleText)TableTitleLst.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (TableTitleLst.Columns[e.ColumnIndex].Name == "SecurityLimited")
                    {
                        TableTitleLst.Invalidate(new Rectangle(0, 0, TableTitleLst.Width, TableTitleLst.Height));
                        return;
                    }

                    if (TableTitleLst.Columns[e.ColumnIndex].Name == "AllowExport")
                    {
                        switch (troggleButton.Text)
                        {
                            case "":
                                troggleButton.Text = ProjectLanguageHelper.GetLanguage("Allow_export");
                                break;
                            default:
                                troggleButton.Text = "";
                                break;
                        }
                        TableTitleLst.Invalidate(new Rectangle(0, 0, TableTitleLst.Width, TableTitleLst.Height));
                        return;
                    }
                }
            }
            catch
            { }
            finally
            {
                counter = 0;
            }

        }

        /// <summary>
        /// Entering any cell resets the data error counter.
        /// </summary>
        void TableTitleLst_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            counter = 0;
        }

        void TableTitleLst_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            TableTitleLst.Invalidate();
        }

        /// <summary>
        /// IsCheckColH is set before column 0 is resized, so the ColumnWidthChanged raised by that
        /// resize returns at the guard instead of recursing.
        /// </summary>
        void TableTitleLst_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (IsCheckColH == true) return;
            if (TableTitleLst.Columns.GetColumnsWidth(DataGridViewElementStates.Selected) < TableTitleLst.Width || true) //暂时不会调整列的大小
            {
                // An untagged column, or one already tagged "AdjustWidth", only clears column 0's
                // tag and stops.
                if (e.Column.Tag == null || Convert.ToString(e.Column.Tag) == "AdjustWidth")
                {
                    TableTitleLst.Columns[0].Tag = null;
                    return;
                }

                // A column resized to zero width only triggers a repaint.
                if (Convert.ToInt32(TableTitleLst.Columns[e.Column.Name].Width) == 0)
                {
                    TableTitleLst.Invalidate(new Rectangle(0, 0, TableTitleLst.Width, TableTitleLst.Height));
                    return;
                }

                TableTitleLst.Columns[e.Column.Name].Tag = "AdjustWidth";
                IsCheckColH = true;
                TableTitleLst.Columns[0].Width = 0;

            }

            TableTitleLst.Invalidate(new Rectangle(0, 0, TableTitleLst.Width, TableTitleLst.Height));
        }


        void TableTitleLst_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }


        void TableTitleLst_Scroll(object sender, ScrollEventArgs e)
        {
        }
        /// <summary>
        /// Sets ParsingApplied so the grid keeps the value decided here. Each write to
        /// CurrentCell.Value is wrapped in IsParsing, so the parsing and formatting events it
        /// raises return at once.
        /// </summary>
        void TableTitleLst_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (IsParsing == true)
                return;

            e.ParsingApplied = true;
            // Titles and widths longer than 5 characters are cut after a warning. For example,
            // "ABCDEFG" becomes "ABCDE".
            if (TableTitleLst.Columns[e.ColumnIndex].Name == "TitleWidth")
            {
                if (Convert.ToString(e.Value).Length > 5)
                {
                    MessageBox.Show(ProjectLanguageHelper.GetLanguage("Too_long_title"), Strings.SystemHint);
                    e.Value = Convert.ToString(e.Value).Substring(0, 5);
                    IsParsing = true;
                    TableTitleLst.CurrentCell.Value = e.Value;
                    IsParsing = false;
                }
            }

            if (TableTitleLst.Columns[e.ColumnIndex].Name == "TableTitleName")
            {
                // A value equal to the cell's NullValue is stored as an empty string.
                if (e.Value == e.InheritedCellStyle.NullValue)
                {
                    e.Value = string.Empty;
                    IsParsing = true;
                    TableTitleLst.CurrentCell.Value = string.Empty;
                    IsParsing = false;
                }
                else if (Convert.ToString(e.Value).Length > 5)
                {
                    MessageBox.Show(ProjectLanguageHelper.GetLanguage("Too_long_title"), Strings.SystemHint);
                    e.Value = Convert.ToString(e.Value).Substring(0, 5);
                    IsParsing = true;
                    TableTitleLst.CurrentCell.Value = e.Value;
                    IsParsing = false;
                }
            }

            // These columns accept digits only. "150" is capped to "99", "42" is kept, and "12a"
            // becomes "0".
            if (TableTitleLst.Columns[e.ColumnIndex].Name == "TextRightDx" ||
            TableTitleLst.Columns[e.ColumnIndex].Name == "TextLengthlimit")
            {
                if (e.Value == e.InheritedCellStyle.NullValue)
                {
                    e.Value = string.Empty;
                    IsParsing = true;
                    TableTitleLst.CurrentCell.Value = string.Empty;
                    IsParsing = false;
                }
                else
                {
                    string tr = Convert.ToString(e.Value);
                    bool flg = true;
                    char c;
                    for (int i = 0; i < tr.Length; i++)
                    {
                        c = Convert.ToChar(tr.Substring(i, 1));
                        if (c < '0' || c > '9')
                        {
                            flg = false;
                            break;
                        }
                    }
                    if (flg == true)
                    {
                        int vl = Convert.ToInt32(tr);
                        if (vl > 99) e.Value = "99";
                        else if (vl < 0) e.Value = "0";
                        IsParsing = true;
                        TableTitleLst.CurrentCell.Value = e.Value;
                        IsParsing = false;
                    }
                    else
                    {
                        e.Value = "0";
                        IsParsing = true;
                        TableTitleLst.CurrentCell.Value = e.Value;
                        IsParsing = false;
                    }
                }
            }



        }
        /// <summary>
        /// For a centered TableTitleName cell whose value equals the NullValue, the column's own
        /// name is shown and written into the current cell, under the IsParsing guard.
        /// </summary>
        void TableTitleLst_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (IsParsing == true)
                return;
            if (TableTitleLst.Columns[e.ColumnIndex].Name != "TableTitleName")
                return;
            if (e.CellStyle.Alignment != DataGridViewContentAlignment.MiddleCenter)
                return;
            if (e.CellStyle.NullValue == e.Value)
            {
                IsParsing = true;
                e.Value = TableTitleLst.Columns[e.ColumnIndex].Name;
                TableTitleLst.CurrentCell.Value = TableTitleLst.Columns[e.ColumnIndex].Name;
                IsParsing = false;
            }
        }

        /// <summary>
        /// Moves the selected title row up one place, for example from index 2 to 1. When
        /// ItemDataSample and AttributeLstDgv have equal counts, the data sample moves with it.
        /// </summary>
        public void btnUpMove_Click(DataGridView dataGridView)
        {
            var ntr = dataGridView.RowCount;
            if (dataGridView.SelectedCells.Count < 1) return;
            int i = dataGridView.SelectedCells[0].RowIndex;
            // The top row cannot move up, and a row beyond the data sample list is ignored.
            if (i == 0) return;
            if (i > ItemDataSample.Count - 1) return;

            if (ItemDataSample.Count == ReportUnit.AttributeLstDgv.Count)
            {
                DataSample newds = ItemDataSample[i];
                ItemDataSample.RemoveAt(i);
                ItemDataSample.Insert(i - 1, newds);
                if (SampleView != null)
                {
                    if (ReportUnit != null && ReportUnit.AttributeLstDgv != null)
                    {
                        // When AttributeLstDgv's count equals SearchType, its last entry moves one
                        // position earlier. With 4 entries, index 3 moves to index 2.
                        if (ReportUnit.AttributeLstDgv.Count == SearchType)
                        {
                            LstTableAttribute newlist = ReportUnit.AttributeLstDgv[SearchType - 1];
                            ReportUnit.AttributeLstDgv.RemoveAt(SearchType - 1);
                            ReportUnit.AttributeLstDgv.Insert(SearchType - 2, newlist);
                        }
                    }
                }
            }

            // The title row itself is moved in ItemsTableTitle whether or not the data sample
            // lists were adjusted.
            var newr = ItemsTableTitle[i];
            ItemsTableTitle.RemoveAt(i);
            ItemsTableTitle.Insert(i - 1, newr);
        }

        /// <summary>
        /// Moves the selected title row down one place, with the same count checks and
        /// AttributeLstDgv adjustment as btnUpMove_Click.
        /// </summary>
        public void btnDownMove_Click(DataGridView dataGridView)
        {
            var ntr = dataGridView.RowCount;
            if (dataGridView.SelectedCells.Count < 1) return;
            int i = dataGridView.SelectedCells[0].RowIndex;
            // The last row cannot move down, and when SampleView exists the row must lie within
            // its list.
            if (i == ntr - 1) return;
            if (SampleView != null && i > SampleView.List.Count - 1) return;

            if (ItemDataSample.Count == ReportUnit.AttributeLstDgv.Count)
            {
                DataSample newds = ItemDataSample[i];
                ItemDataSample.RemoveAt(i);
                ItemDataSample.Insert(i + 1, newds);
                if (SampleView != null)
                {
                    if (ReportUnit != null && ReportUnit.AttributeLstDgv != null)
                    {
                        if (ReportUnit.AttributeLstDgv.Count == SearchType)
                        {
                            LstTableAttribute newlist = ReportUnit.AttributeLstDgv[SearchType - 1];
                            ReportUnit.AttributeLstDgv.RemoveAt(SearchType - 1);
                            ReportUnit.AttributeLstDgv.Insert(SearchType - 2, newlist);
                        }
                    }
                }
            }

            var newr = ItemsTableTitle[i];
            ItemsTableTitle.RemoveAt(i);
            ItemsTableTitle.Insert(i + 1, newr);
        }

        /// <summary>
        /// Assigns the row control and resets the column control to an empty reference, so the two
        /// do not keep a mismatched pair.
        /// </summary>
        public void SetCtrl(ReportControl ctrl)
        {
            ReportUnit.CurRowCtrl = ctrl;
            ReportUnit.CurColCtrl = new StrVarIdRef();
        }
        /// <summary>
        /// 解决窗体显示 也会导致父窗体显示的问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_NOACTIVATE = 0x8000000;

                CreateParams cp = base.CreateParams;

                // Assigns the extended style outright, so the window has this no-activate style in
                // place of whatever extended styles the base class produced.
                cp.ExStyle = WS_EX_NOACTIVATE;
                return cp;
            }
        }
        #endregion
        #region 移除通道配置重复项

        /// <summary>
        /// Removes later duplicates and keeps each first occurrence, comparing with Equals. For
        /// example, [A, B, A] becomes [A, B]. Walking backwards keeps the indices still to be
        /// visited valid after each RemoveAt.
        /// </summary>
        void SameRemoveTableAttributes(List<TableAttribute> tableAttributes)
        {
            for (int i = tableAttributes.Count - 1; i >= 0; i--)
            {
                TableAttribute temp1 = tableAttributes[i];
                for (int j = i - 1; j >= 0; j--)
                {
                    if (tableAttributes[j].Equals(temp1))
                    {
                        tableAttributes.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        #endregion

        #region 移除移除的通道
        /// <summary>
        /// Drops every entry whose UnitChannelId is not found in ReportUnit.ChannelLst, walking
        /// backwards so that removals do not shift entries not yet checked.
        /// </summary>
        void SameRemoveReportChannel(List<ReportChannel> reportChannelLst)
        {
            for (int i = reportChannelLst.Count - 1; i >= 0; i--)
            {
                Boolean flag = false;
                ReportChannel reportChannel = reportChannelLst[i];
                foreach (ReportChannel tmp in ReportUnit.ChannelLst)
                {
                    if (reportChannel.UnitChannelId == tmp.UnitChannelId)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    reportChannelLst.Remove(reportChannel);
                }
            }
        }
        #endregion
    }
}
