namespace Hmi.Units.Component.XYTrendChart
{
    partial class XYTrendChartForm
    {
        #region Designer generated code

  
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabXYTrendChart = new System.Windows.Forms.TabControl();
            this.tpBasic = new System.Windows.Forms.TabPage();
            this.tlpBasic = new System.Windows.Forms.TableLayoutPanel();
            this.grpControl = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbClear = new System.Windows.Forms.ComboBox();
            this.varUsedPanelPause = new Hmi.UI.VarUsedPanel();
            this.varUsedPanelClear = new Hmi.UI.VarUsedPanel();
            this.lblPause = new System.Windows.Forms.Label();
            this.lblClear = new System.Windows.Forms.Label();
            this.cmbPause = new System.Windows.Forms.ComboBox();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.grpDataFresh = new System.Windows.Forms.GroupBox();
            this.tlpDataFresh = new System.Windows.Forms.TableLayoutPanel();
            this.rdoCycle = new System.Windows.Forms.RadioButton();
            this.rdoTrigger = new System.Windows.Forms.RadioButton();
            this.movValueWord = new Hmi.UI.ManualOrVarPanel();
            this.cmbCycleUnit = new System.Windows.Forms.ComboBox();
            this.nudCycle = new System.Windows.Forms.NumericUpDown();
            this.lblCycle = new System.Windows.Forms.Label();
            this.lblCond = new System.Windows.Forms.Label();
            this.pnlTrigger = new System.Windows.Forms.Panel();
            this.rdoBit = new System.Windows.Forms.RadioButton();
            this.rdoWord = new System.Windows.Forms.RadioButton();
            this.dvTrigger = new Hmi.UI.GeneralAddrPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbCondWord = new System.Windows.Forms.ComboBox();
            this.cmbCondBit = new System.Windows.Forms.ComboBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpPoints = new System.Windows.Forms.GroupBox();
            this.tlpPoints = new System.Windows.Forms.TableLayoutPanel();
            this.lblPageTurned = new System.Windows.Forms.Label();
            this.lblPoints = new System.Windows.Forms.Label();
            this.nudPoints = new System.Windows.Forms.NumericUpDown();
            this.vspPoints = new Hmi.UI.VarUsedPanel();
            this.cmbPageTurned = new System.Windows.Forms.ComboBox();
            this.lblScreenPts = new System.Windows.Forms.Label();
            this.nudScreenPts = new System.Windows.Forms.NumericUpDown();
            this.vspPageTurned = new Hmi.UI.VarUsedPanel();
            this.lblSampleFunc = new System.Windows.Forms.Label();
            this.pnlSampleFunc = new System.Windows.Forms.Panel();
            this.rdoCover = new System.Windows.Forms.RadioButton();
            this.rdoClear = new System.Windows.Forms.RadioButton();
            this.rdoStop = new System.Windows.Forms.RadioButton();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.tlpRange = new System.Windows.Forms.TableLayoutPanel();
            this.grpRangeX = new System.Windows.Forms.GroupBox();
            this.tlpRangeX = new System.Windows.Forms.TableLayoutPanel();
            this.novUpperX = new Hmi.UI.NumOrVarPanel();
            this.novLowerX = new Hmi.UI.NumOrVarPanel();
            this.lblUpperX = new System.Windows.Forms.Label();
            this.lblLowerX = new System.Windows.Forms.Label();
            this.grpRangeY = new System.Windows.Forms.GroupBox();
            this.tlpRangeY = new System.Windows.Forms.TableLayoutPanel();
            this.lblLowerY = new System.Windows.Forms.Label();
            this.lblUpperY = new System.Windows.Forms.Label();
            this.novUpperY = new Hmi.UI.NumOrVarPanel();
            this.novLowerY = new Hmi.UI.NumOrVarPanel();
            this.chkZoom = new System.Windows.Forms.CheckBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.tpData = new System.Windows.Forms.TabPage();
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelChannel = new System.Windows.Forms.Button();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.ChannelId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XAsixAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XAsixType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.XAsixFmt = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.YAsixAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YAsixType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.YAsixFmt = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SampleAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleCondition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblCurveStyle = new System.Windows.Forms.Label();
            this.cmbCurveStyle = new Hmi.UI.ComboxXYLineChartStyle();
            this.grpLineStyle = new System.Windows.Forms.GroupBox();
            this.linePanel = new Hmi.UI.BorderStylePanel();
            this.grpDotStyle = new System.Windows.Forms.GroupBox();
            this.dotPanel = new Hmi.UI.UserControls.DotStylePanel();
            this.xjReferenceNum = new Hmi.UI.UserControls.XJInput();
            this.dgvReference = new System.Windows.Forms.DataGridView();
            this.LineId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineColor = new Hmi.UI.DataGridViewColourPickerColumn();
            this.LineMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LinePts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddChannel = new System.Windows.Forms.Button();
            this.btnAddReference = new System.Windows.Forms.Button();
            this.btnDelReference = new System.Windows.Forms.Button();
            this.lblChannelNum = new System.Windows.Forms.Label();
            this.nudChannelNum = new System.Windows.Forms.NumericUpDown();
            this.tpDisplay = new System.Windows.Forms.TabPage();
            this.tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.grpScaleY = new System.Windows.Forms.GroupBox();
            this.chkUseScaleY = new System.Windows.Forms.CheckBox();
            this.yScalePanel = new Hmi.Units.Component.XYTrendChart.ScaleStylePanel();
            this.grpScaleX = new System.Windows.Forms.GroupBox();
            this.chkUseScaleX = new System.Windows.Forms.CheckBox();
            this.xScalePanel = new Hmi.Units.Component.XYTrendChart.ScaleStylePanel();
            this.grpGrid = new System.Windows.Forms.GroupBox();
            this.chkGridUsed = new System.Windows.Forms.CheckBox();
            this.tlpGrid = new System.Windows.Forms.TableLayoutPanel();
            this.xjYAsixGridNum = new Hmi.UI.UserControls.XJInput();
            this.gridPanel = new Hmi.UI.BorderStylePanel();
            this.xjXAsixGridNum = new Hmi.UI.UserControls.XJInput();
            this.grpBackColor = new System.Windows.Forms.GroupBox();
            this.tlpBackColor = new System.Windows.Forms.TableLayoutPanel();
            this.cmbBackColorScale = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBackColorChart = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.locationPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabXYTrendChart.SuspendLayout();
            this.tpBasic.SuspendLayout();
            this.tlpBasic.SuspendLayout();
            this.grpControl.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpDataFresh.SuspendLayout();
            this.tlpDataFresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCycle)).BeginInit();
            this.pnlTrigger.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.grpPoints.SuspendLayout();
            this.tlpPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenPts)).BeginInit();
            this.pnlSampleFunc.SuspendLayout();
            this.grpRange.SuspendLayout();
            this.tlpRange.SuspendLayout();
            this.grpRangeX.SuspendLayout();
            this.tlpRangeX.SuspendLayout();
            this.grpRangeY.SuspendLayout();
            this.tlpRangeY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            this.tpData.SuspendLayout();
            this.tlpData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.grpLineStyle.SuspendLayout();
            this.grpDotStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChannelNum)).BeginInit();
            this.tpDisplay.SuspendLayout();
            this.tlpDisplay.SuspendLayout();
            this.grpScaleY.SuspendLayout();
            this.grpScaleX.SuspendLayout();
            this.grpGrid.SuspendLayout();
            this.tlpGrid.SuspendLayout();
            this.grpBackColor.SuspendLayout();
            this.tlpBackColor.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Controls.Add(this.tabXYTrendChart, 0, 0);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(5, 5);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 1;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Size = new System.Drawing.Size(509, 791);
            this.tlpBase.TabIndex = 1;
            // 
            // tabXYTrendChart
            // 
            this.tabXYTrendChart.Controls.Add(this.tpBasic);
            this.tabXYTrendChart.Controls.Add(this.tpData);
            this.tabXYTrendChart.Controls.Add(this.tpDisplay);
            this.tabXYTrendChart.Controls.Add(this.tpSecurity);
            this.tabXYTrendChart.Controls.Add(this.tpPosition);
            this.tabXYTrendChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabXYTrendChart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabXYTrendChart.ItemSize = new System.Drawing.Size(86, 22);
            this.tabXYTrendChart.Location = new System.Drawing.Point(3, 3);
            this.tabXYTrendChart.Name = "tabXYTrendChart";
            this.tabXYTrendChart.SelectedIndex = 0;
            this.tabXYTrendChart.Size = new System.Drawing.Size(503, 785);
            this.tabXYTrendChart.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabXYTrendChart.TabIndex = 0;
            // 
            // tpBasic
            // 
            this.tpBasic.Controls.Add(this.tlpBasic);
            this.tpBasic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpBasic.Location = new System.Drawing.Point(4, 26);
            this.tpBasic.Name = "tpBasic";
            this.tpBasic.Size = new System.Drawing.Size(495, 755);
            this.tpBasic.TabIndex = 0;
            this.tpBasic.Text = "基本属性";
            this.tpBasic.UseVisualStyleBackColor = true;
            // 
            // tlpBasic
            // 
            this.tlpBasic.ColumnCount = 3;
            this.tlpBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasic.Controls.Add(this.grpControl, 0, 5);
            this.tlpBasic.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpBasic.Controls.Add(this.grpDataFresh, 0, 1);
            this.tlpBasic.Controls.Add(this.grpPoints, 0, 3);
            this.tlpBasic.Controls.Add(this.grpRange, 0, 4);
            this.tlpBasic.Controls.Add(this.chkZoom, 0, 2);
            this.tlpBasic.Controls.Add(this.lblZoom, 1, 2);
            this.tlpBasic.Controls.Add(this.nudZoom, 2, 2);
            this.tlpBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBasic.Location = new System.Drawing.Point(0, 0);
            this.tlpBasic.Name = "tlpBasic";
            this.tlpBasic.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpBasic.RowCount = 6;
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 202F));
            this.tlpBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasic.Size = new System.Drawing.Size(495, 755);
            this.tlpBasic.TabIndex = 0;
            // 
            // grpControl
            // 
            this.tlpBasic.SetColumnSpan(this.grpControl, 3);
            this.grpControl.Controls.Add(this.tableLayoutPanel2);
            this.grpControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpControl.Location = new System.Drawing.Point(6, 664);
            this.grpControl.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpControl.Name = "grpControl";
            this.grpControl.Padding = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.grpControl.Size = new System.Drawing.Size(483, 88);
            this.grpControl.TabIndex = 20;
            this.grpControl.TabStop = false;
            this.grpControl.Text = "控制设置";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel2.Controls.Add(this.cmbClear, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.varUsedPanelPause, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.varUsedPanelClear, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblPause, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblClear, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbPause, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(16, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(464, 66);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cmbClear
            // 
            this.cmbClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbClear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClear.FormattingEnabled = true;
            this.cmbClear.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbClear.Location = new System.Drawing.Point(257, 39);
            this.cmbClear.Name = "cmbClear";
            this.cmbClear.Size = new System.Drawing.Size(80, 25);
            this.cmbClear.TabIndex = 5;
            this.cmbClear.Visible = false;
            // 
            // varUsedPanelPause
            // 
            this.varUsedPanelPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.varUsedPanelPause.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.varUsedPanelPause.Location = new System.Drawing.Point(3, 3);
            this.varUsedPanelPause.Name = "varUsedPanelPause";
            this.varUsedPanelPause.Size = new System.Drawing.Size(179, 26);
            this.varUsedPanelPause.TabIndex = 0;
            this.varUsedPanelPause.Title = "暂停控制";
            this.varUsedPanelPause.Used = false;
            // 
            // varUsedPanelClear
            // 
            this.varUsedPanelClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.varUsedPanelClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.varUsedPanelClear.Location = new System.Drawing.Point(3, 36);
            this.varUsedPanelClear.Name = "varUsedPanelClear";
            this.varUsedPanelClear.Size = new System.Drawing.Size(179, 26);
            this.varUsedPanelClear.TabIndex = 1;
            this.varUsedPanelClear.Title = "清除控制";
            this.varUsedPanelClear.Used = false;
            // 
            // lblPause
            // 
            this.lblPause.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new System.Drawing.Point(195, 8);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new System.Drawing.Size(56, 17);
            this.lblPause.TabIndex = 2;
            this.lblPause.Text = "触发条件";
            this.lblPause.Visible = false;
            // 
            // lblClear
            // 
            this.lblClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblClear.AutoSize = true;
            this.lblClear.Location = new System.Drawing.Point(195, 41);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(56, 17);
            this.lblClear.TabIndex = 3;
            this.lblClear.Text = "触发条件";
            this.lblClear.Visible = false;
            // 
            // cmbPause
            // 
            this.cmbPause.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPause.FormattingEnabled = true;
            this.cmbPause.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbPause.Location = new System.Drawing.Point(257, 6);
            this.cmbPause.Name = "cmbPause";
            this.cmbPause.Size = new System.Drawing.Size(80, 25);
            this.cmbPause.TabIndex = 4;
            this.cmbPause.Visible = false;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.AutoScroll = true;
            this.tlpBasic.SetColumnSpan(this.ctrlDescPanel, 3);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(41, 11);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(41, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(451, 60);
            this.ctrlDescPanel.TabIndex = 0;
            // 
            // grpDataFresh
            // 
            this.tlpBasic.SetColumnSpan(this.grpDataFresh, 3);
            this.grpDataFresh.Controls.Add(this.tlpDataFresh);
            this.grpDataFresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDataFresh.Location = new System.Drawing.Point(6, 77);
            this.grpDataFresh.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpDataFresh.Name = "grpDataFresh";
            this.grpDataFresh.Size = new System.Drawing.Size(483, 192);
            this.grpDataFresh.TabIndex = 1;
            this.grpDataFresh.TabStop = false;
            this.grpDataFresh.Text = "采集方式";
            // 
            // tlpDataFresh
            // 
            this.tlpDataFresh.ColumnCount = 6;
            this.tlpDataFresh.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpDataFresh.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpDataFresh.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tlpDataFresh.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpDataFresh.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDataFresh.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDataFresh.Controls.Add(this.rdoCycle, 0, 0);
            this.tlpDataFresh.Controls.Add(this.rdoTrigger, 0, 1);
            this.tlpDataFresh.Controls.Add(this.movValueWord, 2, 3);
            this.tlpDataFresh.Controls.Add(this.cmbCycleUnit, 3, 0);
            this.tlpDataFresh.Controls.Add(this.nudCycle, 2, 0);
            this.tlpDataFresh.Controls.Add(this.lblCycle, 1, 0);
            this.tlpDataFresh.Controls.Add(this.lblCond, 0, 3);
            this.tlpDataFresh.Controls.Add(this.pnlTrigger, 1, 1);
            this.tlpDataFresh.Controls.Add(this.dvTrigger, 0, 2);
            this.tlpDataFresh.Controls.Add(this.panel1, 1, 3);
            this.tlpDataFresh.Controls.Add(this.lblDecimal, 4, 3);
            this.tlpDataFresh.Controls.Add(this.nudDecimal, 5, 3);
            this.tlpDataFresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDataFresh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpDataFresh.Location = new System.Drawing.Point(3, 17);
            this.tlpDataFresh.Name = "tlpDataFresh";
            this.tlpDataFresh.RowCount = 4;
            this.tlpDataFresh.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDataFresh.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpDataFresh.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDataFresh.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDataFresh.Size = new System.Drawing.Size(477, 172);
            this.tlpDataFresh.TabIndex = 0;
            // 
            // rdoCycle
            // 
            this.rdoCycle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoCycle.AutoSize = true;
            this.rdoCycle.Checked = true;
            this.rdoCycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCycle.Location = new System.Drawing.Point(18, 4);
            this.rdoCycle.Margin = new System.Windows.Forms.Padding(18, 3, 0, 3);
            this.rdoCycle.Name = "rdoCycle";
            this.rdoCycle.Size = new System.Drawing.Size(74, 21);
            this.rdoCycle.TabIndex = 0;
            this.rdoCycle.TabStop = true;
            this.rdoCycle.Text = "周期采集";
            this.rdoCycle.UseVisualStyleBackColor = true;
            // 
            // rdoTrigger
            // 
            this.rdoTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoTrigger.AutoSize = true;
            this.rdoTrigger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoTrigger.Location = new System.Drawing.Point(18, 33);
            this.rdoTrigger.Margin = new System.Windows.Forms.Padding(18, 3, 0, 3);
            this.rdoTrigger.Name = "rdoTrigger";
            this.rdoTrigger.Size = new System.Drawing.Size(74, 21);
            this.rdoTrigger.TabIndex = 1;
            this.rdoTrigger.Text = "触发采集";
            this.rdoTrigger.UseVisualStyleBackColor = true;
            // 
            // movValueWord
            // 
            this.movValueWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.movValueWord.AnchorType = System.Windows.Forms.AnchorStyles.Left;
            this.movValueWord.BoxWidth = 60;
            this.tlpDataFresh.SetColumnSpan(this.movValueWord, 2);
            this.movValueWord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.movValueWord.Location = new System.Drawing.Point(164, 142);
            this.movValueWord.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.movValueWord.Name = "movValueWord";
            this.movValueWord.NumVal = 0D;
            this.movValueWord.Size = new System.Drawing.Size(165, 26);
            this.movValueWord.TabIndex = 11;
            // 
            // cmbCycleUnit
            // 
            this.cmbCycleUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCycleUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCycleUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCycleUnit.FormattingEnabled = true;
            this.cmbCycleUnit.Items.AddRange(new object[] {
            "0.1秒",
            "秒",
            "分"});
            this.cmbCycleUnit.Location = new System.Drawing.Point(249, 3);
            this.cmbCycleUnit.Name = "cmbCycleUnit";
            this.cmbCycleUnit.Size = new System.Drawing.Size(65, 25);
            this.cmbCycleUnit.TabIndex = 3;
            // 
            // nudCycle
            // 
            this.nudCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudCycle.Location = new System.Drawing.Point(167, 4);
            this.nudCycle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.nudCycle.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudCycle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCycle.Name = "nudCycle";
            this.nudCycle.Size = new System.Drawing.Size(76, 23);
            this.nudCycle.TabIndex = 4;
            this.nudCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCycle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCycle
            // 
            this.lblCycle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCycle.AutoSize = true;
            this.lblCycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCycle.Location = new System.Drawing.Point(103, 6);
            this.lblCycle.Margin = new System.Windows.Forms.Padding(11, 0, 3, 0);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(56, 17);
            this.lblCycle.TabIndex = 5;
            this.lblCycle.Text = "采样周期";
            this.lblCycle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCond
            // 
            this.lblCond.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCond.AutoSize = true;
            this.lblCond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCond.Location = new System.Drawing.Point(34, 146);
            this.lblCond.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.lblCond.Name = "lblCond";
            this.lblCond.Size = new System.Drawing.Size(56, 17);
            this.lblCond.TabIndex = 8;
            this.lblCond.Text = "启用条件";
            // 
            // pnlTrigger
            // 
            this.tlpDataFresh.SetColumnSpan(this.pnlTrigger, 3);
            this.pnlTrigger.Controls.Add(this.rdoBit);
            this.pnlTrigger.Controls.Add(this.rdoWord);
            this.pnlTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTrigger.Location = new System.Drawing.Point(106, 32);
            this.pnlTrigger.Margin = new System.Windows.Forms.Padding(14, 2, 15, 1);
            this.pnlTrigger.Name = "pnlTrigger";
            this.pnlTrigger.Size = new System.Drawing.Size(208, 25);
            this.pnlTrigger.TabIndex = 12;
            // 
            // rdoBit
            // 
            this.rdoBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoBit.AutoSize = true;
            this.rdoBit.Checked = true;
            this.rdoBit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBit.Location = new System.Drawing.Point(0, 1);
            this.rdoBit.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.rdoBit.Name = "rdoBit";
            this.rdoBit.Size = new System.Drawing.Size(38, 21);
            this.rdoBit.TabIndex = 6;
            this.rdoBit.TabStop = true;
            this.rdoBit.Text = "位";
            this.rdoBit.UseVisualStyleBackColor = true;
            // 
            // rdoWord
            // 
            this.rdoWord.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoWord.AutoSize = true;
            this.rdoWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoWord.Location = new System.Drawing.Point(130, 2);
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.Size = new System.Drawing.Size(38, 21);
            this.rdoWord.TabIndex = 7;
            this.rdoWord.Text = "字";
            this.rdoWord.UseVisualStyleBackColor = true;
            // 
            // dvTrigger
            // 
            this.dvTrigger.AllowBit = true;
            this.tlpDataFresh.SetColumnSpan(this.dvTrigger, 6);
            this.dvTrigger.DataTypeAttributes = null;
            this.dvTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvTrigger.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvTrigger.FormatEnabled = true;
            this.dvTrigger.IsAllowIndirect = true;
            this.dvTrigger.IsAllowUseLabel = true;
            this.dvTrigger.IsLabelArray = false;
            this.dvTrigger.IsShowCodeSysDevice = true;
            this.dvTrigger.IsSupportByte = false;
            this.dvTrigger.IsSupportChar = false;
            this.dvTrigger.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvTrigger.Location = new System.Drawing.Point(31, 58);
            this.dvTrigger.Margin = new System.Windows.Forms.Padding(31, 0, 3, 0);
            this.dvTrigger.Name = "dvTrigger";
            this.dvTrigger.OffsetVarInfo = null;
            this.dvTrigger.PlcDevice = "";
            this.dvTrigger.Size = new System.Drawing.Size(443, 80);
            this.dvTrigger.TabIndex = 13;
            this.dvTrigger.TypeEnabled = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbCondWord);
            this.panel1.Controls.Add(this.cmbCondBit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(92, 138);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(72, 34);
            this.panel1.TabIndex = 14;
            // 
            // cmbCondWord
            // 
            this.cmbCondWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondWord.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCondWord.FormattingEnabled = true;
            this.cmbCondWord.Items.AddRange(new object[] {
            "<",
            ">",
            "<=",
            ">=",
            "==",
            "!="});
            this.cmbCondWord.Location = new System.Drawing.Point(1, 6);
            this.cmbCondWord.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.cmbCondWord.Name = "cmbCondWord";
            this.cmbCondWord.Size = new System.Drawing.Size(68, 22);
            this.cmbCondWord.TabIndex = 10;
            // 
            // cmbCondBit
            // 
            this.cmbCondBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondBit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCondBit.FormattingEnabled = true;
            this.cmbCondBit.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbCondBit.Location = new System.Drawing.Point(1, 4);
            this.cmbCondBit.Name = "cmbCondBit";
            this.cmbCondBit.Size = new System.Drawing.Size(65, 25);
            this.cmbCondBit.TabIndex = 9;
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(332, 146);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 15;
            this.lblDecimal.Text = "小数位数";
            this.lblDecimal.Visible = false;
            // 
            // nudDecimal
            // 
            this.nudDecimal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimal.Location = new System.Drawing.Point(391, 143);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(66, 23);
            this.nudDecimal.TabIndex = 16;
            this.nudDecimal.Visible = false;
            // 
            // grpPoints
            // 
            this.tlpBasic.SetColumnSpan(this.grpPoints, 3);
            this.grpPoints.Controls.Add(this.tlpPoints);
            this.grpPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPoints.Location = new System.Drawing.Point(6, 304);
            this.grpPoints.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpPoints.Name = "grpPoints";
            this.grpPoints.Size = new System.Drawing.Size(483, 152);
            this.grpPoints.TabIndex = 15;
            this.grpPoints.TabStop = false;
            this.grpPoints.Text = "点数设置";
            // 
            // tlpPoints
            // 
            this.tlpPoints.ColumnCount = 3;
            this.tlpPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPoints.Controls.Add(this.lblPageTurned, 0, 4);
            this.tlpPoints.Controls.Add(this.lblPoints, 0, 0);
            this.tlpPoints.Controls.Add(this.nudPoints, 1, 0);
            this.tlpPoints.Controls.Add(this.vspPoints, 2, 0);
            this.tlpPoints.Controls.Add(this.cmbPageTurned, 1, 4);
            this.tlpPoints.Controls.Add(this.lblScreenPts, 0, 3);
            this.tlpPoints.Controls.Add(this.nudScreenPts, 1, 3);
            this.tlpPoints.Controls.Add(this.vspPageTurned, 2, 4);
            this.tlpPoints.Controls.Add(this.lblSampleFunc, 0, 1);
            this.tlpPoints.Controls.Add(this.pnlSampleFunc, 0, 2);
            this.tlpPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPoints.Location = new System.Drawing.Point(3, 17);
            this.tlpPoints.Name = "tlpPoints";
            this.tlpPoints.RowCount = 5;
            this.tlpPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPoints.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPoints.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPoints.Size = new System.Drawing.Size(477, 132);
            this.tlpPoints.TabIndex = 0;
            // 
            // lblPageTurned
            // 
            this.lblPageTurned.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPageTurned.AutoSize = true;
            this.lblPageTurned.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPageTurned.Location = new System.Drawing.Point(36, 111);
            this.lblPageTurned.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblPageTurned.Name = "lblPageTurned";
            this.lblPageTurned.Size = new System.Drawing.Size(56, 17);
            this.lblPageTurned.TabIndex = 14;
            this.lblPageTurned.Text = "翻页控制";
            this.lblPageTurned.Visible = false;
            // 
            // lblPoints
            // 
            this.lblPoints.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPoints.AutoSize = true;
            this.lblPoints.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoints.Location = new System.Drawing.Point(34, 5);
            this.lblPoints.Margin = new System.Windows.Forms.Padding(3, 1, 2, 0);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(56, 17);
            this.lblPoints.TabIndex = 9;
            this.lblPoints.Text = "采样点数";
            // 
            // nudPoints
            // 
            this.nudPoints.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudPoints.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPoints.Location = new System.Drawing.Point(106, 3);
            this.nudPoints.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.nudPoints.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.nudPoints.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPoints.Name = "nudPoints";
            this.nudPoints.Size = new System.Drawing.Size(110, 23);
            this.nudPoints.TabIndex = 10;
            this.nudPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPoints.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // vspPoints
            // 
            this.vspPoints.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.vspPoints.Location = new System.Drawing.Point(225, 2);
            this.vspPoints.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.vspPoints.Name = "vspPoints";
            this.vspPoints.Size = new System.Drawing.Size(160, 23);
            this.vspPoints.TabIndex = 11;
            this.vspPoints.Title = "使用寄存器";
            this.vspPoints.Used = false;
            this.vspPoints.Visible = false;
            // 
            // cmbPageTurned
            // 
            this.cmbPageTurned.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPageTurned.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageTurned.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPageTurned.FormattingEnabled = true;
            this.cmbPageTurned.Items.AddRange(new object[] {
            "滚动条",
            "寄存器控制"});
            this.cmbPageTurned.Location = new System.Drawing.Point(106, 107);
            this.cmbPageTurned.Margin = new System.Windows.Forms.Padding(14, 0, 6, 0);
            this.cmbPageTurned.Name = "cmbPageTurned";
            this.cmbPageTurned.Size = new System.Drawing.Size(110, 25);
            this.cmbPageTurned.TabIndex = 15;
            this.cmbPageTurned.Visible = false;
            // 
            // lblScreenPts
            // 
            this.lblScreenPts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblScreenPts.AutoSize = true;
            this.lblScreenPts.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScreenPts.Location = new System.Drawing.Point(36, 82);
            this.lblScreenPts.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblScreenPts.Name = "lblScreenPts";
            this.lblScreenPts.Size = new System.Drawing.Size(56, 17);
            this.lblScreenPts.TabIndex = 12;
            this.lblScreenPts.Text = "每屏点数";
            this.lblScreenPts.Visible = false;
            // 
            // nudScreenPts
            // 
            this.nudScreenPts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudScreenPts.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudScreenPts.Location = new System.Drawing.Point(106, 79);
            this.nudScreenPts.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.nudScreenPts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScreenPts.Name = "nudScreenPts";
            this.nudScreenPts.Size = new System.Drawing.Size(110, 23);
            this.nudScreenPts.TabIndex = 13;
            this.nudScreenPts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScreenPts.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudScreenPts.Visible = false;
            // 
            // vspPageTurned
            // 
            this.vspPageTurned.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.vspPageTurned.Location = new System.Drawing.Point(225, 108);
            this.vspPageTurned.Name = "vspPageTurned";
            this.vspPageTurned.Size = new System.Drawing.Size(160, 23);
            this.vspPageTurned.TabIndex = 16;
            this.vspPageTurned.Title = "使用寄存器";
            this.vspPageTurned.Used = false;
            this.vspPageTurned.Visible = false;
            // 
            // lblSampleFunc
            // 
            this.lblSampleFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSampleFunc.AutoSize = true;
            this.tlpPoints.SetColumnSpan(this.lblSampleFunc, 2);
            this.lblSampleFunc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSampleFunc.Location = new System.Drawing.Point(34, 31);
            this.lblSampleFunc.Margin = new System.Windows.Forms.Padding(34, 0, 3, 0);
            this.lblSampleFunc.Name = "lblSampleFunc";
            this.lblSampleFunc.Size = new System.Drawing.Size(80, 17);
            this.lblSampleFunc.TabIndex = 17;
            this.lblSampleFunc.Text = "采集处理方式";
            // 
            // pnlSampleFunc
            // 
            this.tlpPoints.SetColumnSpan(this.pnlSampleFunc, 3);
            this.pnlSampleFunc.Controls.Add(this.rdoCover);
            this.pnlSampleFunc.Controls.Add(this.rdoClear);
            this.pnlSampleFunc.Controls.Add(this.rdoStop);
            this.pnlSampleFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSampleFunc.Location = new System.Drawing.Point(14, 50);
            this.pnlSampleFunc.Margin = new System.Windows.Forms.Padding(14, 2, 3, 1);
            this.pnlSampleFunc.Name = "pnlSampleFunc";
            this.pnlSampleFunc.Size = new System.Drawing.Size(460, 25);
            this.pnlSampleFunc.TabIndex = 18;
            // 
            // rdoCover
            // 
            this.rdoCover.AutoSize = true;
            this.rdoCover.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCover.Location = new System.Drawing.Point(312, 2);
            this.rdoCover.Name = "rdoCover";
            this.rdoCover.Size = new System.Drawing.Size(74, 21);
            this.rdoCover.TabIndex = 2;
            this.rdoCover.TabStop = true;
            this.rdoCover.Text = "循环覆盖";
            this.rdoCover.UseVisualStyleBackColor = true;
            // 
            // rdoClear
            // 
            this.rdoClear.AutoSize = true;
            this.rdoClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoClear.Location = new System.Drawing.Point(160, 2);
            this.rdoClear.Name = "rdoClear";
            this.rdoClear.Size = new System.Drawing.Size(122, 21);
            this.rdoClear.TabIndex = 1;
            this.rdoClear.TabStop = true;
            this.rdoClear.Text = "清除数据重新取样";
            this.rdoClear.UseVisualStyleBackColor = true;
            // 
            // rdoStop
            // 
            this.rdoStop.AutoSize = true;
            this.rdoStop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoStop.Location = new System.Drawing.Point(55, 2);
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.Size = new System.Drawing.Size(74, 21);
            this.rdoStop.TabIndex = 0;
            this.rdoStop.TabStop = true;
            this.rdoStop.Text = "停止取样";
            this.rdoStop.UseVisualStyleBackColor = true;
            // 
            // grpRange
            // 
            this.tlpBasic.SetColumnSpan(this.grpRange, 3);
            this.grpRange.Controls.Add(this.tlpRange);
            this.grpRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRange.Location = new System.Drawing.Point(6, 462);
            this.grpRange.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(483, 196);
            this.grpRange.TabIndex = 16;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "范围上下限";
            // 
            // tlpRange
            // 
            this.tlpRange.ColumnCount = 1;
            this.tlpRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRange.Controls.Add(this.grpRangeX, 0, 0);
            this.tlpRange.Controls.Add(this.grpRangeY, 0, 1);
            this.tlpRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRange.Location = new System.Drawing.Point(3, 17);
            this.tlpRange.Name = "tlpRange";
            this.tlpRange.RowCount = 2;
            this.tlpRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRange.Size = new System.Drawing.Size(477, 176);
            this.tlpRange.TabIndex = 0;
            // 
            // grpRangeX
            // 
            this.grpRangeX.BackColor = System.Drawing.Color.White;
            this.grpRangeX.Controls.Add(this.tlpRangeX);
            this.grpRangeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRangeX.Location = new System.Drawing.Point(3, 3);
            this.grpRangeX.Name = "grpRangeX";
            this.grpRangeX.Size = new System.Drawing.Size(471, 82);
            this.grpRangeX.TabIndex = 3;
            this.grpRangeX.TabStop = false;
            this.grpRangeX.Text = "X轴";
            // 
            // tlpRangeX
            // 
            this.tlpRangeX.ColumnCount = 4;
            this.tlpRangeX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpRangeX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpRangeX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpRangeX.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRangeX.Controls.Add(this.novUpperX, 1, 0);
            this.tlpRangeX.Controls.Add(this.novLowerX, 3, 0);
            this.tlpRangeX.Controls.Add(this.lblUpperX, 0, 0);
            this.tlpRangeX.Controls.Add(this.lblLowerX, 2, 0);
            this.tlpRangeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRangeX.Location = new System.Drawing.Point(3, 17);
            this.tlpRangeX.Name = "tlpRangeX";
            this.tlpRangeX.RowCount = 1;
            this.tlpRangeX.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRangeX.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpRangeX.Size = new System.Drawing.Size(465, 62);
            this.tlpRangeX.TabIndex = 3;
            // 
            // novUpperX
            // 
            this.novUpperX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.novUpperX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.novUpperX.Location = new System.Drawing.Point(63, 3);
            this.novUpperX.Name = "novUpperX";
            this.novUpperX.NumVal = 0D;
            this.novUpperX.Size = new System.Drawing.Size(150, 56);
            this.novUpperX.TabIndex = 1;
            // 
            // novLowerX
            // 
            this.novLowerX.Dock = System.Windows.Forms.DockStyle.Left;
            this.novLowerX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.novLowerX.Location = new System.Drawing.Point(281, 3);
            this.novLowerX.Name = "novLowerX";
            this.novLowerX.NumVal = 0D;
            this.novLowerX.Size = new System.Drawing.Size(150, 56);
            this.novLowerX.TabIndex = 2;
            // 
            // lblUpperX
            // 
            this.lblUpperX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperX.AutoSize = true;
            this.lblUpperX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperX.Location = new System.Drawing.Point(28, 9);
            this.lblUpperX.Margin = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.lblUpperX.Name = "lblUpperX";
            this.lblUpperX.Size = new System.Drawing.Size(32, 17);
            this.lblUpperX.TabIndex = 3;
            this.lblUpperX.Text = "上限";
            // 
            // lblLowerX
            // 
            this.lblLowerX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerX.AutoSize = true;
            this.lblLowerX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerX.Location = new System.Drawing.Point(246, 9);
            this.lblLowerX.Margin = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.lblLowerX.Name = "lblLowerX";
            this.lblLowerX.Size = new System.Drawing.Size(32, 17);
            this.lblLowerX.TabIndex = 4;
            this.lblLowerX.Text = "下限";
            // 
            // grpRangeY
            // 
            this.grpRangeY.BackColor = System.Drawing.Color.White;
            this.grpRangeY.Controls.Add(this.tlpRangeY);
            this.grpRangeY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRangeY.Location = new System.Drawing.Point(3, 91);
            this.grpRangeY.Name = "grpRangeY";
            this.grpRangeY.Size = new System.Drawing.Size(471, 82);
            this.grpRangeY.TabIndex = 4;
            this.grpRangeY.TabStop = false;
            this.grpRangeY.Text = "Y轴";
            // 
            // tlpRangeY
            // 
            this.tlpRangeY.ColumnCount = 4;
            this.tlpRangeY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpRangeY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpRangeY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpRangeY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRangeY.Controls.Add(this.lblLowerY, 2, 0);
            this.tlpRangeY.Controls.Add(this.lblUpperY, 0, 0);
            this.tlpRangeY.Controls.Add(this.novUpperY, 1, 0);
            this.tlpRangeY.Controls.Add(this.novLowerY, 3, 0);
            this.tlpRangeY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRangeY.Location = new System.Drawing.Point(3, 17);
            this.tlpRangeY.Name = "tlpRangeY";
            this.tlpRangeY.RowCount = 1;
            this.tlpRangeY.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRangeY.Size = new System.Drawing.Size(465, 62);
            this.tlpRangeY.TabIndex = 5;
            // 
            // lblLowerY
            // 
            this.lblLowerY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerY.AutoSize = true;
            this.lblLowerY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerY.Location = new System.Drawing.Point(246, 9);
            this.lblLowerY.Margin = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.lblLowerY.Name = "lblLowerY";
            this.lblLowerY.Size = new System.Drawing.Size(32, 17);
            this.lblLowerY.TabIndex = 6;
            this.lblLowerY.Text = "下限";
            // 
            // lblUpperY
            // 
            this.lblUpperY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperY.AutoSize = true;
            this.lblUpperY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperY.Location = new System.Drawing.Point(28, 9);
            this.lblUpperY.Margin = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.lblUpperY.Name = "lblUpperY";
            this.lblUpperY.Size = new System.Drawing.Size(32, 17);
            this.lblUpperY.TabIndex = 5;
            this.lblUpperY.Text = "上限";
            // 
            // novUpperY
            // 
            this.novUpperY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.novUpperY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.novUpperY.Location = new System.Drawing.Point(63, 3);
            this.novUpperY.Name = "novUpperY";
            this.novUpperY.NumVal = 0D;
            this.novUpperY.Size = new System.Drawing.Size(150, 56);
            this.novUpperY.TabIndex = 3;
            // 
            // novLowerY
            // 
            this.novLowerY.Dock = System.Windows.Forms.DockStyle.Left;
            this.novLowerY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.novLowerY.Location = new System.Drawing.Point(281, 3);
            this.novLowerY.Name = "novLowerY";
            this.novLowerY.NumVal = 0D;
            this.novLowerY.Size = new System.Drawing.Size(150, 56);
            this.novLowerY.TabIndex = 4;
            // 
            // chkZoom
            // 
            this.chkZoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkZoom.AutoSize = true;
            this.chkZoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkZoom.Location = new System.Drawing.Point(47, 276);
            this.chkZoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkZoom.Name = "chkZoom";
            this.chkZoom.Size = new System.Drawing.Size(51, 21);
            this.chkZoom.TabIndex = 17;
            this.chkZoom.Text = "缩放";
            this.chkZoom.UseVisualStyleBackColor = true;
            this.chkZoom.Visible = false;
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblZoom.AutoSize = true;
            this.lblZoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZoom.Location = new System.Drawing.Point(119, 278);
            this.lblZoom.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(51, 17);
            this.lblZoom.TabIndex = 18;
            this.lblZoom.Text = "比例(%)";
            this.lblZoom.Visible = false;
            // 
            // nudZoom
            // 
            this.nudZoom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudZoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudZoom.Location = new System.Drawing.Point(173, 275);
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(70, 23);
            this.nudZoom.TabIndex = 19;
            this.nudZoom.Visible = false;
            // 
            // tpData
            // 
            this.tpData.Controls.Add(this.tlpData);
            this.tpData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpData.Location = new System.Drawing.Point(4, 26);
            this.tpData.Name = "tpData";
            this.tpData.Size = new System.Drawing.Size(495, 755);
            this.tpData.TabIndex = 1;
            this.tpData.Text = "数据";
            this.tpData.UseVisualStyleBackColor = true;
            // 
            // tlpData
            // 
            this.tlpData.ColumnCount = 4;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Controls.Add(this.btnDelChannel, 3, 0);
            this.tlpData.Controls.Add(this.dgvChannel, 0, 1);
            this.tlpData.Controls.Add(this.lblCurveStyle, 0, 2);
            this.tlpData.Controls.Add(this.cmbCurveStyle, 1, 2);
            this.tlpData.Controls.Add(this.grpLineStyle, 0, 3);
            this.tlpData.Controls.Add(this.grpDotStyle, 0, 4);
            this.tlpData.Controls.Add(this.xjReferenceNum, 0, 5);
            this.tlpData.Controls.Add(this.dgvReference, 0, 6);
            this.tlpData.Controls.Add(this.btnAddChannel, 2, 0);
            this.tlpData.Controls.Add(this.btnAddReference, 2, 5);
            this.tlpData.Controls.Add(this.btnDelReference, 3, 5);
            this.tlpData.Controls.Add(this.lblChannelNum, 0, 0);
            this.tlpData.Controls.Add(this.nudChannelNum, 1, 0);
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.Location = new System.Drawing.Point(0, 0);
            this.tlpData.Name = "tlpData";
            this.tlpData.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpData.RowCount = 7;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpData.Size = new System.Drawing.Size(495, 755);
            this.tlpData.TabIndex = 0;
            // 
            // btnDelChannel
            // 
            this.btnDelChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelChannel.Location = new System.Drawing.Point(284, 8);
            this.btnDelChannel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnDelChannel.Name = "btnDelChannel";
            this.btnDelChannel.Size = new System.Drawing.Size(75, 25);
            this.btnDelChannel.TabIndex = 9;
            this.btnDelChannel.Text = "删除通道";
            this.btnDelChannel.UseVisualStyleBackColor = true;
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeColumns = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvChannel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvChannel.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChannel.ColumnHeadersHeight = 24;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelId,
            this.XAsixAddr,
            this.XAsixType,
            this.XAsixFmt,
            this.YAsixAddr,
            this.YAsixType,
            this.YAsixFmt,
            this.SampleAddr,
            this.SampleCondition});
            this.tlpData.SetColumnSpan(this.dgvChannel, 4);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChannel.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.Location = new System.Drawing.Point(6, 36);
            this.dgvChannel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(483, 160);
            this.dgvChannel.TabIndex = 1;
            // 
            // ChannelId
            // 
            this.ChannelId.DataPropertyName = "ChannelId";
            this.ChannelId.HeaderText = "通道";
            this.ChannelId.Name = "ChannelId";
            this.ChannelId.ReadOnly = true;
            this.ChannelId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChannelId.Width = 40;
            // 
            // XAsixAddr
            // 
            this.XAsixAddr.DataPropertyName = "XAsixVarInfo";
            this.XAsixAddr.HeaderText = "X轴地址";
            this.XAsixAddr.Name = "XAsixAddr";
            this.XAsixAddr.ReadOnly = true;
            this.XAsixAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.XAsixAddr.Width = 70;
            // 
            // XAsixType
            // 
            this.XAsixType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.XAsixType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XAsixType.HeaderText = "数据类型";
            this.XAsixType.Name = "XAsixType";
            this.XAsixType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.XAsixType.Width = 72;
            // 
            // XAsixFmt
            // 
            this.XAsixFmt.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.XAsixFmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XAsixFmt.HeaderText = "数据格式";
            this.XAsixFmt.Name = "XAsixFmt";
            this.XAsixFmt.Width = 88;
            // 
            // YAsixAddr
            // 
            this.YAsixAddr.DataPropertyName = "YAsixVarInfo";
            this.YAsixAddr.HeaderText = "Y轴地址";
            this.YAsixAddr.Name = "YAsixAddr";
            this.YAsixAddr.ReadOnly = true;
            this.YAsixAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.YAsixAddr.Width = 70;
            // 
            // YAsixType
            // 
            this.YAsixType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.YAsixType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YAsixType.HeaderText = "数据类型";
            this.YAsixType.Name = "YAsixType";
            this.YAsixType.Width = 72;
            // 
            // YAsixFmt
            // 
            this.YAsixFmt.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.YAsixFmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YAsixFmt.HeaderText = "数据格式";
            this.YAsixFmt.Name = "YAsixFmt";
            this.YAsixFmt.Width = 88;
            // 
            // SampleAddr
            // 
            this.SampleAddr.DataPropertyName = "SampleVarInfo";
            this.SampleAddr.HeaderText = "采集控制";
            this.SampleAddr.Name = "SampleAddr";
            this.SampleAddr.ReadOnly = true;
            this.SampleAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SampleAddr.Width = 70;
            // 
            // SampleCondition
            // 
            this.SampleCondition.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.SampleCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SampleCondition.HeaderText = "控制条件";
            this.SampleCondition.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.SampleCondition.Name = "SampleCondition";
            this.SampleCondition.Width = 62;
            // 
            // lblCurveStyle
            // 
            this.lblCurveStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCurveStyle.AutoSize = true;
            this.lblCurveStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurveStyle.Location = new System.Drawing.Point(19, 220);
            this.lblCurveStyle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCurveStyle.Name = "lblCurveStyle";
            this.lblCurveStyle.Size = new System.Drawing.Size(56, 17);
            this.lblCurveStyle.TabIndex = 2;
            this.lblCurveStyle.Text = "曲线样式";
            // 
            // cmbCurveStyle
            // 
            this.cmbCurveStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCurveStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCurveStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurveStyle.FormattingEnabled = true;
            this.cmbCurveStyle.ItemHeight = 50;
            this.cmbCurveStyle.Location = new System.Drawing.Point(78, 202);
            this.cmbCurveStyle.Name = "cmbCurveStyle";
            this.cmbCurveStyle.Size = new System.Drawing.Size(81, 56);
            this.cmbCurveStyle.TabIndex = 3;
            // 
            // grpLineStyle
            // 
            this.tlpData.SetColumnSpan(this.grpLineStyle, 4);
            this.grpLineStyle.Controls.Add(this.linePanel);
            this.grpLineStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLineStyle.Location = new System.Drawing.Point(6, 262);
            this.grpLineStyle.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpLineStyle.Name = "grpLineStyle";
            this.grpLineStyle.Padding = new System.Windows.Forms.Padding(33, 3, 3, 3);
            this.grpLineStyle.Size = new System.Drawing.Size(483, 75);
            this.grpLineStyle.TabIndex = 4;
            this.grpLineStyle.TabStop = false;
            this.grpLineStyle.Text = "线条样式";
            // 
            // linePanel
            // 
            this.linePanel.BorderSize = 0;
            this.linePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linePanel.Location = new System.Drawing.Point(33, 17);
            this.linePanel.Maximum = 10;
            this.linePanel.Minimum = 0;
            this.linePanel.Name = "linePanel";
            this.linePanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Horizontal;
            this.linePanel.ShownSize = true;
            this.linePanel.Size = new System.Drawing.Size(447, 55);
            this.linePanel.TabIndex = 0;
            // 
            // grpDotStyle
            // 
            this.tlpData.SetColumnSpan(this.grpDotStyle, 4);
            this.grpDotStyle.Controls.Add(this.dotPanel);
            this.grpDotStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDotStyle.Location = new System.Drawing.Point(6, 343);
            this.grpDotStyle.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpDotStyle.Name = "grpDotStyle";
            this.grpDotStyle.Padding = new System.Windows.Forms.Padding(33, 3, 3, 3);
            this.grpDotStyle.Size = new System.Drawing.Size(483, 75);
            this.grpDotStyle.TabIndex = 5;
            this.grpDotStyle.TabStop = false;
            this.grpDotStyle.Text = "画点样式";
            // 
            // dotPanel
            // 
            this.dotPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dotPanel.Location = new System.Drawing.Point(33, 17);
            this.dotPanel.Name = "dotPanel";
            this.dotPanel.Size = new System.Drawing.Size(447, 55);
            this.dotPanel.TabIndex = 0;
            // 
            // xjReferenceNum
            // 
            this.xjReferenceNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpData.SetColumnSpan(this.xjReferenceNum, 2);
            this.xjReferenceNum.CustomSize = "50";
            this.xjReferenceNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjReferenceNum.Location = new System.Drawing.Point(6, 426);
            this.xjReferenceNum.Margin = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.xjReferenceNum.MaximumSize = new System.Drawing.Size(5833, 38);
            this.xjReferenceNum.Name = "xjReferenceNum";
            this.xjReferenceNum.Size = new System.Drawing.Size(189, 23);
            this.xjReferenceNum.TabIndex = 6;
            this.xjReferenceNum.XJAllowEmpty = true;
            this.xjReferenceNum.XJColor = System.Drawing.Color.Black;
            this.xjReferenceNum.XJDataSource = "";
            this.xjReferenceNum.XJDecimalPlaces = 0;
            this.xjReferenceNum.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjReferenceNum.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumericUpDown;
            this.xjReferenceNum.XJInputValue = "0";
            this.xjReferenceNum.XJlbDescribe = "参考线";
            this.xjReferenceNum.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjReferenceNum.XJMinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.xjReferenceNum.XJVerfityMode = Hmi.UI.Verfity.Empty;
            this.xjReferenceNum.XJVerifyMax = false;
            // 
            // dgvReference
            // 
            this.dgvReference.AllowUserToAddRows = false;
            this.dgvReference.AllowUserToDeleteRows = false;
            this.dgvReference.AllowUserToResizeColumns = false;
            this.dgvReference.AllowUserToResizeRows = false;
            this.dgvReference.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReference.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReference.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReference.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReference.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReference.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineId,
            this.LineDesc,
            this.LineColor,
            this.LineMode,
            this.LinePts});
            this.tlpData.SetColumnSpan(this.dgvReference, 4);
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReference.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvReference.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvReference.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvReference.EnableHeadersVisualStyles = false;
            this.dgvReference.Location = new System.Drawing.Point(6, 454);
            this.dgvReference.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.dgvReference.MultiSelect = false;
            this.dgvReference.Name = "dgvReference";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReference.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvReference.RowHeadersVisible = false;
            this.dgvReference.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvReference.RowTemplate.Height = 23;
            this.dgvReference.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReference.Size = new System.Drawing.Size(483, 160);
            this.dgvReference.TabIndex = 7;
            // 
            // LineId
            // 
            this.LineId.DataPropertyName = "Id";
            this.LineId.FillWeight = 1F;
            this.LineId.HeaderText = "序号";
            this.LineId.Name = "LineId";
            this.LineId.ReadOnly = true;
            this.LineId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LineDesc
            // 
            this.LineDesc.DataPropertyName = "Desc";
            this.LineDesc.FillWeight = 2F;
            this.LineDesc.HeaderText = "描述";
            this.LineDesc.Name = "LineDesc";
            this.LineDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LineDesc.Visible = false;
            // 
            // LineColor
            // 
            this.LineColor.Color = System.Drawing.Color.Black;
            this.LineColor.DataPropertyName = "LineColorStr";
            this.LineColor.FillWeight = 2F;
            this.LineColor.HeaderText = "曲线颜色";
            this.LineColor.Name = "LineColor";
            this.LineColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LineMode
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LineMode.DefaultCellStyle = dataGridViewCellStyle6;
            this.LineMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.LineMode.FillWeight = 2F;
            this.LineMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LineMode.HeaderText = "曲线模式";
            this.LineMode.Items.AddRange(new object[] {
            "折线",
            "点"});
            this.LineMode.Name = "LineMode";
            // 
            // LinePts
            // 
            this.LinePts.DataPropertyName = "Pts";
            this.LinePts.FillWeight = 3.5F;
            this.LinePts.HeaderText = "坐标点";
            this.LinePts.Name = "LinePts";
            this.LinePts.ReadOnly = true;
            this.LinePts.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnAddChannel
            // 
            this.btnAddChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddChannel.Location = new System.Drawing.Point(203, 8);
            this.btnAddChannel.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.btnAddChannel.Name = "btnAddChannel";
            this.btnAddChannel.Size = new System.Drawing.Size(76, 25);
            this.btnAddChannel.TabIndex = 8;
            this.btnAddChannel.Text = "新增通道";
            this.btnAddChannel.UseVisualStyleBackColor = true;
            // 
            // btnAddReference
            // 
            this.btnAddReference.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddReference.Location = new System.Drawing.Point(203, 425);
            this.btnAddReference.Margin = new System.Windows.Forms.Padding(3, 4, 2, 2);
            this.btnAddReference.Name = "btnAddReference";
            this.btnAddReference.Size = new System.Drawing.Size(75, 24);
            this.btnAddReference.TabIndex = 10;
            this.btnAddReference.Text = "新增";
            this.btnAddReference.UseVisualStyleBackColor = true;
            // 
            // btnDelReference
            // 
            this.btnDelReference.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelReference.Location = new System.Drawing.Point(284, 425);
            this.btnDelReference.Margin = new System.Windows.Forms.Padding(3, 4, 2, 2);
            this.btnDelReference.Name = "btnDelReference";
            this.btnDelReference.Size = new System.Drawing.Size(75, 24);
            this.btnDelReference.TabIndex = 11;
            this.btnDelReference.Text = "删除";
            this.btnDelReference.UseVisualStyleBackColor = true;
            // 
            // lblChannelNum
            // 
            this.lblChannelNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblChannelNum.AutoSize = true;
            this.lblChannelNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChannelNum.Location = new System.Drawing.Point(31, 12);
            this.lblChannelNum.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblChannelNum.Name = "lblChannelNum";
            this.lblChannelNum.Size = new System.Drawing.Size(44, 17);
            this.lblChannelNum.TabIndex = 12;
            this.lblChannelNum.Text = "通道数";
            // 
            // nudChannelNum
            // 
            this.nudChannelNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudChannelNum.Location = new System.Drawing.Point(78, 9);
            this.nudChannelNum.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.nudChannelNum.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudChannelNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChannelNum.Name = "nudChannelNum";
            this.nudChannelNum.Size = new System.Drawing.Size(119, 23);
            this.nudChannelNum.TabIndex = 13;
            this.nudChannelNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tpDisplay
            // 
            this.tpDisplay.Controls.Add(this.tlpDisplay);
            this.tpDisplay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpDisplay.Location = new System.Drawing.Point(4, 26);
            this.tpDisplay.Name = "tpDisplay";
            this.tpDisplay.Size = new System.Drawing.Size(495, 755);
            this.tpDisplay.TabIndex = 2;
            this.tpDisplay.Text = "显示";
            this.tpDisplay.UseVisualStyleBackColor = true;
            // 
            // tlpDisplay
            // 
            this.tlpDisplay.ColumnCount = 1;
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Controls.Add(this.grpScaleY, 0, 3);
            this.tlpDisplay.Controls.Add(this.grpScaleX, 0, 2);
            this.tlpDisplay.Controls.Add(this.grpGrid, 0, 1);
            this.tlpDisplay.Controls.Add(this.grpBackColor, 0, 0);
            this.tlpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplay.Location = new System.Drawing.Point(0, 0);
            this.tlpDisplay.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpDisplay.Name = "tlpDisplay";
            this.tlpDisplay.RowCount = 4;
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Size = new System.Drawing.Size(495, 755);
            this.tlpDisplay.TabIndex = 70;
            // 
            // grpScaleY
            // 
            this.grpScaleY.Controls.Add(this.chkUseScaleY);
            this.grpScaleY.Controls.Add(this.yScalePanel);
            this.grpScaleY.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpScaleY.Location = new System.Drawing.Point(6, 400);
            this.grpScaleY.Margin = new System.Windows.Forms.Padding(6, 0, 6, 3);
            this.grpScaleY.Name = "grpScaleY";
            this.grpScaleY.Padding = new System.Windows.Forms.Padding(3, 3, 27, 3);
            this.grpScaleY.Size = new System.Drawing.Size(483, 235);
            this.grpScaleY.TabIndex = 65;
            this.grpScaleY.TabStop = false;
            // 
            // chkUseScaleY
            // 
            this.chkUseScaleY.AutoSize = true;
            this.chkUseScaleY.BackColor = System.Drawing.Color.White;
            this.chkUseScaleY.Checked = true;
            this.chkUseScaleY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseScaleY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUseScaleY.Location = new System.Drawing.Point(10, 0);
            this.chkUseScaleY.Name = "chkUseScaleY";
            this.chkUseScaleY.Size = new System.Drawing.Size(70, 21);
            this.chkUseScaleY.TabIndex = 62;
            this.chkUseScaleY.Text = "Y轴刻度";
            this.chkUseScaleY.UseVisualStyleBackColor = false;
            // 
            // yScalePanel
            // 
            this.yScalePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yScalePanel.Location = new System.Drawing.Point(3, 17);
            this.yScalePanel.Name = "yScalePanel";
            this.yScalePanel.Size = new System.Drawing.Size(453, 215);
            this.yScalePanel.TabIndex = 63;
            // 
            // grpScaleX
            // 
            this.grpScaleX.Controls.Add(this.chkUseScaleX);
            this.grpScaleX.Controls.Add(this.xScalePanel);
            this.grpScaleX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScaleX.Location = new System.Drawing.Point(6, 162);
            this.grpScaleX.Margin = new System.Windows.Forms.Padding(6, 0, 6, 3);
            this.grpScaleX.Name = "grpScaleX";
            this.grpScaleX.Padding = new System.Windows.Forms.Padding(3, 3, 27, 0);
            this.grpScaleX.Size = new System.Drawing.Size(483, 235);
            this.grpScaleX.TabIndex = 63;
            this.grpScaleX.TabStop = false;
            // 
            // chkUseScaleX
            // 
            this.chkUseScaleX.AutoSize = true;
            this.chkUseScaleX.BackColor = System.Drawing.Color.White;
            this.chkUseScaleX.Checked = true;
            this.chkUseScaleX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseScaleX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUseScaleX.Location = new System.Drawing.Point(10, 0);
            this.chkUseScaleX.Name = "chkUseScaleX";
            this.chkUseScaleX.Size = new System.Drawing.Size(71, 21);
            this.chkUseScaleX.TabIndex = 62;
            this.chkUseScaleX.Text = "X轴刻度";
            this.chkUseScaleX.UseVisualStyleBackColor = false;
            // 
            // xScalePanel
            // 
            this.xScalePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.xScalePanel.Location = new System.Drawing.Point(3, 17);
            this.xScalePanel.Name = "xScalePanel";
            this.xScalePanel.Size = new System.Drawing.Size(453, 214);
            this.xScalePanel.TabIndex = 63;
            // 
            // grpGrid
            // 
            this.grpGrid.Controls.Add(this.chkGridUsed);
            this.grpGrid.Controls.Add(this.tlpGrid);
            this.grpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGrid.Location = new System.Drawing.Point(6, 52);
            this.grpGrid.Margin = new System.Windows.Forms.Padding(6, 0, 6, 3);
            this.grpGrid.Name = "grpGrid";
            this.grpGrid.Padding = new System.Windows.Forms.Padding(10, 3, 3, 6);
            this.grpGrid.Size = new System.Drawing.Size(483, 107);
            this.grpGrid.TabIndex = 73;
            this.grpGrid.TabStop = false;
            // 
            // chkGridUsed
            // 
            this.chkGridUsed.AutoSize = true;
            this.chkGridUsed.BackColor = System.Drawing.Color.White;
            this.chkGridUsed.Checked = true;
            this.chkGridUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGridUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkGridUsed.Location = new System.Drawing.Point(10, 0);
            this.chkGridUsed.Name = "chkGridUsed";
            this.chkGridUsed.Size = new System.Drawing.Size(75, 21);
            this.chkGridUsed.TabIndex = 67;
            this.chkGridUsed.Text = "栅格显示";
            this.chkGridUsed.UseVisualStyleBackColor = false;
            // 
            // tlpGrid
            // 
            this.tlpGrid.ColumnCount = 2;
            this.tlpGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 197F));
            this.tlpGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGrid.Controls.Add(this.xjYAsixGridNum, 1, 0);
            this.tlpGrid.Controls.Add(this.gridPanel, 0, 1);
            this.tlpGrid.Controls.Add(this.xjXAsixGridNum, 0, 0);
            this.tlpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGrid.Location = new System.Drawing.Point(10, 17);
            this.tlpGrid.Name = "tlpGrid";
            this.tlpGrid.RowCount = 2;
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpGrid.Size = new System.Drawing.Size(470, 84);
            this.tlpGrid.TabIndex = 69;
            // 
            // xjYAsixGridNum
            // 
            this.xjYAsixGridNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xjYAsixGridNum.CustomSize = "88";
            this.xjYAsixGridNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjYAsixGridNum.Location = new System.Drawing.Point(242, 1);
            this.xjYAsixGridNum.Margin = new System.Windows.Forms.Padding(45, 0, 3, 0);
            this.xjYAsixGridNum.MaximumSize = new System.Drawing.Size(5833, 38);
            this.xjYAsixGridNum.Name = "xjYAsixGridNum";
            this.xjYAsixGridNum.Size = new System.Drawing.Size(198, 23);
            this.xjYAsixGridNum.TabIndex = 70;
            this.xjYAsixGridNum.XJAllowEmpty = true;
            this.xjYAsixGridNum.XJColor = System.Drawing.Color.Black;
            this.xjYAsixGridNum.XJDataSource = "";
            this.xjYAsixGridNum.XJDecimalPlaces = 0;
            this.xjYAsixGridNum.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjYAsixGridNum.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumericUpDown;
            this.xjYAsixGridNum.XJInputValue = "0";
            this.xjYAsixGridNum.XJlbDescribe = "Y轴栅格等分数";
            this.xjYAsixGridNum.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjYAsixGridNum.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjYAsixGridNum.XJVerfityMode = Hmi.UI.Verfity.Empty;
            this.xjYAsixGridNum.XJVerifyMax = false;
            // 
            // gridPanel
            // 
            this.gridPanel.BorderSize = 0;
            this.tlpGrid.SetColumnSpan(this.gridPanel, 2);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Location = new System.Drawing.Point(14, 26);
            this.gridPanel.Margin = new System.Windows.Forms.Padding(14, 0, 3, 3);
            this.gridPanel.Maximum = 10;
            this.gridPanel.Minimum = 0;
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Horizontal;
            this.gridPanel.ShownSize = true;
            this.gridPanel.Size = new System.Drawing.Size(453, 55);
            this.gridPanel.TabIndex = 68;
            // 
            // xjXAsixGridNum
            // 
            this.xjXAsixGridNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xjXAsixGridNum.CustomSize = "88";
            this.xjXAsixGridNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xjXAsixGridNum.Location = new System.Drawing.Point(3, 1);
            this.xjXAsixGridNum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.xjXAsixGridNum.MaximumSize = new System.Drawing.Size(5833, 38);
            this.xjXAsixGridNum.Name = "xjXAsixGridNum";
            this.xjXAsixGridNum.Size = new System.Drawing.Size(191, 23);
            this.xjXAsixGridNum.TabIndex = 69;
            this.xjXAsixGridNum.XJAllowEmpty = true;
            this.xjXAsixGridNum.XJColor = System.Drawing.Color.Black;
            this.xjXAsixGridNum.XJDataSource = "";
            this.xjXAsixGridNum.XJDecimalPlaces = 0;
            this.xjXAsixGridNum.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.xjXAsixGridNum.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumericUpDown;
            this.xjXAsixGridNum.XJInputValue = "0";
            this.xjXAsixGridNum.XJlbDescribe = "X轴栅格等分数";
            this.xjXAsixGridNum.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjXAsixGridNum.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjXAsixGridNum.XJVerfityMode = Hmi.UI.Verfity.Empty;
            this.xjXAsixGridNum.XJVerifyMax = false;
            // 
            // grpBackColor
            // 
            this.grpBackColor.Controls.Add(this.tlpBackColor);
            this.grpBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBackColor.Location = new System.Drawing.Point(6, 3);
            this.grpBackColor.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBackColor.Name = "grpBackColor";
            this.grpBackColor.Padding = new System.Windows.Forms.Padding(10, 0, 3, 6);
            this.grpBackColor.Size = new System.Drawing.Size(483, 46);
            this.grpBackColor.TabIndex = 74;
            this.grpBackColor.TabStop = false;
            this.grpBackColor.Text = "背景颜色";
            // 
            // tlpBackColor
            // 
            this.tlpBackColor.ColumnCount = 4;
            this.tlpBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tlpBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpBackColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackColor.Controls.Add(this.cmbBackColorScale, 3, 0);
            this.tlpBackColor.Controls.Add(this.label1, 0, 0);
            this.tlpBackColor.Controls.Add(this.label2, 2, 0);
            this.tlpBackColor.Controls.Add(this.cmbBackColorChart, 1, 0);
            this.tlpBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpBackColor.Location = new System.Drawing.Point(10, 14);
            this.tlpBackColor.Name = "tlpBackColor";
            this.tlpBackColor.RowCount = 1;
            this.tlpBackColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackColor.Size = new System.Drawing.Size(470, 26);
            this.tlpBackColor.TabIndex = 0;
            // 
            // cmbBackColorScale
            // 
            this.cmbBackColorScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbBackColorScale.BackColor = System.Drawing.Color.Black;
            this.cmbBackColorScale.Color = System.Drawing.Color.Black;
            this.cmbBackColorScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBackColorScale.DropDownHeight = 1;
            this.cmbBackColorScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackColorScale.DropDownWidth = 1;
            this.cmbBackColorScale.FormattingEnabled = true;
            this.cmbBackColorScale.IntegralHeight = false;
            this.cmbBackColorScale.ItemHeight = 16;
            this.cmbBackColorScale.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbBackColorScale.Location = new System.Drawing.Point(325, 3);
            this.cmbBackColorScale.Name = "cmbBackColorScale";
            this.cmbBackColorScale.Size = new System.Drawing.Size(112, 22);
            this.cmbBackColorScale.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "趋势图背景色";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(242, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "刻度区背景色";
            // 
            // cmbBackColorChart
            // 
            this.cmbBackColorChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBackColorChart.BackColor = System.Drawing.Color.Black;
            this.cmbBackColorChart.Color = System.Drawing.Color.Black;
            this.cmbBackColorChart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBackColorChart.DropDownHeight = 1;
            this.cmbBackColorChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackColorChart.DropDownWidth = 1;
            this.cmbBackColorChart.FormattingEnabled = true;
            this.cmbBackColorChart.IntegralHeight = false;
            this.cmbBackColorChart.ItemHeight = 16;
            this.cmbBackColorChart.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbBackColorChart.Location = new System.Drawing.Point(86, 3);
            this.cmbBackColorChart.Name = "cmbBackColorChart";
            this.cmbBackColorChart.Size = new System.Drawing.Size(105, 22);
            this.cmbBackColorChart.TabIndex = 2;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 755);
            this.tpSecurity.TabIndex = 3;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 747);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.locationPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 755);
            this.tpPosition.TabIndex = 4;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // locationPanel
            // 
            this.locationPanel.AllowPicMove = true;
            this.locationPanel.CanScale = true;
            this.locationPanel.CanScaleH = true;
            this.locationPanel.CanScaleW = true;
            this.locationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel.Location = new System.Drawing.Point(0, 0);
            this.locationPanel.MinHeight = 1;
            this.locationPanel.MinWidth = 1;
            this.locationPanel.Name = "locationPanel";
            this.locationPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel.Size = new System.Drawing.Size(495, 755);
            this.locationPanel.SupportOddNumber = true;
            this.locationPanel.TabIndex = 0;
            // 
            // XYTrendChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 836);
            this.Controls.Add(this.tlpBase);
            this.Name = "XYTrendChartForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "XY趋势图";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabXYTrendChart.ResumeLayout(false);
            this.tpBasic.ResumeLayout(false);
            this.tlpBasic.ResumeLayout(false);
            this.tlpBasic.PerformLayout();
            this.grpControl.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpDataFresh.ResumeLayout(false);
            this.tlpDataFresh.ResumeLayout(false);
            this.tlpDataFresh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCycle)).EndInit();
            this.pnlTrigger.ResumeLayout(false);
            this.pnlTrigger.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.grpPoints.ResumeLayout(false);
            this.tlpPoints.ResumeLayout(false);
            this.tlpPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenPts)).EndInit();
            this.pnlSampleFunc.ResumeLayout(false);
            this.pnlSampleFunc.PerformLayout();
            this.grpRange.ResumeLayout(false);
            this.tlpRange.ResumeLayout(false);
            this.grpRangeX.ResumeLayout(false);
            this.tlpRangeX.ResumeLayout(false);
            this.tlpRangeX.PerformLayout();
            this.grpRangeY.ResumeLayout(false);
            this.tlpRangeY.ResumeLayout(false);
            this.tlpRangeY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            this.tpData.ResumeLayout(false);
            this.tlpData.ResumeLayout(false);
            this.tlpData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.grpLineStyle.ResumeLayout(false);
            this.grpDotStyle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChannelNum)).EndInit();
            this.tpDisplay.ResumeLayout(false);
            this.tlpDisplay.ResumeLayout(false);
            this.grpScaleY.ResumeLayout(false);
            this.grpScaleY.PerformLayout();
            this.grpScaleX.ResumeLayout(false);
            this.grpScaleX.PerformLayout();
            this.grpGrid.ResumeLayout(false);
            this.grpGrid.PerformLayout();
            this.tlpGrid.ResumeLayout(false);
            this.grpBackColor.ResumeLayout(false);
            this.tlpBackColor.ResumeLayout(false);
            this.tlpBackColor.PerformLayout();
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
