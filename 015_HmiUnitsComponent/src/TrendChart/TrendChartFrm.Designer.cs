namespace Hmi.Units.Component.TrendChart
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The dialog's layout, written anew (the designer file is lost): the controls the code uses,
    /// each tab a top-down list of flowing groups.
    /// </summary>
    partial class TrendChartFrm
    {
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.GroupBox grpColor;
        private System.Windows.Forms.TabPage tabPage7;

        private void InitializeComponent()
        {
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CtrlDescPnl = new Hmi.UI.ControlDescPanel();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.rdoRealTime = new System.Windows.Forms.RadioButton();
            this.rdoHistory = new System.Windows.Forms.RadioButton();
            this.cmbSimpleGroup = new System.Windows.Forms.ComboBox();
            this.cmbSimpleNo = new System.Windows.Forms.ComboBox();
            this.btnDataSimple = new System.Windows.Forms.Button();
            this.lbSimpleMode = new System.Windows.Forms.Label();
            this.lbSimpleCtrl = new System.Windows.Forms.Label();
            this.lbClrSimple = new System.Windows.Forms.Label();
            this.lbStoreMode = new System.Windows.Forms.Label();
            this.lbSave = new System.Windows.Forms.Label();
            this.nudDataCapacity = new System.Windows.Forms.NumericUpDown();
            this.rdoViewdot = new System.Windows.Forms.RadioButton();
            this.nudPerScreendot = new System.Windows.Forms.NumericUpDown();
            this.rdoViewPeriod = new System.Windows.Forms.RadioButton();
            this.pnlViewPeriod = new System.Windows.Forms.Panel();
            this.nudPerScreenPeriod = new System.Windows.Forms.NumericUpDown();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.grpColor = new System.Windows.Forms.GroupBox();
            this.cmbbgColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbscaleAreabgcolor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkGriddisplay = new System.Windows.Forms.CheckBox();
            this.pnlgridview = new System.Windows.Forms.Panel();
            this.nudXUniformNum = new System.Windows.Forms.NumericUpDown();
            this.nudYUniformNum = new System.Windows.Forms.NumericUpDown();
            this.pnlgridStyle = new Hmi.UI.BorderStylePanel();
            this.chkValueView = new System.Windows.Forms.CheckBox();
            this.pnlDataView = new System.Windows.Forms.Panel();
            this.cmbFontColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbInfoWinBgColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbDataLineColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkPageCtrl = new System.Windows.Forms.CheckBox();
            this.btnPageCtrl = new System.Windows.Forms.Button();
            this.chkZoom = new System.Windows.Forms.CheckBox();
            this.btnZoom = new System.Windows.Forms.Button();
            this.lbzoomDescribe = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ChannelSelectdgv = new System.Windows.Forms.DataGridView();
            this.pnlTrendStyle = new Hmi.UI.CurveStyleSetPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkMaxReg = new System.Windows.Forms.CheckBox();
            this.dibMax = new Hmi.UI.DigitalInputBox();
            this.btnMaxReg = new System.Windows.Forms.Button();
            this.chkMinReg = new System.Windows.Forms.CheckBox();
            this.dibMin = new Hmi.UI.DigitalInputBox();
            this.btnMinReg = new System.Windows.Forms.Button();
            this.tpDisplay = new System.Windows.Forms.TabPage();
            this.LineViewdgv = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkXscaleView = new System.Windows.Forms.CheckBox();
            this.grpViewXaxisScale = new System.Windows.Forms.GroupBox();
            this.chkUseTmeScale = new System.Windows.Forms.CheckBox();
            this.pnltimeScale = new System.Windows.Forms.Panel();
            this.chkdisplayDate = new System.Windows.Forms.CheckBox();
            this.cmbDateFormat = new System.Windows.Forms.ComboBox();
            this.chkdisplayTime = new System.Windows.Forms.CheckBox();
            this.cmbTimeFormat = new System.Windows.Forms.ComboBox();
            this.pnlxaxisString = new Hmi.UI.StringStylePanel();
            this.nudxMainScaleNum = new System.Windows.Forms.NumericUpDown();
            this.nudxMainScaleLen = new System.Windows.Forms.NumericUpDown();
            this.chkXViceScaleNum = new System.Windows.Forms.CheckBox();
            this.nudxViceScaleNum = new System.Windows.Forms.NumericUpDown();
            this.nudxViceScaleLen = new System.Windows.Forms.NumericUpDown();
            this.cmbxScaleColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkYscaleView = new System.Windows.Forms.CheckBox();
            this.grpViewyaxisScale = new System.Windows.Forms.GroupBox();
            this.pnlScale = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rdodisplayNum = new System.Windows.Forms.RadioButton();
            this.rdodisplayPer = new System.Windows.Forms.RadioButton();
            this.rdoDisVisble = new System.Windows.Forms.RadioButton();
            this.pnlScaleTag = new System.Windows.Forms.Panel();
            this.lbscaleTag = new System.Windows.Forms.Label();
            this.nudIntegerNum = new System.Windows.Forms.NumericUpDown();
            this.labBct = new System.Windows.Forms.Label();
            this.nudDecimalNum = new System.Windows.Forms.NumericUpDown();
            this.rdocustom = new System.Windows.Forms.RadioButton();
            this.rdochannelvalue = new System.Windows.Forms.RadioButton();
            this.rdochannelRange = new System.Windows.Forms.RadioButton();
            this.pnlSelectUsedChannel = new System.Windows.Forms.Panel();
            this.cmbUseChannel = new System.Windows.Forms.ComboBox();
            this.pnlScaleRange = new System.Windows.Forms.Panel();
            this.chkScalemaxReg = new System.Windows.Forms.CheckBox();
            this.dibScaleMax = new Hmi.UI.DigitalInputBox();
            this.btnScaleRangeMax = new System.Windows.Forms.Button();
            this.chkScaleminReg = new System.Windows.Forms.CheckBox();
            this.dibScaleMin = new Hmi.UI.DigitalInputBox();
            this.btnScaleRangeMin = new System.Windows.Forms.Button();
            this.pnlyaxisString = new Hmi.UI.StringStylePanel();
            this.nudyaxisMainScaleNum = new System.Windows.Forms.NumericUpDown();
            this.nudyaxisMainScaleLen = new System.Windows.Forms.NumericUpDown();
            this.chkYViceScaleNum = new System.Windows.Forms.CheckBox();
            this.nudyaxisViceScaleNum = new System.Windows.Forms.NumericUpDown();
            this.nudyaxisViceScaleLen = new System.Windows.Forms.NumericUpDown();
            this.cmbyaxisScaleColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.chkUseSearch = new System.Windows.Forms.CheckBox();
            this.grpSearchType = new System.Windows.Forms.GroupBox();
            this.rdoSearchByDate = new System.Windows.Forms.RadioButton();
            this.rdoSearchByPeriod = new System.Windows.Forms.RadioButton();
            this.rdoSearchByChannel = new System.Windows.Forms.RadioButton();
            this.rdoRegCtrl = new System.Windows.Forms.RadioButton();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.chkSearchDateReg = new System.Windows.Forms.CheckBox();
            this.pnlsearchDate = new System.Windows.Forms.Panel();
            this.dtpSearchDate = new System.Windows.Forms.DateTimePicker();
            this.btnSearchDate = new System.Windows.Forms.Button();
            this.lblDateTipsYear = new System.Windows.Forms.Label();
            this.lblDateTipsMouth = new System.Windows.Forms.Label();
            this.lblDateTipsDay = new System.Windows.Forms.Label();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.chkSearchPeriodReg = new System.Windows.Forms.CheckBox();
            this.pnlPeriod = new System.Windows.Forms.Panel();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.txtFromHour = new System.Windows.Forms.TextBox();
            this.txtFromMin = new System.Windows.Forms.TextBox();
            this.txtFromSec = new System.Windows.Forms.TextBox();
            this.dtpto = new System.Windows.Forms.DateTimePicker();
            this.txtToHour = new System.Windows.Forms.TextBox();
            this.txtToMin = new System.Windows.Forms.TextBox();
            this.txtToSec = new System.Windows.Forms.TextBox();
            this.pnlSearchPeriod = new System.Windows.Forms.Panel();
            this.btnSearchTimePeriod = new System.Windows.Forms.Button();
            this.lblPeriodDescribeFrom = new System.Windows.Forms.Label();
            this.lblPeriodDescribeTo = new System.Windows.Forms.Label();
            this.grpNo = new System.Windows.Forms.GroupBox();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.chkSeachRegbyChannel = new System.Windows.Forms.CheckBox();
            this.btnSearchNo = new System.Windows.Forms.Button();
            this.grpSearchReg = new System.Windows.Forms.GroupBox();
            this.btnSearchModeReg = new System.Windows.Forms.Button();
            this.btnSearchReg = new System.Windows.Forms.Button();
            this.lblRegDescribe = new System.Windows.Forms.Label();
            this.grpSearchCtrl = new System.Windows.Forms.GroupBox();
            this.btnSearchCtrl = new System.Windows.Forms.Button();
            this.lbSearchNotice = new System.Windows.Forms.Label();
            this.exportSearchPanel = new Hmi.UI.UI.UserControls.ExportSearchPanel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.SuspendLayout();
            rdoRealTime.Text = "实时";
            rdoHistory.Text = "历史";
            btnDataSimple.Text = "数据采样";
            rdoViewdot.Text = "每屏点数";
            rdoViewPeriod.Text = "每屏时间";
            Box(pnlViewPeriod, null, nudPerScreenPeriod, cmbUnit);
            Box(grpData, "数据", rdoRealTime, rdoHistory, Caption("采样组"), cmbSimpleGroup, Caption("采样编号"), cmbSimpleNo, btnDataSimple, lbSimpleMode, lbSimpleCtrl, lbClrSimple, lbStoreMode, lbSave, Caption("数据容量"), nudDataCapacity, rdoViewdot, nudPerScreendot, rdoViewPeriod, pnlViewPeriod);
            Box(grpColor, "颜色", Caption("背景色"), cmbbgColor, Caption("刻度区背景色"), cmbscaleAreabgcolor);
            chkGriddisplay.Text = "显示网格";
            Box(pnlgridview, null, Caption("X等分"), nudXUniformNum, Caption("Y等分"), nudYUniformNum, pnlgridStyle);
            chkValueView.Text = "数据显示";
            Box(pnlDataView, null, Caption("字体颜色"), cmbFontColor, Caption("信息窗背景色"), cmbInfoWinBgColor, Caption("数据线颜色"), cmbDataLineColor);
            chkPageCtrl.Text = "翻页控制";
            chkZoom.Text = "缩放";
            Page(tabPage1, "基本属性", CtrlDescPnl, grpData, grpColor, chkGriddisplay, pnlgridview, chkValueView, pnlDataView, chkPageCtrl, btnPageCtrl, chkZoom, btnZoom, lbzoomDescribe);
            chkMaxReg.Text = "最大值";
            chkMinReg.Text = "最小值";
            Box(groupBox6, "量程", chkMaxReg, dibMax, btnMaxReg, chkMinReg, dibMin, btnMinReg);
            Page(tabPage3, "通道", ChannelSelectdgv, pnlTrendStyle, groupBox6);
            Page(tpDisplay, "显示", LineViewdgv);
            chkXscaleView.Text = "X轴刻度";
            chkUseTmeScale.Text = "时间刻度";
            chkdisplayDate.Text = "日期";
            chkdisplayTime.Text = "时间";
            Box(pnltimeScale, null, chkdisplayDate, cmbDateFormat, chkdisplayTime, cmbTimeFormat);
            chkXViceScaleNum.Text = "副刻度数";
            Box(grpViewXaxisScale, "X轴刻度", chkUseTmeScale, pnltimeScale, pnlxaxisString, Caption("主刻度数"), nudxMainScaleNum, Caption("主刻度长"), nudxMainScaleLen, chkXViceScaleNum, nudxViceScaleNum, Caption("副刻度长"), nudxViceScaleLen, Caption("刻度颜色"), cmbxScaleColor);
            chkYscaleView.Text = "Y轴刻度";
            rdodisplayNum.Text = "数值";
            rdodisplayPer.Text = "百分比";
            rdoDisVisble.Text = "不显示";
            Box(panel8, null, rdodisplayNum, rdodisplayPer, rdoDisVisble);
            Box(pnlScaleTag, null, lbscaleTag, nudIntegerNum, labBct, nudDecimalNum);
            Box(pnlScale, null, panel8, pnlScaleTag);
            rdocustom.Text = "自定义";
            rdochannelvalue.Text = "通道值";
            rdochannelRange.Text = "通道量程";
            Box(pnlSelectUsedChannel, null, cmbUseChannel);
            chkScalemaxReg.Text = "最大值";
            chkScaleminReg.Text = "最小值";
            Box(pnlScaleRange, null, chkScalemaxReg, dibScaleMax, btnScaleRangeMax, chkScaleminReg, dibScaleMin, btnScaleRangeMin);
            chkYViceScaleNum.Text = "副刻度数";
            Box(grpViewyaxisScale, "Y轴刻度", pnlScale, rdocustom, rdochannelvalue, rdochannelRange, pnlSelectUsedChannel, pnlScaleRange, pnlyaxisString, Caption("主刻度数"), nudyaxisMainScaleNum, Caption("主刻度长"), nudyaxisMainScaleLen, chkYViceScaleNum, nudyaxisViceScaleNum, Caption("副刻度长"), nudyaxisViceScaleLen, Caption("刻度颜色"), cmbyaxisScaleColor);
            Page(tabPage4, "刻度", chkXscaleView, grpViewXaxisScale, chkYscaleView, grpViewyaxisScale);
            chkUseSearch.Text = "使用查询";
            rdoSearchByDate.Text = "按日期";
            rdoSearchByPeriod.Text = "按时间段";
            rdoSearchByChannel.Text = "按通道";
            rdoRegCtrl.Text = "寄存器控制";
            Box(grpSearchType, "查询方式", rdoSearchByDate, rdoSearchByPeriod, rdoSearchByChannel, rdoRegCtrl);
            chkSearchDateReg.Text = "寄存器";
            Box(pnlsearchDate, null, dtpSearchDate);
            Box(grpDate, "日期", chkSearchDateReg, pnlsearchDate, btnSearchDate, lblDateTipsYear, lblDateTipsMouth, lblDateTipsDay);
            chkSearchPeriodReg.Text = "寄存器";
            Box(pnlPeriod, null, dtpFrom, txtFromHour, txtFromMin, txtFromSec, dtpto, txtToHour, txtToMin, txtToSec);
            Box(pnlSearchPeriod, null, btnSearchTimePeriod, lblPeriodDescribeFrom, lblPeriodDescribeTo);
            Box(grpPeriod, "时间段", chkSearchPeriodReg, pnlPeriod, pnlSearchPeriod);
            chkSeachRegbyChannel.Text = "寄存器";
            Box(grpNo, "通道", cmbChannel, chkSeachRegbyChannel, btnSearchNo);
            Box(grpSearchReg, "寄存器", Caption("模式"), btnSearchModeReg, Caption("条件"), btnSearchReg, lblRegDescribe);
            Box(grpSearchCtrl, "查询控制", btnSearchCtrl);
            Page(tabPage5, "查询", chkUseSearch, grpSearchType, grpDate, grpPeriod, grpNo, grpSearchReg, grpSearchCtrl, lbSearchNotice, exportSearchPanel);
            Page(tabPage6, "安全", securityPanel1);
            Page(tabPage7, "位置", locationPanel1);
            foreach (ComboBox cmb in new[] { cmbSimpleGroup, cmbSimpleNo, cmbUnit, cmbDateFormat, cmbTimeFormat, cmbUseChannel, cmbChannel })
            {
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            cmbUnit.Items.AddRange(new object[] { "毫秒", "秒", "分钟", "小时" });
            nudDataCapacity.Maximum = nudPerScreendot.Maximum = nudPerScreenPeriod.Maximum = int.MaxValue;
            ChannelSelectdgv.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewCheckBoxColumn(), "IsSelect", "选择"), Column(new DataGridViewTextBoxColumn(), "Channel", "通道"),
                Column(new DataGridViewTextBoxColumn(), "ChannelName", "通道名称"), Column(new DataGridViewTextBoxColumn(), "Addr", "地址"),
                Column(new DataGridViewTextBoxColumn(), "Describe", "描述") });
            LineViewdgv.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewTextBoxColumn(), "ViewPro", "查看属性"), Column(new DataGridViewTextBoxColumn(), "ContentDescribe", "内容"),
                Column(new DataGridViewCheckBoxColumn(), "IsSelectPro", "显示") });
            foreach (DataGridView dgv in new[] { ChannelSelectdgv, LineViewdgv })
            {
                dgv.Size = new Size(600, 300);
                dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = dgv.RowHeadersVisible = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.MultiSelect = false;
            }
            this.tabTrend = new TabControl { Dock = DockStyle.Fill };
            this.tabTrend.TabPages.AddRange(new TabPage[] { tabPage1, tabPage3, tpDisplay, tabPage4, tabPage5, tabPage6, tabPage7 });
            this.ClientSize = new Size(680, 640);
            this.Controls.Add(this.tabTrend);
            this.Controls.SetChildIndex(this.tabTrend, 0);
            this.Name = "TrendChartFrm";
            this.Text = "趋势图";
            this.ResumeLayout(false);
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
        }

        /// <summary>
        /// Puts the children in a flow inside the group box or panel, which sizes to them.
        /// </summary>
        private static void Box(Control box, string text, params Control[] children)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(620, 0), Location = new Point(3, text == null ? 0 : 18) };
            foreach (Control c in children)
            {
                if (c is CheckBox || c is RadioButton || c is Label || c is Button) c.AutoSize = true;
            }
            flow.Controls.AddRange(children);
            box.Text = text;
            box.AutoSize = true;
            box.Controls.Add(flow);
        }

        private static void Page(TabPage page, string text, params Control[] children)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (Control c in children)
            {
                if (c is CheckBox || c is Label) c.AutoSize = true;
            }
            flow.Controls.AddRange(children);
            page.Text = text;
            page.Controls.Add(flow);
        }

        private static DataGridViewColumn Column(DataGridViewColumn column, string property, string header)
        {
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Name = property;
            return column;
        }
    }
}
