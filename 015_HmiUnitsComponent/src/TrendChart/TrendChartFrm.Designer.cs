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
            this.tabPage1 = new System.Windows.Forms.TabPage { Name = "tabPage1" };
            this.CtrlDescPnl = new Hmi.UI.ControlDescPanel { Name = "CtrlDescPnl" };
            this.grpData = new System.Windows.Forms.GroupBox { Name = "grpData" };
            this.rdoRealTime = new System.Windows.Forms.RadioButton { Name = "rdoRealTime" };
            this.rdoHistory = new System.Windows.Forms.RadioButton { Name = "rdoHistory" };
            this.cmbSimpleGroup = new System.Windows.Forms.ComboBox { Name = "cmbSimpleGroup" };
            this.cmbSimpleNo = new System.Windows.Forms.ComboBox { Name = "cmbSimpleNo" };
            this.btnDataSimple = new System.Windows.Forms.Button { Name = "btnDataSimple" };
            this.lbSimpleMode = new System.Windows.Forms.Label { Name = "lbSimpleMode" };
            this.lbSimpleCtrl = new System.Windows.Forms.Label { Name = "lbSimpleCtrl" };
            this.lbClrSimple = new System.Windows.Forms.Label { Name = "lbClrSimple" };
            this.lbStoreMode = new System.Windows.Forms.Label { Name = "lbStoreMode" };
            this.lbSave = new System.Windows.Forms.Label { Name = "lbSave" };
            this.nudDataCapacity = new System.Windows.Forms.NumericUpDown { Name = "nudDataCapacity" };
            this.rdoViewdot = new System.Windows.Forms.RadioButton { Name = "rdoViewdot" };
            this.nudPerScreendot = new System.Windows.Forms.NumericUpDown { Name = "nudPerScreendot" };
            this.rdoViewPeriod = new System.Windows.Forms.RadioButton { Name = "rdoViewPeriod" };
            this.pnlViewPeriod = new System.Windows.Forms.Panel { Name = "pnlViewPeriod" };
            this.nudPerScreenPeriod = new System.Windows.Forms.NumericUpDown { Name = "nudPerScreenPeriod" };
            this.cmbUnit = new System.Windows.Forms.ComboBox { Name = "cmbUnit" };
            this.grpColor = new System.Windows.Forms.GroupBox { Name = "grpColor" };
            this.cmbbgColor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbbgColor" };
            this.cmbscaleAreabgcolor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbscaleAreabgcolor" };
            this.chkGriddisplay = new System.Windows.Forms.CheckBox { Name = "chkGriddisplay" };
            this.pnlgridview = new System.Windows.Forms.Panel { Name = "pnlgridview" };
            this.nudXUniformNum = new System.Windows.Forms.NumericUpDown { Name = "nudXUniformNum" };
            this.nudYUniformNum = new System.Windows.Forms.NumericUpDown { Name = "nudYUniformNum" };
            this.pnlgridStyle = new Hmi.UI.BorderStylePanel { Name = "pnlgridStyle" };
            this.chkValueView = new System.Windows.Forms.CheckBox { Name = "chkValueView" };
            this.pnlDataView = new System.Windows.Forms.Panel { Name = "pnlDataView" };
            this.cmbFontColor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbFontColor" };
            this.cmbInfoWinBgColor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbInfoWinBgColor" };
            this.cmbDataLineColor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbDataLineColor" };
            this.chkPageCtrl = new System.Windows.Forms.CheckBox { Name = "chkPageCtrl" };
            this.btnPageCtrl = new System.Windows.Forms.Button { Name = "btnPageCtrl" };
            this.chkZoom = new System.Windows.Forms.CheckBox { Name = "chkZoom" };
            this.btnZoom = new System.Windows.Forms.Button { Name = "btnZoom" };
            this.lbzoomDescribe = new System.Windows.Forms.Label { Name = "lbzoomDescribe" };
            this.tabPage3 = new System.Windows.Forms.TabPage { Name = "tabPage3" };
            this.ChannelSelectdgv = new System.Windows.Forms.DataGridView { Name = "ChannelSelectdgv" };
            this.pnlTrendStyle = new Hmi.UI.CurveStyleSetPanel { Name = "pnlTrendStyle" };
            this.groupBox6 = new System.Windows.Forms.GroupBox { Name = "groupBox6" };
            this.chkMaxReg = new System.Windows.Forms.CheckBox { Name = "chkMaxReg" };
            this.dibMax = new Hmi.UI.DigitalInputBox { Name = "dibMax" };
            this.btnMaxReg = new System.Windows.Forms.Button { Name = "btnMaxReg" };
            this.chkMinReg = new System.Windows.Forms.CheckBox { Name = "chkMinReg" };
            this.dibMin = new Hmi.UI.DigitalInputBox { Name = "dibMin" };
            this.btnMinReg = new System.Windows.Forms.Button { Name = "btnMinReg" };
            this.tpDisplay = new System.Windows.Forms.TabPage { Name = "tpDisplay" };
            this.LineViewdgv = new System.Windows.Forms.DataGridView { Name = "LineViewdgv" };
            this.tabPage4 = new System.Windows.Forms.TabPage { Name = "tabPage4" };
            this.chkXscaleView = new System.Windows.Forms.CheckBox { Name = "chkXscaleView" };
            this.grpViewXaxisScale = new System.Windows.Forms.GroupBox { Name = "grpViewXaxisScale" };
            this.chkUseTmeScale = new System.Windows.Forms.CheckBox { Name = "chkUseTmeScale" };
            this.pnltimeScale = new System.Windows.Forms.Panel { Name = "pnltimeScale" };
            this.chkdisplayDate = new System.Windows.Forms.CheckBox { Name = "chkdisplayDate" };
            this.cmbDateFormat = new System.Windows.Forms.ComboBox { Name = "cmbDateFormat" };
            this.chkdisplayTime = new System.Windows.Forms.CheckBox { Name = "chkdisplayTime" };
            this.cmbTimeFormat = new System.Windows.Forms.ComboBox { Name = "cmbTimeFormat" };
            this.pnlxaxisString = new Hmi.UI.StringStylePanel { Name = "pnlxaxisString" };
            this.nudxMainScaleNum = new System.Windows.Forms.NumericUpDown { Name = "nudxMainScaleNum" };
            this.nudxMainScaleLen = new System.Windows.Forms.NumericUpDown { Name = "nudxMainScaleLen" };
            this.chkXViceScaleNum = new System.Windows.Forms.CheckBox { Name = "chkXViceScaleNum" };
            this.nudxViceScaleNum = new System.Windows.Forms.NumericUpDown { Name = "nudxViceScaleNum" };
            this.nudxViceScaleLen = new System.Windows.Forms.NumericUpDown { Name = "nudxViceScaleLen" };
            this.cmbxScaleColor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbxScaleColor" };
            this.chkYscaleView = new System.Windows.Forms.CheckBox { Name = "chkYscaleView" };
            this.grpViewyaxisScale = new System.Windows.Forms.GroupBox { Name = "grpViewyaxisScale" };
            this.pnlScale = new System.Windows.Forms.Panel { Name = "pnlScale" };
            this.panel8 = new System.Windows.Forms.Panel { Name = "panel8" };
            this.rdodisplayNum = new System.Windows.Forms.RadioButton { Name = "rdodisplayNum" };
            this.rdodisplayPer = new System.Windows.Forms.RadioButton { Name = "rdodisplayPer" };
            this.rdoDisVisble = new System.Windows.Forms.RadioButton { Name = "rdoDisVisble" };
            this.pnlScaleTag = new System.Windows.Forms.Panel { Name = "pnlScaleTag" };
            this.lbscaleTag = new System.Windows.Forms.Label { Name = "lbscaleTag" };
            this.nudIntegerNum = new System.Windows.Forms.NumericUpDown { Name = "nudIntegerNum" };
            this.labBct = new System.Windows.Forms.Label { Name = "labBct" };
            this.nudDecimalNum = new System.Windows.Forms.NumericUpDown { Name = "nudDecimalNum" };
            this.rdocustom = new System.Windows.Forms.RadioButton { Name = "rdocustom" };
            this.rdochannelvalue = new System.Windows.Forms.RadioButton { Name = "rdochannelvalue" };
            this.rdochannelRange = new System.Windows.Forms.RadioButton { Name = "rdochannelRange" };
            this.pnlSelectUsedChannel = new System.Windows.Forms.Panel { Name = "pnlSelectUsedChannel" };
            this.cmbUseChannel = new System.Windows.Forms.ComboBox { Name = "cmbUseChannel" };
            this.pnlScaleRange = new System.Windows.Forms.Panel { Name = "pnlScaleRange" };
            this.chkScalemaxReg = new System.Windows.Forms.CheckBox { Name = "chkScalemaxReg" };
            this.dibScaleMax = new Hmi.UI.DigitalInputBox { Name = "dibScaleMax" };
            this.btnScaleRangeMax = new System.Windows.Forms.Button { Name = "btnScaleRangeMax" };
            this.chkScaleminReg = new System.Windows.Forms.CheckBox { Name = "chkScaleminReg" };
            this.dibScaleMin = new Hmi.UI.DigitalInputBox { Name = "dibScaleMin" };
            this.btnScaleRangeMin = new System.Windows.Forms.Button { Name = "btnScaleRangeMin" };
            this.pnlyaxisString = new Hmi.UI.StringStylePanel { Name = "pnlyaxisString" };
            this.nudyaxisMainScaleNum = new System.Windows.Forms.NumericUpDown { Name = "nudyaxisMainScaleNum" };
            this.nudyaxisMainScaleLen = new System.Windows.Forms.NumericUpDown { Name = "nudyaxisMainScaleLen" };
            this.chkYViceScaleNum = new System.Windows.Forms.CheckBox { Name = "chkYViceScaleNum" };
            this.nudyaxisViceScaleNum = new System.Windows.Forms.NumericUpDown { Name = "nudyaxisViceScaleNum" };
            this.nudyaxisViceScaleLen = new System.Windows.Forms.NumericUpDown { Name = "nudyaxisViceScaleLen" };
            this.cmbyaxisScaleColor = new OfficePickers.ColorPicker.ComboBoxColorPicker { Name = "cmbyaxisScaleColor" };
            this.tabPage5 = new System.Windows.Forms.TabPage { Name = "tabPage5" };
            this.chkUseSearch = new System.Windows.Forms.CheckBox { Name = "chkUseSearch" };
            this.grpSearchType = new System.Windows.Forms.GroupBox { Name = "grpSearchType" };
            this.rdoSearchByDate = new System.Windows.Forms.RadioButton { Name = "rdoSearchByDate" };
            this.rdoSearchByPeriod = new System.Windows.Forms.RadioButton { Name = "rdoSearchByPeriod" };
            this.rdoSearchByChannel = new System.Windows.Forms.RadioButton { Name = "rdoSearchByChannel" };
            this.rdoRegCtrl = new System.Windows.Forms.RadioButton { Name = "rdoRegCtrl" };
            this.grpDate = new System.Windows.Forms.GroupBox { Name = "grpDate" };
            this.chkSearchDateReg = new System.Windows.Forms.CheckBox { Name = "chkSearchDateReg" };
            this.pnlsearchDate = new System.Windows.Forms.Panel { Name = "pnlsearchDate" };
            this.dtpSearchDate = new System.Windows.Forms.DateTimePicker { Name = "dtpSearchDate" };
            this.btnSearchDate = new System.Windows.Forms.Button { Name = "btnSearchDate" };
            this.lblDateTipsYear = new System.Windows.Forms.Label { Name = "lblDateTipsYear" };
            this.lblDateTipsMouth = new System.Windows.Forms.Label { Name = "lblDateTipsMouth" };
            this.lblDateTipsDay = new System.Windows.Forms.Label { Name = "lblDateTipsDay" };
            this.grpPeriod = new System.Windows.Forms.GroupBox { Name = "grpPeriod" };
            this.chkSearchPeriodReg = new System.Windows.Forms.CheckBox { Name = "chkSearchPeriodReg" };
            this.pnlPeriod = new System.Windows.Forms.Panel { Name = "pnlPeriod" };
            this.dtpFrom = new System.Windows.Forms.DateTimePicker { Name = "dtpFrom" };
            this.txtFromHour = new System.Windows.Forms.TextBox { Name = "txtFromHour" };
            this.txtFromMin = new System.Windows.Forms.TextBox { Name = "txtFromMin" };
            this.txtFromSec = new System.Windows.Forms.TextBox { Name = "txtFromSec" };
            this.dtpto = new System.Windows.Forms.DateTimePicker { Name = "dtpto" };
            this.txtToHour = new System.Windows.Forms.TextBox { Name = "txtToHour" };
            this.txtToMin = new System.Windows.Forms.TextBox { Name = "txtToMin" };
            this.txtToSec = new System.Windows.Forms.TextBox { Name = "txtToSec" };
            this.pnlSearchPeriod = new System.Windows.Forms.Panel { Name = "pnlSearchPeriod" };
            this.btnSearchTimePeriod = new System.Windows.Forms.Button { Name = "btnSearchTimePeriod" };
            this.lblPeriodDescribeFrom = new System.Windows.Forms.Label { Name = "lblPeriodDescribeFrom" };
            this.lblPeriodDescribeTo = new System.Windows.Forms.Label { Name = "lblPeriodDescribeTo" };
            this.grpNo = new System.Windows.Forms.GroupBox { Name = "grpNo" };
            this.cmbChannel = new System.Windows.Forms.ComboBox { Name = "cmbChannel" };
            this.chkSeachRegbyChannel = new System.Windows.Forms.CheckBox { Name = "chkSeachRegbyChannel" };
            this.btnSearchNo = new System.Windows.Forms.Button { Name = "btnSearchNo" };
            this.grpSearchReg = new System.Windows.Forms.GroupBox { Name = "grpSearchReg" };
            this.btnSearchModeReg = new System.Windows.Forms.Button { Name = "btnSearchModeReg" };
            this.btnSearchReg = new System.Windows.Forms.Button { Name = "btnSearchReg" };
            this.lblRegDescribe = new System.Windows.Forms.Label { Name = "lblRegDescribe" };
            this.grpSearchCtrl = new System.Windows.Forms.GroupBox { Name = "grpSearchCtrl" };
            this.btnSearchCtrl = new System.Windows.Forms.Button { Name = "btnSearchCtrl" };
            this.lbSearchNotice = new System.Windows.Forms.Label { Name = "lbSearchNotice" };
            this.exportSearchPanel = new Hmi.UI.UI.UserControls.ExportSearchPanel { Name = "exportSearchPanel" };
            this.tabPage6 = new System.Windows.Forms.TabPage { Name = "tabPage6" };
            this.securityPanel1 = new Hmi.UI.SecurityPanel { Name = "securityPanel1" };
            this.tabPage7 = new System.Windows.Forms.TabPage { Name = "tabPage7" };
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel { Name = "locationPanel1" };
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
            // The switches start on and the period box hidden, so that a unit's values change them
            // and their handlers show or hide the parts they own.
            chkGriddisplay.Checked = chkXscaleView.Checked = chkYscaleView.Checked = chkUseTmeScale.Checked = true;
            pnlViewPeriod.Visible = false;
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
            FlowLayoutPanel flow = new FlowLayoutPanel { Location = new Point(3, text == null ? 0 : 18) };
            foreach (Control c in children)
            {
                if (c is CheckBox || c is RadioButton || c is Label || c is Button) c.AutoSize = true;
                // A register button's text (the variable's name) is set later, by the code.
                if (c is Button) c.MinimumSize = new Size(100, 23);
            }
            flow.Controls.AddRange(children);
            flow.Size = flow.GetPreferredSize(new Size(620, 0));
            box.Text = text;
            box.Size = new Size(flow.Right + 3, flow.Bottom + 3);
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
