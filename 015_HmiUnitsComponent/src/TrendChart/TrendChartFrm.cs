/*
 * A WinForms property editor for a trend chart unit. The constructor builds the controls and
 * shifts a few of them to suit the current UI language. The Load handler then runs a fixed
 * sequence: it subscribes control events, fills combo sources, copies unit values into the
 * controls, resolves bound variables, makes sure date and time view rows exist, sets check and
 * radio states, and wires per-channel style editing. SetProperty goes the other way, reading the
 * controls back into the same trendChartUnit instance. That instance is the shared state every
 * step reads from or writes to.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Project.Var;

namespace Hmi.Units.Component.TrendChart
{
    public partial class TrendChartFrm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited. Every init step reads from this instance and SetProperty writes
        /// back into it, so both directions act on one object rather than on a copy.
        /// </summary>
        private TrendChartUnit trendChartUnit;
        /// <summary>
        /// Computed on each access from the current unit, so it follows any unit later assigned
        /// through the TrendChartUnit property.
        /// </summary>
        private string CtrlName => trendChartUnit.CtrlName;
        public TrendChartControl ctrl;
        /// <summary>
        /// Passed to every PartHelper.SetVarIdInit call in DataVarInfoInit, together with each
        /// stored variable id.
        /// </summary>
        private ProjectPortVarsInfo portVarInfos;
        /// <summary>
        /// This field and the three below are filled by reference in DataVarInfoInit from the
        /// unit's Y scale max, Y scale min, zoom and page control variable ids.
        /// </summary>
        private DataVarInfo scalemaxVarInfo;
        private DataVarInfo scaleminVarInfo;
        private DataVarInfo zoomVarInfo;
        private DataVarInfo pageCtrlInfo;
        private System.Windows.Forms.TabControl tabTrend;
        private System.Windows.Forms.TabPage tpDisplay;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tlpDisplay;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbscaleAreabgcolor;
        private System.Windows.Forms.Label label17;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbbgColor;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lbzoomDescribe;
        private System.Windows.Forms.Button btnPageCtrl;
        private System.Windows.Forms.Button btnZoom;
        private System.Windows.Forms.CheckBox chkPageCtrl;
        private System.Windows.Forms.CheckBox chkZoom;
        private System.Windows.Forms.TableLayoutPanel tpSearch;
        private System.Windows.Forms.CheckBox chkUseSearch;
        private System.Windows.Forms.GroupBox grpSearchType;
        private System.Windows.Forms.Button btnSearchModeReg;
        private System.Windows.Forms.RadioButton rdoRegCtrl;
        private System.Windows.Forms.RadioButton rdoSearchByPeriod;
        private System.Windows.Forms.GroupBox grpSearchCtrl;
        private System.Windows.Forms.GroupBox grpNo;
        private System.Windows.Forms.Button btnSearchNo;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox chkSeachRegbyChannel;
        private System.Windows.Forms.GroupBox grpPeriod;
        private System.Windows.Forms.DateTimePicker dtpto;
        private System.Windows.Forms.Button btnSearchTimePeriod;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.TextBox txtToSec;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtFromSec;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtToMin;
        private System.Windows.Forms.CheckBox chkSearchPeriodReg;
        private System.Windows.Forms.TextBox txtFromMin;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtToHour;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtFromHour;
        private System.Windows.Forms.GroupBox grpDate;
        private System.Windows.Forms.Button btnSearchDate;
        private System.Windows.Forms.CheckBox chkSearchDateReg;
        private System.Windows.Forms.DateTimePicker dtpSearchDate;
        private System.Windows.Forms.GroupBox grpCtrl;
        private System.Windows.Forms.Button btnSearchCtrl;
        private System.Windows.Forms.TableLayoutPanel tpSecurity;
        private System.Windows.Forms.GroupBox grpSearchReg;
        private System.Windows.Forms.Button btnSearchReg;
        private System.Windows.Forms.Label lbSearchNotice;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tpScaleView;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkXscaleView;
        private System.Windows.Forms.GroupBox grpViewXaxisScale;
        private System.Windows.Forms.Panel pnltimeScale;
        private System.Windows.Forms.ComboBox cmbTimeFormat;
        private System.Windows.Forms.ComboBox cmbDateFormat;
        private System.Windows.Forms.CheckBox chkdisplayDate;
        private System.Windows.Forms.CheckBox chkdisplayTime;
        private Hmi.UI.StringStylePanel pnlxaxisString;
        private System.Windows.Forms.NumericUpDown nudxViceScaleLen;
        private System.Windows.Forms.NumericUpDown nudxViceScaleNum;
        private System.Windows.Forms.NumericUpDown nudxMainScaleLen;
        private System.Windows.Forms.NumericUpDown nudxMainScaleNum;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxScaleColor;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chkXViceScaleNum;
        private System.Windows.Forms.CheckBox chkUseTmeScale;
        private System.Windows.Forms.DataGridView LineViewdgv;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label16;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbDataLineColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbFontColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbInfoWinBgColor;
        private System.Windows.Forms.Label lblDateTipsDay;
        private System.Windows.Forms.Label lblDateTipsMouth;
        private System.Windows.Forms.Label lblDateTipsYear;
        private System.Windows.Forms.Label lblPeriodDescribeTo;
        private System.Windows.Forms.Label lblPeriodDescribeFrom;
        private System.Windows.Forms.Label lblRegDescribe;
        private System.Windows.Forms.Panel pnlPeriod;
        private System.Windows.Forms.Panel pnlDataView;
        private System.Windows.Forms.Panel pnlSearchPeriod;
        private System.Windows.Forms.Panel pnlsearchDate;
        private System.Windows.Forms.RadioButton rdoSearchByChannel;
        private System.Windows.Forms.RadioButton rdoSearchByDate;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.NumericUpDown nudYUniformNum;
        private System.Windows.Forms.NumericUpDown nudXUniformNum;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkValueView;
        private System.Windows.Forms.CheckBox chkGriddisplay;
        private System.Windows.Forms.TableLayoutPanel tpLocation;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        private Hmi.UI.SecurityPanel securityPanel1;
        private System.Windows.Forms.GroupBox grpViewyaxisScale;
        private System.Windows.Forms.CheckBox chkYscaleView;
        private System.Windows.Forms.Panel pnlScale;
        private System.Windows.Forms.RadioButton rdochannelRange;
        private System.Windows.Forms.Panel pnlScaleTag;
        private System.Windows.Forms.NumericUpDown nudDecimalNum;
        private System.Windows.Forms.Label labBct;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown nudIntegerNum;
        private System.Windows.Forms.Panel pnlScaleRange;
        private Hmi.UI.DigitalInputBox dibScaleMin;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnScaleRangeMin;
        private System.Windows.Forms.Button btnScaleRangeMax;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox chkScalemaxReg;
        private System.Windows.Forms.CheckBox chkScaleminReg;
        private Hmi.UI.DigitalInputBox dibScaleMax;
        private System.Windows.Forms.Panel pnlSelectUsedChannel;
        private System.Windows.Forms.ComboBox cmbUseChannel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.RadioButton rdochannelvalue;
        private System.Windows.Forms.RadioButton rdocustom;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rdodisplayPer;
        private System.Windows.Forms.RadioButton rdoDisVisble;
        private System.Windows.Forms.RadioButton rdodisplayNum;
        private System.Windows.Forms.NumericUpDown nudyaxisViceScaleLen;
        private System.Windows.Forms.NumericUpDown nudyaxisViceScaleNum;
        private System.Windows.Forms.NumericUpDown nudyaxisMainScaleLen;
        private System.Windows.Forms.NumericUpDown nudyaxisMainScaleNum;
        private Hmi.UI.StringStylePanel pnlyaxisString;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbyaxisScaleColor;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lbscaleTag;
        private System.Windows.Forms.CheckBox chkYViceScaleNum;
        private System.Windows.Forms.TableLayoutPanel tlpGrid;
        private Hmi.UI.BorderStylePanel pnlgridStyle;
        private System.Windows.Forms.TableLayoutPanel tlpNumeric;
        private System.Windows.Forms.Panel pnlgridview;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tpBase;
        private Hmi.UI.ControlDescPanel CtrlDescPnl;
        private Hmi.UI.CurveStyleSetPanel pnlTrendStyle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView ChannelSelectdgv;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel pnlViewPeriod;
        private System.Windows.Forms.NumericUpDown nudPerScreenPeriod;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rdoViewPeriod;
        private System.Windows.Forms.RadioButton rdoViewdot;
        private System.Windows.Forms.NumericUpDown nudPerScreendot;
        private System.Windows.Forms.NumericUpDown nudDataCapacity;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RadioButton rdoHistory;
        private System.Windows.Forms.RadioButton rdoRealTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cmbSimpleGroup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbSimpleNo;
        private System.Windows.Forms.Button btnDataSimple;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbClrSimple;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbSave;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbSimpleMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbStoreMode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbSimpleCtrl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label9;
        private Hmi.UI.DigitalInputBox dibMin;
        private System.Windows.Forms.Button btnMinReg;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnMaxReg;
        private Hmi.UI.DigitalInputBox dibMax;
        private System.Windows.Forms.CheckBox chkMinReg;
        private System.Windows.Forms.CheckBox chkMaxReg;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 通道;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn 显示项目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 内容描述;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        /// <summary>
        /// SearchProperty asks this panel to build the export unit from the control name and window
        /// number.
        /// </summary>
        private Hmi.UI.UI.UserControls.ExportSearchPanel exportSearchPanel;

        private int channelIndex = 0;
        private DataVarInfo noVarInfo = null;
        /// <summary>
        /// Holds twelve slots, but DataVarInfoInit resolves only index 0, from
        /// SearchTimePeriodVarId[0].
        /// </summary>
        private DataVarInfo[] periodVarInfo = new DataVarInfo[12];
        /// <summary>
        /// Twelve slots; only index 0 is resolved, from SearchRegVarId[0].
        /// </summary>
        private DataVarInfo[] searchRegVarInfo = new DataVarInfo[12];
        /// <summary>
        /// Three slots; only index 0 is resolved, from SearchDateVarId[0].
        /// </summary>
        private DataVarInfo[] dateVarInfo = new DataVarInfo[3];
        private DataVarInfo searchModeVarInfo = null;
        private DataVarInfo searchCtrlVarInfo = null;
        /// <summary>
        /// True while the constructor body and Form_load run, and false at all other times. It
        /// marks the stretch in which control values are being set by code rather than by the user.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Translated once when the field is initialized. A language change made after the form is
        /// constructed does not update this text.
        /// </summary>
        public string CEGroup = LanguageHelper.Ins.GetValueFromText("第{0}组");
        private System.Windows.Forms.ToolTip _tip = new System.Windows.Forms.ToolTip();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The heavy initialization is deferred to the Load event, so the unit passed in only has
        /// to be stored here. When isoncreat is true the apply button starts disabled.
        /// </summary>
        public TrendChartFrm(TrendChartUnit trendChartUnit, UpdatePropertyDel del, bool isoncreat)
        {
            isLoad = true;
            // Must run before ResetUIByLanguager and SetControlLaunguage, because both work on the
            // controls that InitializeComponent creates.
            this.InitializeComponent();
            ResetUIByLanguager();
            LanguageHelper.Ins.SetControlLaunguage(this);
            //注册窗体事件
            this.Load += Form_load;
            // Stored before Load can fire. Form_load and every init step dereference
            // trendChartUnit, so it must be set by then.
            this.trendChartUnit = trendChartUnit;
            this.updatePropertyDel = del;
            // The apply button is enabled only when the form edits an existing unit, not when
            // isoncreat marks a new one.
            this.SetBtnApplyEnable(!isoncreat);
            // Painting in WM_PAINT with an optimized double buffer reduces flicker when the many
            // panels redraw.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Lowered here, and raised again in Form_load for the real initialization.
            isLoad = false;
        }

        /// <summary>
        /// Adjusts the Y axis scale tag and scale range controls to the active language. en-US and
        /// ru-RU share one identical layout, and every other language uses the default layout. For
        /// example, under en-US nudIntegerNum sits at x=89 with width 50, while the default places
        /// it at x=49 with width 70.
        /// </summary>
        private void ResetUIByLanguager()
        {
            string lan = LanguageHelper.Ins.GetLanguage();
            switch (lan)
            {
                // The English and Russian branches set exactly the same sizes and positions, so a
                // layout change for one must be repeated in the other.
                case "en-US":
                    pnlScaleTag.Size = new System.Drawing.Size(301, 34);
                    pnlSelectUsedChannel.Location = new System.Drawing.Point(320, 8);
                    nudIntegerNum.Location = new System.Drawing.Point(89, 3);
                    nudIntegerNum.Size = new System.Drawing.Size(50, 23);
                    labBct.Location = new System.Drawing.Point(145, 7);
                    nudDecimalNum.Location = new System.Drawing.Point(226, 3);
                    nudDecimalNum.Size = new System.Drawing.Size(50, 23);

                    panel8.Location = new System.Drawing.Point(105, 104);
                    panel8.Size = new System.Drawing.Size(391, 26);
                    rdodisplayNum.Location = new System.Drawing.Point(104, 4);
                    rdodisplayPer.Location = new System.Drawing.Point(221, 4);
                    rdocustom.Location = new System.Drawing.Point(102, 44);
                    rdochannelvalue.Location = new System.Drawing.Point(173, 44);
                    rdochannelRange.Location = new System.Drawing.Point(338, 44);
                    break;
                case "ru-RU":
                    pnlScaleTag.Size = new System.Drawing.Size(301, 34);
                    pnlSelectUsedChannel.Location = new System.Drawing.Point(320, 8);
                    nudIntegerNum.Location = new System.Drawing.Point(89, 3);
                    nudIntegerNum.Size = new System.Drawing.Size(50, 23);
                    labBct.Location = new System.Drawing.Point(145, 7);
                    nudDecimalNum.Location = new System.Drawing.Point(226, 3);
                    nudDecimalNum.Size = new System.Drawing.Size(50, 23);
                    panel8.Location = new System.Drawing.Point(105, 104);
                    panel8.Size = new System.Drawing.Size(391, 26);
                    rdodisplayNum.Location = new System.Drawing.Point(104, 4);
                    rdodisplayPer.Location = new System.Drawing.Point(221, 4);
                    rdocustom.Location = new System.Drawing.Point(102, 44);
                    rdochannelvalue.Location = new System.Drawing.Point(173, 44);
                    rdochannelRange.Location = new System.Drawing.Point(338, 44);
                    break;
                // Any language string other than the two above, including an empty one, gets this
                // narrower layout with wider number boxes.
                default:
                    pnlScaleTag.Size = new System.Drawing.Size(261, 34);
                    pnlSelectUsedChannel.Location = new System.Drawing.Point(280, 8);
                    nudIntegerNum.Location = new System.Drawing.Point(49, 3);
                    nudIntegerNum.Size = new System.Drawing.Size(70, 23);
                    labBct.Location = new System.Drawing.Point(129, 7);
                    nudDecimalNum.Location = new System.Drawing.Point(176, 3);
                    nudDecimalNum.Size = new System.Drawing.Size(70, 23);
                    panel8.Location = new System.Drawing.Point(85, 104);
                    panel8.Size = new System.Drawing.Size(261, 26);
                    rdodisplayNum.Location = new System.Drawing.Point(84, 4);
                    rdodisplayPer.Location = new System.Drawing.Point(161, 4);
                    rdocustom.Location = new System.Drawing.Point(82, 44);
                    rdochannelvalue.Location = new System.Drawing.Point(153, 44);
                    rdochannelRange.Location = new System.Drawing.Point(308, 44);
                    break;
            }

        }

        /// <summary>
        /// 窗体第一次加载数据......
        /// </summary>
        private void Form_load(object sender, EventArgs e)
        {
            // Raised again because the constructor lowered it. Everything TrendChartFrmInit sets
            // happens with the flag on.
            isLoad = true;
            TrendChartFrmInit();   //初始化....
            isLoad = false;
        }

        /// <summary>
        /// The order matters. Events are subscribed first, so any change handler can also fire
        /// while the later steps write values, with isLoad still true. Combo data sources are bound
        /// before values are copied in, so selections have items to match. Variable bindings are
        /// resolved after the control values are set.
        /// </summary>
        private void TrendChartFrmInit()
        {
            this.RegisterEvent();
            this.BindDataSource();
            this.CtrlValueInit();
            DataVarInfoInit();
            // Adds the date and time rows before RefreshTrendChartViewContent, so the refreshed
            // view content includes them.
            TrendChartViewContentInit();
            this.CheckBoxStateInit();
            this.RadioButtonStateInit();
            this.RefreshTrendChartViewContent();
            // Applies the unit's stored permission settings to the security panel.
            securityPanel1.SetSecureProperty(this.TrendChartUnit.Perm);
            // Runs last, after the channel grid has been populated by the earlier steps.
            DiaplaySelectChannelCfg();
        }

        /// <summary>
        /// When the channel grid has at least one row, it loads channel 0 into the style panel and
        /// shows the style and range groups. With no rows, both keep whatever visibility the
        /// designer gave them. The style-change handler is subscribed in both cases.
        /// </summary>
        private void DiaplaySelectChannelCfg()
        {
            if (ChannelSelectdgv.RowCount > 0)
            {
                SetChannelInfo(0);
                pnlTrendStyle.Visible = true;
                groupBox6.Visible = true;
            }
            // Subscribed once per call. Since TrendChartFrmInit calls this once per Load, the
            // handler is attached only once for each load.
            pnlTrendStyle.BorderValueUpdatedEvent += new CurveStyleSetPanel.ValueChangedDelegate(SetChannelStyleEvent);
        }



        /// <summary>
        /// The setter swaps the unit without refreshing any control. Values shown on screen still
        /// come from whichever unit was present at Load.
        /// </summary>
        public TrendChartUnit TrendChartUnit
        {
            get { return trendChartUnit; }
            set { trendChartUnit = value; }
        }

        #region 绑定数据源
        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindDataSource()
        {
            // ViewProperty maps the chosen text back to an index in these same lists. The stored
            // DateFormat and TimeFormat therefore depend on the order of DataSources.DateFormat
            // and DataSources.TimeFormat.
            cmbDateFormat.DataSource = DataSources.DateFormat;
            cmbTimeFormat.DataSource = DataSources.TimeFormat;
            this.SimpleGroupInit();
            UpdateSimpleNo();
        }
        #endregion


        #region 各种控件注册事件
        /// <summary>
        /// 各种控件注册事件
        /// </summary>
        private void RegisterEvent()
        {
            // Each helper subscribes the events of one kind of control. Together they run once per
            // Load, before any values are written.
            this.RegisterdgvEvent();
            this.RegisterchkEvent();
            this.RegisterBtnEvent();
            this.RegisterrdoEvent();
            this.RegisternudEvent();
            this.RegisterCmbEvent();
            this.RegisterTxtEvent();
        }

        #endregion


        #region 各种控件变量初始化
        /// <summary>
        /// For each binding, the unit's stored variable id is resolved into a DataVarInfo field
        /// passed by ref, and the matching button is supplied alongside it. Only the first element
        /// of the date, period and search register arrays is handled here.
        /// </summary>
        private void DataVarInfoInit()
        {
            PartHelper.SetVarIdInit(trendChartUnit.SearchDateVarId[0], ref dateVarInfo[0], this.btnSearchDate, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.SearchTimePeriodVarId[0], ref periodVarInfo[0], btnSearchTimePeriod, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.SearchChannelVarId, ref noVarInfo, this.btnSearchNo, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.SearchRegVarId[0], ref searchRegVarInfo[0], btnSearchReg, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.SearchModeVarId, ref searchModeVarInfo, this.btnSearchModeReg, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.SearchCtrlVarId, ref searchCtrlVarInfo, this.btnSearchCtrl, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.YScalemaxVarId, ref scalemaxVarInfo, this.btnScaleRangeMax, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.YScaleminVarId, ref scaleminVarInfo, this.btnScaleRangeMin, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.ZoomVarId, ref zoomVarInfo, this.btnZoom, portVarInfos);
            PartHelper.SetVarIdInit(trendChartUnit.PageCtrlVarId, ref pageCtrlInfo, this.btnPageCtrl, portVarInfos);
        }

        /// <summary>
        /// The untranslated keys are passed, and they are stored in ViewPro, so later lookups do
        /// not depend on the UI language.
        /// </summary>
        private void TrendChartViewContentInit()
        {
            SetDateTimeInitItem("日期");
            SetDateTimeInitItem("时间");
        }

        /// <summary>
        /// Adds a row only when no entry in ViewInfoLst already has this ViewPro key, so reopening
        /// the form never duplicates the date or time row. ToList is used to get FindIndex, which
        /// returns -1 when nothing matches. ChannelName and ContentDescribe hold the translated
        /// text, but the match uses the raw key.
        /// </summary>
        private void SetDateTimeInitItem(string pro)
        {
            if (trendChartUnit.ViewInfoLst.ToList().FindIndex(t => t.ViewPro == pro) == -1)
            {
                var info = new ViewInfo()
                {
                    IsSelectPro = true,
                    ChannelName = LanguageHelper.Ins.GetValueFromText(pro),
                    ViewPro = pro,
                    ContentDescribe = LanguageHelper.Ins.GetValueFromText(pro)
                };
                // The unit's list is changed right here during loading, before and independently
                // of SetProperty.
                trendChartUnit.ViewInfoLst.Add(info);
            }
        }
        #endregion


        #region 各种状态初始化
        /// <summary>
        /// 各种状态初始化
        /// </summary>
        private void CheckBoxStateInit()
        {
            // Each register checkbox is ticked exactly when the matching variable id is not empty.
            // For example, a unit with no zoom variable leaves chkZoom unchecked.
            chkSearchDateReg.Checked = !trendChartUnit.SearchDateVarId[0].IsEmpty;
            chkSearchPeriodReg.Checked = !trendChartUnit.SearchTimePeriodVarId[0].IsEmpty;
            chkSeachRegbyChannel.Checked = !trendChartUnit.SearchChannelVarId.IsEmpty;
            chkScalemaxReg.Checked = !trendChartUnit.YScalemaxVarId.IsEmpty;
            chkScaleminReg.Checked = !trendChartUnit.YScaleminVarId.IsEmpty;
            chkZoom.Checked = !trendChartUnit.ZoomVarId.IsEmpty;
            chkPageCtrl.Checked = !trendChartUnit.PageCtrlVarId.IsEmpty;
            chkValueView.Checked = trendChartUnit.IsDataDisplay;
            chkGriddisplay.Checked = trendChartUnit.IsGriddisplay;
            chkXscaleView.Checked = trendChartUnit.IsdisplayXscale;
            chkYscaleView.Checked = trendChartUnit.IsdisplayYscale;
            chkXViceScaleNum.Checked = trendChartUnit.IsXViceScaleNum;//主/副刻度数字显示
            chkUseTmeScale.Checked = trendChartUnit.IsUseTimeScale;
            chkdisplayDate.Checked = trendChartUnit.IsdiaplayDate;
            chkdisplayTime.Checked = trendChartUnit.IsdisplayTime;
            chkUseSearch.Checked = trendChartUnit.IsEnableSearch;
            chkYViceScaleNum.Checked = trendChartUnit.IsYViceScaleNum;
        }

        /// <summary>
        /// 各种RadioButton初始化
        /// </summary>
        private void RadioButtonStateInit()
        {
            // SearchMode 0 to 3 selects date, period, channel or register control. Any other value
            // checks none of these buttons, leaving the designer state.
            switch (trendChartUnit.SearchMode)//检索设定
            {
                case 0: this.rdoSearchByDate.Checked = true; break;
                case 1: this.rdoSearchByPeriod.Checked = true; break;
                case 2: this.rdoSearchByChannel.Checked = true; break;
                case 3: this.rdoRegCtrl.Checked = true; break;
            }
            // ScaleTag 0 hides the Y scale value labels, 1 shows numbers and 2 shows percentages.
            // Values outside 0 to 2 change nothing.
            switch (trendChartUnit.ScaleTag)//y轴刻度值标记
            {
                case 0: this.rdoDisVisble.Checked = true; break;
                case 1: this.rdodisplayNum.Checked = true; break;
                case 2: this.rdodisplayPer.Checked = true; break;
            }
            // ScaleRange 0 is custom, 1 follows the channel value and 2 follows the channel range.
            // Other values change nothing.
            switch (trendChartUnit.ScaleRange)//y轴刻度范围设置
            {
                case 0: this.rdocustom.Checked = true; break;
                case 1: this.rdochannelvalue.Checked = true; break;
                case 2: this.rdochannelRange.Checked = true; break;
            }
            // BaseProperty writes this back as 0 when rdoRealTime is checked and 1 otherwise. A
            // stored value other than 0 or 1 would therefore be saved as 1 if neither button ends
            // up checked.
            switch (this.trendChartUnit.ViewMode)
            {
                case 0: this.rdoRealTime.Checked = true; break;
                case 1: this.rdoHistory.Checked = true; break;
            }
        }
        #endregion


        #region 编辑模式下设置各种控件值
        /// <summary>
        /// 设置各种控件内容
        /// 选中控件编辑模式启动
        /// 属性赋值
        /// </summary>
        private void CtrlValueInit()
        {
            // Fills each tab page from the unit, then the position controls. This is the inverse
            // of SetProperty.
            this.SetBasePage();
            this.SetViewPage();
            this.SetSearchPage();
            PositionInit();
        }

        /// <summary>
        /// 当修改属性值
        /// </summary>
        private void SetProperty()
        {
            // Writes the controls back into the unit in the same grouping that CtrlValueInit
            // reads: base, view, search, then position.
            this.BaseProperty();
            this.ViewProperty();
            this.SearchProperty();
            this.SetPosition();
        }

        ///基本设置
        private void BaseProperty()
        {
            // Copies the base page into the unit. The values are read from the controls as they
            // stand, with no cross-checks between them.
            trendChartUnit.CtrlDescription = CtrlDescPnl.CtrlDesc;
            trendChartUnit.ViewMode = this.rdoRealTime.Checked ? 0 : 1;
            trendChartUnit.DataCapacity = Convert.ToInt32(this.nudDataCapacity.Value);
            trendChartUnit.PerScreendot = Convert.ToInt32(this.nudPerScreendot.Value);
            // Empty text gives -1. Otherwise PartHelper.GetIntInString pulls the integer out of
            // the displayed group text.
            trendChartUnit.SimpleGroup = string.IsNullOrEmpty(this.cmbSimpleGroup.Text) ? -1 : PartHelper.GetIntInString(this.cmbSimpleGroup.Text);
            // Empty text gives 0. Any other text must be a plain integer, or int.Parse throws
            // FormatException.
            trendChartUnit.SimpleNo = string.IsNullOrEmpty(this.cmbSimpleNo.Text) ? 0 : int.Parse(this.cmbSimpleNo.Text);
            // The period count is read from the NumericUpDown text, not its Value, and is
            // converted to milliseconds using the unit chosen in cmbUnit.
            trendChartUnit.PerScreenPeriod = ConvertHelper.GetMilliSecond(int.Parse(nudPerScreenPeriod.Text), cmbUnit.Text);
            // Dot-count mode is stored as 0 and period mode as 1. The selected unit's index is
            // stored separately as well.
            trendChartUnit.PerSceenViewMode = rdoViewdot.Checked ? 0 : 1;
            trendChartUnit.PerSceenPeriodUnit = cmbUnit.SelectedIndex;
        }
        /// <summary>
        /// 显示设置
        /// </summary>
        private void ViewProperty()
        {
            ///数据曲线
            trendChartUnit.BgColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbbgColor.Color);//背景色
            // Colors are stored as integers through ConvertHelper.ColorToInt.
            trendChartUnit.ScaleAreabgColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbscaleAreabgcolor.Color);//刻度区背景色
            trendChartUnit.XUniformNum = Convert.ToInt32(this.nudXUniformNum.Value);
            trendChartUnit.YUniformNum = Convert.ToInt32(this.nudYUniformNum.Value);
            trendChartUnit.GridStyle = pnlgridStyle.GetBorderProperty();
            //X轴刻度
            trendChartUnit.XScaleColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbxScaleColor.Color);
            trendChartUnit.XMainScaleNum = Convert.ToInt32(this.nudxMainScaleNum.Value);
            trendChartUnit.XMainScaleLen = Convert.ToInt32(this.nudxMainScaleLen.Value);
            trendChartUnit.XViceScaleNum = Convert.ToInt32(this.nudxViceScaleNum.Value);
            trendChartUnit.XViceScaleLen = Convert.ToInt32(this.nudxViceScaleLen.Value);
            // FindIndex returns -1 when the combo text is not in the source list, and that -1 is
            // stored as-is. The same holds for TimeFormat below.
            trendChartUnit.DateFormat = DataSources.DateFormat.FindIndex(t => t == this.cmbDateFormat.Text);
            trendChartUnit.TimeFormat = DataSources.TimeFormat.FindIndex(t => t == this.cmbTimeFormat.Text);
            trendChartUnit.XScaleStyle = pnlxaxisString.GetFontProperty();
            //Y轴刻度
            trendChartUnit.YScaleColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbyaxisScaleColor.Color);
            trendChartUnit.YMainScaleNum = Convert.ToInt32(this.nudyaxisMainScaleNum.Value);
            trendChartUnit.YMainScaleLen = Convert.ToInt32(this.nudyaxisMainScaleLen.Value);
            trendChartUnit.YViceScaleNum = Convert.ToInt32(this.nudyaxisViceScaleNum.Value);
            trendChartUnit.YViceScaleLen = Convert.ToInt32(this.nudyaxisViceScaleLen.Value);
            trendChartUnit.YIntegerNum = Convert.ToInt32(this.nudIntegerNum.Value);
            trendChartUnit.YDecimalnNum = Convert.ToInt32(this.nudDecimalNum.Value);
            // The input box numbers are converted to decimal for the unit's Y scale limits.
            trendChartUnit.YScaleMax = Convert.ToDecimal(dibScaleMax.Number);
            trendChartUnit.YScaleMin = Convert.ToDecimal(dibScaleMin.Number);
            // Empty text gives -1. Otherwise the text must parse as an integer, or int.Parse
            // throws.
            trendChartUnit.UseChannelNo = string.IsNullOrEmpty(this.cmbUseChannel.Text) ? -1 : int.Parse(this.cmbUseChannel.Text);
            trendChartUnit.YScaleStyle = pnlyaxisString.GetFontProperty();
            //角逐窗
            trendChartUnit.InfoWinBgColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbInfoWinBgColor.Color);
            //数据线
            trendChartUnit.DataLineColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbDataLineColor.Color);
            //字体和刻度
            trendChartUnit.FontColor = Hmi.BaseTool.ConvertHelper.ColorToInt(cmbFontColor.Color);
            // The string has no format placeholders, so string.Format returns it unchanged. It
            // lists the digits, signs, separators, date and time characters and letters that scale
            // labels can contain.
            string wordString = string.Format("0123456789.+-%:\\/年月日时分秒 ABCDEFabcdef*");
            // Both the X and Y scale fonts are passed to FontHelper.VerifyFont with this character
            // set, after the font properties have been copied into the unit.
            Hmi.UI.FontHelper.VerifyFont(wordString, trendChartUnit.XScaleStyle);
            Hmi.UI.FontHelper.VerifyFont(wordString, trendChartUnit.YScaleStyle);
        }

        /// <summary>
        /// 检索设置
        /// </summary>
        private void SearchProperty()
        {
            // Copies the search page into the unit, starting with the export settings built by
            // exportSearchPanel.
            trendChartUnit.PngExportUnit = exportSearchPanel.GetExportUnit(trendChartUnit.CtrlName, trendChartUnit.WinNo);
            // Subtracting the time of day truncates the picked value to midnight. For example,
            // 14:30:00 on a given day becomes 00:00:00 of that same day before it is turned into a
            // timestamp.
            DateTime date = this.dtpSearchDate.Value;
            date = date.Subtract(this.dtpSearchDate.Value.TimeOfDay);
            trendChartUnit.SearchDate = Hmi.BaseTool.ConvertHelper.GetTimeStamp(date);
            // Combines the date part of dtpFrom with hour, minute and second parsed from the text
            // boxes. Non-numeric text makes int.Parse throw. Out-of-range parts, such as hour "24"
            // or minute "60", make the DateTime constructor throw ArgumentOutOfRangeException.
            DateTime _fromtime = new DateTime(this.dtpFrom.Value.Year, this.dtpFrom.Value.Month, this.dtpFrom.Value.Day,
                int.Parse(this.txtFromHour.Text), int.Parse(this.txtFromMin.Text), int.Parse(this.txtFromSec.Text));
            trendChartUnit.SearchFromTimePeriod = Hmi.BaseTool.ConvertHelper.GetTimeStamp(_fromtime);
            // Built the same way from dtpto. Nothing here checks that the end time comes after the
            // start time.
            DateTime _totime = new DateTime(this.dtpto.Value.Year, this.dtpto.Value.Month, this.dtpto.Value.Day,
                int.Parse(this.txtToHour.Text), int.Parse(this.txtToMin.Text), int.Parse(this.txtToSec.Text));
            trendChartUnit.SearchToTimePeriod = Hmi.BaseTool.ConvertHelper.GetTimeStamp(_totime);

            // With an empty channel list, SearchChannel keeps its previous value. Otherwise the
            // selected text must parse as an integer.
            if (this.cmbChannel.Items.Count > 0)
            {
                trendChartUnit.SearchChannel = Convert.ToInt32(this.cmbChannel.Text);
            }
        }

        /// <summary>
        /// 位置和大小设置
        /// </summary>
        private void SetPosition()
        {
            // The location panel writes its position and size values into the unit directly.
            locationPanel1.GetControlSize(this.trendChartUnit);
        }

        #endregion

    }

}
