namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// 初始化。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.时钟 = new System.Windows.Forms.TabPage();
            this.tlpClock = new System.Windows.Forms.TableLayoutPanel();
            this.grpSource = new System.Windows.Forms.GroupBox();
            this.tlpSource = new System.Windows.Forms.TableLayoutPanel();
            this.btnOuterClock = new System.Windows.Forms.Button();
            this.rdoClockOuter = new System.Windows.Forms.RadioButton();
            this.lblOuterClock = new System.Windows.Forms.Label();
            this.rdoClockInner = new System.Windows.Forms.RadioButton();
            this.grpClockFormat = new System.Windows.Forms.GroupBox();
            this.rdoHex = new System.Windows.Forms.RadioButton();
            this.rdoDecimal = new System.Windows.Forms.RadioButton();
            this.chkbanClockSet = new System.Windows.Forms.CheckBox();
            this.grpWriteInPLC = new System.Windows.Forms.GroupBox();
            this.tlpWriteInPLC = new System.Windows.Forms.TableLayoutPanel();
            this.nudWriteCycle = new System.Windows.Forms.NumericUpDown();
            this.btnTriReadAddr = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.cmbWriteStyle = new System.Windows.Forms.ComboBox();
            this.lblCycle = new System.Windows.Forms.Label();
            this.dgvDeviceNum = new System.Windows.Forms.DataGridView();
            this.设备 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.寄存器 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.txtDeviceNum = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoWriteHex = new System.Windows.Forms.RadioButton();
            this.rdoWriteDec = new System.Windows.Forms.RadioButton();
            this.cmbWriteUnit = new System.Windows.Forms.ComboBox();
            this.chkWriteCycle = new System.Windows.Forms.CheckBox();
            this.btnWriteCycleReg = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTriggerMode = new System.Windows.Forms.Label();
            this.cmbTriggerMode = new System.Windows.Forms.ComboBox();
            this.chkWriteInPLC = new System.Windows.Forms.CheckBox();
            this.显示 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.chkUNotice = new System.Windows.Forms.CheckBox();
            this.chkAdjust = new System.Windows.Forms.CheckBox();
            this.chkRomoteMonitor = new System.Windows.Forms.CheckBox();
            this.chkRomoteCommunication = new System.Windows.Forms.CheckBox();
            this.chkClock = new System.Windows.Forms.CheckBox();
            this.chkConnectDevice = new System.Windows.Forms.CheckBox();
            this.chkHMIIp = new System.Windows.Forms.CheckBox();
            this.远程 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSetPwd = new System.Windows.Forms.RadioButton();
            this.chkNoPwdLogin = new System.Windows.Forms.RadioButton();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbPwd = new System.Windows.Forms.Label();
            this.chkMmonitorMode = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkTeleCommunication = new Hmi.UI.CustomControls.XJGroupBox();
            this.grpRemoteComm = new System.Windows.Forms.Panel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.txtserverip = new Hmi.UI.Widget.IpInput.IPInput();
            this.cmbSafePattern = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDevicePwd = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbDomainName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbRemotePort = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.用户权限 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.dgvPermission = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FlagVar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Reset = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.交互 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ReportCurPageNoAddr = new Hmi.UI.GeneralAddrPanel();
            this.chkReportCurPageNo = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.CtrlPageExchangeAddr = new Hmi.UI.GeneralAddrPanel();
            this.chkCtrlPageExchange = new System.Windows.Forms.CheckBox();
            this.ProjectPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPrjAuthor = new System.Windows.Forms.TextBox();
            this.txtPrjName = new System.Windows.Forms.TextBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ScreenPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tlpModel = new System.Windows.Forms.TableLayoutPanel();
            this.lblModel = new System.Windows.Forms.Label();
            this.rdoVerticalOverturn = new System.Windows.Forms.RadioButton();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.rdoHorizontalOverturn = new System.Windows.Forms.RadioButton();
            this.rdoHorizontal = new System.Windows.Forms.RadioButton();
            this.rdoVertical = new System.Windows.Forms.RadioButton();
            this.grpZoomMode = new System.Windows.Forms.GroupBox();
            this.tlpZoomMode = new System.Windows.Forms.TableLayoutPanel();
            this.txtZoomDesc = new System.Windows.Forms.TextBox();
            this.rdoPropLarge = new System.Windows.Forms.RadioButton();
            this.rdoFix = new System.Windows.Forms.RadioButton();
            this.rdoPropSmall = new System.Windows.Forms.RadioButton();
            this.rdoPropEqual = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.ScreenDescribe = new System.Windows.Forms.ListBox();
            this.btnParameterSetting = new System.Windows.Forms.Button();
            this.ParaSetPage = new System.Windows.Forms.TabPage();
            this.tlpParam = new System.Windows.Forms.TableLayoutPanel();
            this.grpOtherSettings = new System.Windows.Forms.GroupBox();
            this.chkDisConnClear = new System.Windows.Forms.CheckBox();
            this.grpStartPage = new System.Windows.Forms.GroupBox();
            this.tlpStartPage = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartPage = new System.Windows.Forms.Label();
            this.cmbStartPage = new Hmi.UI.UI.CustomControls.AutoComboBox();
            this.grpBeep = new System.Windows.Forms.GroupBox();
            this.chkCloseBuzzer = new System.Windows.Forms.CheckBox();
            this.grpPageProtect = new System.Windows.Forms.GroupBox();
            this.tlpPageProtect = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbWaitTime = new System.Windows.Forms.ComboBox();
            this.cmbScreenProtectPage = new Hmi.UI.UI.CustomControls.AutoComboBox();
            this.rdoViewPage = new System.Windows.Forms.RadioButton();
            this.rdoOffBgLed = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.grpMouse = new System.Windows.Forms.GroupBox();
            this.tlpMouse = new System.Windows.Forms.TableLayoutPanel();
            this.chkHideMouse = new System.Windows.Forms.CheckBox();
            this.cmbCursorSize = new System.Windows.Forms.ComboBox();
            this.pnlCursorSize = new System.Windows.Forms.Label();
            this.grpRefresh = new System.Windows.Forms.GroupBox();
            this.chkPreCommRefresh = new System.Windows.Forms.CheckBox();
            this.grpUnicodeFont = new System.Windows.Forms.GroupBox();
            this.lblReview = new System.Windows.Forms.Label();
            this.lblUnicodeFont = new System.Windows.Forms.Label();
            this.btnUnicodeTextPath = new System.Windows.Forms.Button();
            this.chkUnicodeText = new System.Windows.Forms.CheckBox();
            this.SysSetTab = new System.Windows.Forms.TabControl();
            this.DevicePage = new System.Windows.Forms.TabPage();
            this.tpPrinter = new System.Windows.Forms.TabPage();
            this.tlpPrinter = new System.Windows.Forms.TableLayoutPanel();
            this.chkPrintUsed = new System.Windows.Forms.CheckBox();
            this.grpPrinter = new System.Windows.Forms.GroupBox();
            this.tlpPrinterSet = new System.Windows.Forms.TableLayoutPanel();
            this.lblPaperDir = new System.Windows.Forms.Label();
            this.lblPrinterType = new System.Windows.Forms.Label();
            this.lblPrinterModel = new System.Windows.Forms.Label();
            this.lblBaud = new System.Windows.Forms.Label();
            this.lblPortType = new System.Windows.Forms.Label();
            this.lblParityBit = new System.Windows.Forms.Label();
            this.lblDataBit = new System.Windows.Forms.Label();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.cmbPrinterType = new System.Windows.Forms.ComboBox();
            this.cmbPrinterModel = new System.Windows.Forms.ComboBox();
            this.cmbPortType = new System.Windows.Forms.ComboBox();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.cmbParityBit = new System.Windows.Forms.ComboBox();
            this.cmbDataBit = new System.Windows.Forms.ComboBox();
            this.cmbStopBit = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.cmbPaperDir = new System.Windows.Forms.ComboBox();
            this.tpScanner = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.grpScannerParam = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label34 = new System.Windows.Forms.Label();
            this.tbxEndCodeLenAddr = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.rdoNoEndCode = new System.Windows.Forms.RadioButton();
            this.rdoSelfEndCode = new System.Windows.Forms.RadioButton();
            this.tbxEndCode = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbxEndCodeAddr = new System.Windows.Forms.TextBox();
            this.rdoEndCodeVar = new System.Windows.Forms.RadioButton();
            this.label37 = new System.Windows.Forms.Label();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label36 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.rdoSelfStartCode = new System.Windows.Forms.RadioButton();
            this.tbxStartCode = new System.Windows.Forms.TextBox();
            this.rdoNoStartCode = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.tbxStartCodeAddr = new System.Windows.Forms.TextBox();
            this.rdoStartCodeVar = new System.Windows.Forms.RadioButton();
            this.tbxStartCodeLenAddr = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.numReadLen = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.chkReadLenVar = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbxReciveLengthAddr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkScannerUsed = new System.Windows.Forms.CheckBox();
            this.grpScannerConnection = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tbxRunControlAddr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbInEncode = new System.Windows.Forms.ComboBox();
            this.lblInEncode = new System.Windows.Forms.Label();
            this.tbxStorageAddr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblScannerBaud = new System.Windows.Forms.Label();
            this.lblScannerPort = new System.Windows.Forms.Label();
            this.lblScannerParityBit = new System.Windows.Forms.Label();
            this.lblScannerDataBit = new System.Windows.Forms.Label();
            this.lblScannerStopBit = new System.Windows.Forms.Label();
            this.cmbScannerConnectType = new System.Windows.Forms.ComboBox();
            this.cmbScannerPort = new System.Windows.Forms.ComboBox();
            this.cmbScannerBaud = new System.Windows.Forms.ComboBox();
            this.cmbScannerParityBit = new System.Windows.Forms.ComboBox();
            this.cmbScannerDataBit = new System.Windows.Forms.ComboBox();
            this.cmbScannerStopBit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tbxScannerInterval = new System.Windows.Forms.TextBox();
            this.tbxStatusAddr = new System.Windows.Forms.TextBox();
            this.lblStatusDesc = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.时钟.SuspendLayout();
            this.tlpClock.SuspendLayout();
            this.grpSource.SuspendLayout();
            this.tlpSource.SuspendLayout();
            this.grpClockFormat.SuspendLayout();
            this.grpWriteInPLC.SuspendLayout();
            this.tlpWriteInPLC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWriteCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.显示.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.远程.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.chkTeleCommunication.SuspendLayout();
            this.grpRemoteComm.SuspendLayout();
            this.用户权限.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPermission)).BeginInit();
            this.交互.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.ProjectPage.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.ScreenPage.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tlpModel.SuspendLayout();
            this.grpZoomMode.SuspendLayout();
            this.tlpZoomMode.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.ParaSetPage.SuspendLayout();
            this.tlpParam.SuspendLayout();
            this.grpOtherSettings.SuspendLayout();
            this.grpStartPage.SuspendLayout();
            this.tlpStartPage.SuspendLayout();
            this.grpBeep.SuspendLayout();
            this.grpPageProtect.SuspendLayout();
            this.tlpPageProtect.SuspendLayout();
            this.grpMouse.SuspendLayout();
            this.tlpMouse.SuspendLayout();
            this.grpRefresh.SuspendLayout();
            this.grpUnicodeFont.SuspendLayout();
            this.SysSetTab.SuspendLayout();
            this.tpPrinter.SuspendLayout();
            this.tlpPrinter.SuspendLayout();
            this.grpPrinter.SuspendLayout();
            this.tlpPrinterSet.SuspendLayout();
            this.tpScanner.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grpScannerParam.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReadLen)).BeginInit();
            this.grpScannerConnection.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // 时钟
            // 
            this.时钟.Controls.Add(this.tlpClock);
            this.时钟.Location = new System.Drawing.Point(4, 26);
            this.时钟.Name = "时钟";
            this.时钟.Size = new System.Drawing.Size(616, 636);
            this.时钟.TabIndex = 7;
            this.时钟.Text = "时钟";
            this.时钟.UseVisualStyleBackColor = true;
            // 
            // tlpClock
            // 
            this.tlpClock.ColumnCount = 1;
            this.tlpClock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClock.Controls.Add(this.grpSource, 0, 1);
            this.tlpClock.Controls.Add(this.chkbanClockSet, 0, 0);
            this.tlpClock.Controls.Add(this.grpWriteInPLC, 0, 2);
            this.tlpClock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpClock.Location = new System.Drawing.Point(0, 0);
            this.tlpClock.Name = "tlpClock";
            this.tlpClock.RowCount = 4;
            this.tlpClock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpClock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tlpClock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 413F));
            this.tlpClock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClock.Size = new System.Drawing.Size(616, 636);
            this.tlpClock.TabIndex = 0;
            // 
            // grpSource
            // 
            this.grpSource.Controls.Add(this.tlpSource);
            this.grpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSource.Location = new System.Drawing.Point(3, 37);
            this.grpSource.Name = "grpSource";
            this.grpSource.Padding = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.grpSource.Size = new System.Drawing.Size(610, 110);
            this.grpSource.TabIndex = 26;
            this.grpSource.TabStop = false;
            this.grpSource.Text = "时钟来源";
            // 
            // tlpSource
            // 
            this.tlpSource.ColumnCount = 3;
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.Controls.Add(this.btnOuterClock, 2, 2);
            this.tlpSource.Controls.Add(this.rdoClockOuter, 0, 1);
            this.tlpSource.Controls.Add(this.lblOuterClock, 1, 2);
            this.tlpSource.Controls.Add(this.rdoClockInner, 0, 0);
            this.tlpSource.Controls.Add(this.grpClockFormat, 1, 0);
            this.tlpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSource.Location = new System.Drawing.Point(6, 19);
            this.tlpSource.Name = "tlpSource";
            this.tlpSource.RowCount = 3;
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSource.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSource.Size = new System.Drawing.Size(601, 88);
            this.tlpSource.TabIndex = 20;
            // 
            // btnOuterClock
            // 
            this.btnOuterClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.btnOuterClock.Location = new System.Drawing.Point(149, 59);
            this.btnOuterClock.Name = "btnOuterClock";
            this.btnOuterClock.Size = new System.Drawing.Size(90, 26);
            this.btnOuterClock.TabIndex = 1;
            this.btnOuterClock.Text = "D0";
            this.btnOuterClock.UseVisualStyleBackColor = true;
            this.btnOuterClock.Visible = false;
            // 
            // rdoClockOuter
            // 
            this.rdoClockOuter.AutoSize = true;
            this.rdoClockOuter.Location = new System.Drawing.Point(3, 31);
            this.rdoClockOuter.Name = "rdoClockOuter";
            this.rdoClockOuter.Size = new System.Drawing.Size(74, 21);
            this.rdoClockOuter.TabIndex = 0;
            this.rdoClockOuter.TabStop = true;
            this.rdoClockOuter.Text = "外部设备";
            this.rdoClockOuter.UseVisualStyleBackColor = true;
            // 
            // lblOuterClock
            // 
            this.lblOuterClock.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOuterClock.AutoSize = true;
            this.lblOuterClock.Location = new System.Drawing.Point(114, 63);
            this.lblOuterClock.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblOuterClock.Name = "lblOuterClock";
            this.lblOuterClock.Size = new System.Drawing.Size(32, 17);
            this.lblOuterClock.TabIndex = 0;
            this.lblOuterClock.Text = "地址";
            this.lblOuterClock.Visible = false;
            // 
            // rdoClockInner
            // 
            this.rdoClockInner.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoClockInner.AutoSize = true;
            this.rdoClockInner.Location = new System.Drawing.Point(3, 3);
            this.rdoClockInner.Name = "rdoClockInner";
            this.rdoClockInner.Size = new System.Drawing.Size(99, 21);
            this.rdoClockInner.TabIndex = 0;
            this.rdoClockInner.TabStop = true;
            this.rdoClockInner.Text = "HMI内部时钟";
            this.rdoClockInner.UseVisualStyleBackColor = true;
            // 
            // grpClockFormat
            // 
            this.grpClockFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tlpSource.SetColumnSpan(this.grpClockFormat, 2);
            this.grpClockFormat.Controls.Add(this.rdoHex);
            this.grpClockFormat.Controls.Add(this.rdoDecimal);
            this.grpClockFormat.Location = new System.Drawing.Point(108, 3);
            this.grpClockFormat.Name = "grpClockFormat";
            this.tlpSource.SetRowSpan(this.grpClockFormat, 2);
            this.grpClockFormat.Size = new System.Drawing.Size(239, 50);
            this.grpClockFormat.TabIndex = 25;
            this.grpClockFormat.TabStop = false;
            this.grpClockFormat.Text = "时钟显示格式";
            this.grpClockFormat.Visible = false;
            // 
            // rdoHex
            // 
            this.rdoHex.AutoSize = true;
            this.rdoHex.Location = new System.Drawing.Point(120, 20);
            this.rdoHex.Name = "rdoHex";
            this.rdoHex.Size = new System.Drawing.Size(74, 21);
            this.rdoHex.TabIndex = 0;
            this.rdoHex.TabStop = true;
            this.rdoHex.Text = "十六进制";
            this.rdoHex.UseVisualStyleBackColor = true;
            // 
            // rdoDecimal
            // 
            this.rdoDecimal.AutoSize = true;
            this.rdoDecimal.Location = new System.Drawing.Point(9, 20);
            this.rdoDecimal.Name = "rdoDecimal";
            this.rdoDecimal.Size = new System.Drawing.Size(62, 21);
            this.rdoDecimal.TabIndex = 0;
            this.rdoDecimal.TabStop = true;
            this.rdoDecimal.Text = "十进制";
            this.rdoDecimal.UseVisualStyleBackColor = true;
            // 
            // chkbanClockSet
            // 
            this.chkbanClockSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbanClockSet.AutoSize = true;
            this.chkbanClockSet.Location = new System.Drawing.Point(13, 10);
            this.chkbanClockSet.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.chkbanClockSet.Name = "chkbanClockSet";
            this.chkbanClockSet.Size = new System.Drawing.Size(99, 21);
            this.chkbanClockSet.TabIndex = 13;
            this.chkbanClockSet.Text = "禁止时钟设置";
            this.chkbanClockSet.UseVisualStyleBackColor = true;
            // 
            // grpWriteInPLC
            // 
            this.grpWriteInPLC.Controls.Add(this.tlpWriteInPLC);
            this.grpWriteInPLC.Controls.Add(this.chkWriteInPLC);
            this.grpWriteInPLC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWriteInPLC.Location = new System.Drawing.Point(3, 153);
            this.grpWriteInPLC.Name = "grpWriteInPLC";
            this.grpWriteInPLC.Size = new System.Drawing.Size(610, 407);
            this.grpWriteInPLC.TabIndex = 27;
            this.grpWriteInPLC.TabStop = false;
            // 
            // tlpWriteInPLC
            // 
            this.tlpWriteInPLC.ColumnCount = 5;
            this.tlpWriteInPLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tlpWriteInPLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpWriteInPLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tlpWriteInPLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpWriteInPLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWriteInPLC.Controls.Add(this.nudWriteCycle, 1, 1);
            this.tlpWriteInPLC.Controls.Add(this.btnTriReadAddr, 1, 2);
            this.tlpWriteInPLC.Controls.Add(this.label27, 0, 0);
            this.tlpWriteInPLC.Controls.Add(this.lblTrigger, 0, 2);
            this.tlpWriteInPLC.Controls.Add(this.cmbWriteStyle, 1, 0);
            this.tlpWriteInPLC.Controls.Add(this.lblCycle, 0, 1);
            this.tlpWriteInPLC.Controls.Add(this.dgvDeviceNum, 0, 5);
            this.tlpWriteInPLC.Controls.Add(this.txtDeviceNum, 1, 4);
            this.tlpWriteInPLC.Controls.Add(this.groupBox1, 0, 3);
            this.tlpWriteInPLC.Controls.Add(this.cmbWriteUnit, 2, 1);
            this.tlpWriteInPLC.Controls.Add(this.chkWriteCycle, 3, 1);
            this.tlpWriteInPLC.Controls.Add(this.btnWriteCycleReg, 4, 1);
            this.tlpWriteInPLC.Controls.Add(this.label12, 0, 4);
            this.tlpWriteInPLC.Controls.Add(this.lblTriggerMode, 2, 2);
            this.tlpWriteInPLC.Controls.Add(this.cmbTriggerMode, 3, 2);
            this.tlpWriteInPLC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpWriteInPLC.Enabled = false;
            this.tlpWriteInPLC.Location = new System.Drawing.Point(3, 19);
            this.tlpWriteInPLC.Name = "tlpWriteInPLC";
            this.tlpWriteInPLC.RowCount = 6;
            this.tlpWriteInPLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpWriteInPLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpWriteInPLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpWriteInPLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpWriteInPLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpWriteInPLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWriteInPLC.Size = new System.Drawing.Size(604, 385);
            this.tlpWriteInPLC.TabIndex = 1;
            // 
            // nudWriteCycle
            // 
            this.nudWriteCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudWriteCycle.Location = new System.Drawing.Point(74, 34);
            this.nudWriteCycle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWriteCycle.Name = "nudWriteCycle";
            this.nudWriteCycle.Size = new System.Drawing.Size(100, 23);
            this.nudWriteCycle.TabIndex = 11;
            this.nudWriteCycle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnTriReadAddr
            // 
            this.btnTriReadAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnTriReadAddr.Location = new System.Drawing.Point(73, 65);
            this.btnTriReadAddr.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnTriReadAddr.Name = "btnTriReadAddr";
            this.btnTriReadAddr.Size = new System.Drawing.Size(102, 26);
            this.btnTriReadAddr.TabIndex = 1;
            this.btnTriReadAddr.Text = "PSB0";
            this.btnTriReadAddr.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 6);
            this.label27.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(68, 17);
            this.label27.TabIndex = 11;
            this.label27.Text = "写 入 方 式";
            // 
            // lblTrigger
            // 
            this.lblTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(3, 69);
            this.lblTrigger.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(68, 17);
            this.lblTrigger.TabIndex = 0;
            this.lblTrigger.Text = "读 取 地 址";
            // 
            // cmbWriteStyle
            // 
            this.cmbWriteStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWriteStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteStyle.FormattingEnabled = true;
            this.cmbWriteStyle.Location = new System.Drawing.Point(74, 2);
            this.cmbWriteStyle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.cmbWriteStyle.Name = "cmbWriteStyle";
            this.cmbWriteStyle.Size = new System.Drawing.Size(100, 25);
            this.cmbWriteStyle.TabIndex = 20;
            // 
            // lblCycle
            // 
            this.lblCycle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCycle.AutoSize = true;
            this.lblCycle.Location = new System.Drawing.Point(3, 37);
            this.lblCycle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(68, 17);
            this.lblCycle.TabIndex = 7;
            this.lblCycle.Text = "周         期";
            // 
            // dgvDeviceNum
            // 
            this.dgvDeviceNum.AllowUserToAddRows = false;
            this.dgvDeviceNum.AllowUserToDeleteRows = false;
            this.dgvDeviceNum.AllowUserToResizeColumns = false;
            this.dgvDeviceNum.AllowUserToResizeRows = false;
            this.dgvDeviceNum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeviceNum.BackgroundColor = System.Drawing.Color.White;
            this.dgvDeviceNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeviceNum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDeviceNum.ColumnHeadersHeight = 24;
            this.dgvDeviceNum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDeviceNum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.设备,
            this.寄存器});
            this.tlpWriteInPLC.SetColumnSpan(this.dgvDeviceNum, 5);
            this.dgvDeviceNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeviceNum.EnableHeadersVisualStyles = false;
            this.dgvDeviceNum.Location = new System.Drawing.Point(3, 183);
            this.dgvDeviceNum.MultiSelect = false;
            this.dgvDeviceNum.Name = "dgvDeviceNum";
            this.dgvDeviceNum.RowHeadersVisible = false;
            this.dgvDeviceNum.RowTemplate.Height = 23;
            this.dgvDeviceNum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeviceNum.Size = new System.Drawing.Size(598, 199);
            this.dgvDeviceNum.TabIndex = 22;
            // 
            // 设备
            // 
            this.设备.DataPropertyName = "Device";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.设备.DefaultCellStyle = dataGridViewCellStyle2;
            this.设备.FillWeight = 30F;
            this.设备.HeaderText = "设备";
            this.设备.Name = "设备";
            this.设备.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.设备.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 寄存器
            // 
            this.寄存器.DataPropertyName = "RegName";
            this.寄存器.HeaderText = "寄存器";
            this.寄存器.Name = "寄存器";
            // 
            // txtDeviceNum
            // 
            this.txtDeviceNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDeviceNum.Location = new System.Drawing.Point(74, 153);
            this.txtDeviceNum.Name = "txtDeviceNum";
            this.txtDeviceNum.Size = new System.Drawing.Size(100, 23);
            this.txtDeviceNum.TabIndex = 24;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWriteInPLC.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.rdoWriteHex);
            this.groupBox1.Controls.Add(this.rdoWriteDec);
            this.groupBox1.Location = new System.Drawing.Point(3, 97);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 50);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "时钟显示格式";
            // 
            // rdoWriteHex
            // 
            this.rdoWriteHex.AutoSize = true;
            this.rdoWriteHex.Location = new System.Drawing.Point(120, 20);
            this.rdoWriteHex.Name = "rdoWriteHex";
            this.rdoWriteHex.Size = new System.Drawing.Size(74, 21);
            this.rdoWriteHex.TabIndex = 0;
            this.rdoWriteHex.Text = "十六进制";
            this.rdoWriteHex.UseVisualStyleBackColor = true;
            // 
            // rdoWriteDec
            // 
            this.rdoWriteDec.AutoSize = true;
            this.rdoWriteDec.Checked = true;
            this.rdoWriteDec.Location = new System.Drawing.Point(9, 20);
            this.rdoWriteDec.Name = "rdoWriteDec";
            this.rdoWriteDec.Size = new System.Drawing.Size(62, 21);
            this.rdoWriteDec.TabIndex = 0;
            this.rdoWriteDec.TabStop = true;
            this.rdoWriteDec.Text = "十进制";
            this.rdoWriteDec.UseVisualStyleBackColor = true;
            // 
            // cmbWriteUnit
            // 
            this.cmbWriteUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWriteUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbWriteUnit.FormattingEnabled = true;
            this.cmbWriteUnit.Items.AddRange(new object[] {
            "0.1秒",
            "秒",
            "分"});
            this.cmbWriteUnit.Location = new System.Drawing.Point(177, 34);
            this.cmbWriteUnit.Margin = new System.Windows.Forms.Padding(0, 2, 6, 3);
            this.cmbWriteUnit.Name = "cmbWriteUnit";
            this.cmbWriteUnit.Size = new System.Drawing.Size(65, 23);
            this.cmbWriteUnit.TabIndex = 8;
            // 
            // chkWriteCycle
            // 
            this.chkWriteCycle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkWriteCycle.AutoSize = true;
            this.chkWriteCycle.Location = new System.Drawing.Point(251, 36);
            this.chkWriteCycle.Margin = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.chkWriteCycle.Name = "chkWriteCycle";
            this.chkWriteCycle.Size = new System.Drawing.Size(87, 21);
            this.chkWriteCycle.TabIndex = 9;
            this.chkWriteCycle.Text = "寄存器指定";
            this.chkWriteCycle.UseVisualStyleBackColor = true;
            // 
            // btnWriteCycleReg
            // 
            this.btnWriteCycleReg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnWriteCycleReg.Location = new System.Drawing.Point(341, 33);
            this.btnWriteCycleReg.Name = "btnWriteCycleReg";
            this.btnWriteCycleReg.Size = new System.Drawing.Size(90, 26);
            this.btnWriteCycleReg.TabIndex = 10;
            this.btnWriteCycleReg.Text = "PSB0";
            this.btnWriteCycleReg.UseVisualStyleBackColor = true;
            this.btnWriteCycleReg.Visible = false;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 156);
            this.label12.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 17);
            this.label12.TabIndex = 10;
            this.label12.Text = "同步设备数";
            // 
            // lblTriggerMode
            // 
            this.lblTriggerMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTriggerMode.AutoSize = true;
            this.lblTriggerMode.Location = new System.Drawing.Point(216, 69);
            this.lblTriggerMode.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTriggerMode.Name = "lblTriggerMode";
            this.lblTriggerMode.Size = new System.Drawing.Size(32, 17);
            this.lblTriggerMode.TabIndex = 0;
            this.lblTriggerMode.Text = "模式";
            // 
            // cmbTriggerMode
            // 
            this.cmbTriggerMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbTriggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerMode.FormattingEnabled = true;
            this.cmbTriggerMode.Location = new System.Drawing.Point(251, 64);
            this.cmbTriggerMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cmbTriggerMode.Name = "cmbTriggerMode";
            this.cmbTriggerMode.Size = new System.Drawing.Size(84, 25);
            this.cmbTriggerMode.TabIndex = 7;
            // 
            // chkWriteInPLC
            // 
            this.chkWriteInPLC.AutoSize = true;
            this.chkWriteInPLC.BackColor = System.Drawing.Color.White;
            this.chkWriteInPLC.Location = new System.Drawing.Point(9, 0);
            this.chkWriteInPLC.Name = "chkWriteInPLC";
            this.chkWriteInPLC.Size = new System.Drawing.Size(160, 21);
            this.chkWriteInPLC.TabIndex = 0;
            this.chkWriteInPLC.Text = "将HMI时钟写入外部设备";
            this.chkWriteInPLC.UseVisualStyleBackColor = false;
            // 
            // 显示
            // 
            this.显示.Controls.Add(this.tableLayoutPanel3);
            this.显示.Location = new System.Drawing.Point(4, 26);
            this.显示.Name = "显示";
            this.显示.Padding = new System.Windows.Forms.Padding(3);
            this.显示.Size = new System.Drawing.Size(616, 636);
            this.显示.TabIndex = 6;
            this.显示.Text = "显示";
            this.显示.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.88F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.12F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(610, 630);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label23);
            this.panel4.Controls.Add(this.label22);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.chkUNotice);
            this.panel4.Controls.Add(this.chkAdjust);
            this.panel4.Controls.Add(this.chkRomoteMonitor);
            this.panel4.Controls.Add(this.chkRomoteCommunication);
            this.panel4.Controls.Add(this.chkClock);
            this.panel4.Controls.Add(this.chkConnectDevice);
            this.panel4.Controls.Add(this.chkHMIIp);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(604, 415);
            this.panel4.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(45, 304);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(264, 17);
            this.label23.TabIndex = 3;
            this.label23.Text = "当有U盘插入HMI,屏上会自动弹出弹框,选择功能";
            this.label23.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 246);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 17);
            this.label22.TabIndex = 3;
            this.label22.Text = "U盘";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(45, 112);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(369, 17);
            this.label21.TabIndex = 3;
            this.label21.Text = "显示HMI所连接的设备型号、参数等，可在此界面中修改，重启生效";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(45, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(242, 17);
            this.label20.TabIndex = 3;
            this.label20.Text = "显示HMI的当前IP地址,可进行修改,重启有效";
            this.label20.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(128, 17);
            this.label19.TabIndex = 3;
            this.label19.Text = "系统菜单中显示的项目";
            // 
            // chkUNotice
            // 
            this.chkUNotice.AutoSize = true;
            this.chkUNotice.Location = new System.Drawing.Point(18, 273);
            this.chkUNotice.Name = "chkUNotice";
            this.chkUNotice.Size = new System.Drawing.Size(96, 21);
            this.chkUNotice.TabIndex = 2;
            this.chkUNotice.Text = "U盘插入提示";
            this.chkUNotice.UseVisualStyleBackColor = true;
            // 
            // chkAdjust
            // 
            this.chkAdjust.AutoSize = true;
            this.chkAdjust.Location = new System.Drawing.Point(18, 214);
            this.chkAdjust.Name = "chkAdjust";
            this.chkAdjust.Size = new System.Drawing.Size(51, 21);
            this.chkAdjust.TabIndex = 2;
            this.chkAdjust.Text = "校准";
            this.chkAdjust.UseVisualStyleBackColor = true;
            // 
            // chkRomoteMonitor
            // 
            this.chkRomoteMonitor.AutoSize = true;
            this.chkRomoteMonitor.Location = new System.Drawing.Point(18, 189);
            this.chkRomoteMonitor.Name = "chkRomoteMonitor";
            this.chkRomoteMonitor.Size = new System.Drawing.Size(109, 21);
            this.chkRomoteMonitor.TabIndex = 2;
            this.chkRomoteMonitor.Text = "远程监控(VNC)";
            this.chkRomoteMonitor.UseVisualStyleBackColor = true;
            // 
            // chkRomoteCommunication
            // 
            this.chkRomoteCommunication.AutoSize = true;
            this.chkRomoteCommunication.Location = new System.Drawing.Point(18, 164);
            this.chkRomoteCommunication.Name = "chkRomoteCommunication";
            this.chkRomoteCommunication.Size = new System.Drawing.Size(75, 21);
            this.chkRomoteCommunication.TabIndex = 2;
            this.chkRomoteCommunication.Text = "远程通信";
            this.chkRomoteCommunication.UseVisualStyleBackColor = true;
            // 
            // chkClock
            // 
            this.chkClock.AutoSize = true;
            this.chkClock.Location = new System.Drawing.Point(18, 139);
            this.chkClock.Name = "chkClock";
            this.chkClock.Size = new System.Drawing.Size(51, 21);
            this.chkClock.TabIndex = 2;
            this.chkClock.Text = "时钟";
            this.chkClock.UseVisualStyleBackColor = true;
            // 
            // chkConnectDevice
            // 
            this.chkConnectDevice.AutoSize = true;
            this.chkConnectDevice.Location = new System.Drawing.Point(18, 84);
            this.chkConnectDevice.Name = "chkConnectDevice";
            this.chkConnectDevice.Size = new System.Drawing.Size(75, 21);
            this.chkConnectDevice.TabIndex = 2;
            this.chkConnectDevice.Text = "连接设备";
            this.chkConnectDevice.UseVisualStyleBackColor = true;
            // 
            // chkHMIIp
            // 
            this.chkHMIIp.AutoSize = true;
            this.chkHMIIp.Location = new System.Drawing.Point(18, 30);
            this.chkHMIIp.Name = "chkHMIIp";
            this.chkHMIIp.Size = new System.Drawing.Size(87, 21);
            this.chkHMIIp.TabIndex = 2;
            this.chkHMIIp.Text = "HMI当前IP";
            this.chkHMIIp.UseVisualStyleBackColor = true;
            // 
            // 远程
            // 
            this.远程.Controls.Add(this.tableLayoutPanel2);
            this.远程.Location = new System.Drawing.Point(4, 26);
            this.远程.Name = "远程";
            this.远程.Padding = new System.Windows.Forms.Padding(3);
            this.远程.Size = new System.Drawing.Size(616, 636);
            this.远程.TabIndex = 5;
            this.远程.Text = "远程";
            this.远程.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 396F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(610, 630);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSetPwd);
            this.panel2.Controls.Add(this.chkNoPwdLogin);
            this.panel2.Controls.Add(this.txtPwd);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lbPwd);
            this.panel2.Controls.Add(this.chkMmonitorMode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(604, 116);
            this.panel2.TabIndex = 0;
            // 
            // chkSetPwd
            // 
            this.chkSetPwd.AutoSize = true;
            this.chkSetPwd.Location = new System.Drawing.Point(14, 60);
            this.chkSetPwd.Name = "chkSetPwd";
            this.chkSetPwd.Size = new System.Drawing.Size(74, 21);
            this.chkSetPwd.TabIndex = 4;
            this.chkSetPwd.TabStop = true;
            this.chkSetPwd.Text = "设置密码";
            this.chkSetPwd.UseVisualStyleBackColor = true;
            // 
            // chkNoPwdLogin
            // 
            this.chkNoPwdLogin.AutoSize = true;
            this.chkNoPwdLogin.Location = new System.Drawing.Point(14, 34);
            this.chkNoPwdLogin.Name = "chkNoPwdLogin";
            this.chkNoPwdLogin.Size = new System.Drawing.Size(122, 21);
            this.chkNoPwdLogin.TabIndex = 4;
            this.chkNoPwdLogin.TabStop = true;
            this.chkNoPwdLogin.Text = "无需密码即可登录";
            this.chkNoPwdLogin.UseVisualStyleBackColor = true;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(145, 58);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(100, 23);
            this.txtPwd.TabIndex = 3;
            this.txtPwd.Text = "0";
            this.txtPwd.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "VNC";
            // 
            // lbPwd
            // 
            this.lbPwd.AutoSize = true;
            this.lbPwd.Location = new System.Drawing.Point(98, 61);
            this.lbPwd.Name = "lbPwd";
            this.lbPwd.Size = new System.Drawing.Size(44, 17);
            this.lbPwd.TabIndex = 2;
            this.lbPwd.Text = "密码：";
            this.lbPwd.Visible = false;
            // 
            // chkMmonitorMode
            // 
            this.chkMmonitorMode.AutoSize = true;
            this.chkMmonitorMode.Location = new System.Drawing.Point(14, 86);
            this.chkMmonitorMode.Name = "chkMmonitorMode";
            this.chkMmonitorMode.Size = new System.Drawing.Size(75, 21);
            this.chkMmonitorMode.TabIndex = 1;
            this.chkMmonitorMode.Text = "监视模式";
            this.chkMmonitorMode.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkTeleCommunication);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 125);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(604, 390);
            this.panel3.TabIndex = 1;
            // 
            // chkTeleCommunication
            // 
            this.chkTeleCommunication.Checked = false;
            this.chkTeleCommunication.Controls.Add(this.grpRemoteComm);
            this.chkTeleCommunication.FColor = System.Drawing.Color.Black;
            this.chkTeleCommunication.LineColor = System.Drawing.Color.Silver;
            this.chkTeleCommunication.Location = new System.Drawing.Point(5, 12);
            this.chkTeleCommunication.Name = "chkTeleCommunication";
            this.chkTeleCommunication.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.chkTeleCommunication.Size = new System.Drawing.Size(619, 333);
            this.chkTeleCommunication.TabIndex = 4;
            this.chkTeleCommunication.XJtext = "启用远程通信";
            // 
            // grpRemoteComm
            // 
            this.grpRemoteComm.Controls.Add(this.btnDefault);
            this.grpRemoteComm.Controls.Add(this.txtserverip);
            this.grpRemoteComm.Controls.Add(this.cmbSafePattern);
            this.grpRemoteComm.Controls.Add(this.label14);
            this.grpRemoteComm.Controls.Add(this.txtDevicePwd);
            this.grpRemoteComm.Controls.Add(this.label15);
            this.grpRemoteComm.Controls.Add(this.cmbDomainName);
            this.grpRemoteComm.Controls.Add(this.label16);
            this.grpRemoteComm.Controls.Add(this.label17);
            this.grpRemoteComm.Controls.Add(this.cmbRemotePort);
            this.grpRemoteComm.Controls.Add(this.label18);
            this.grpRemoteComm.Location = new System.Drawing.Point(8, 18);
            this.grpRemoteComm.Name = "grpRemoteComm";
            this.grpRemoteComm.Size = new System.Drawing.Size(603, 183);
            this.grpRemoteComm.TabIndex = 4;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(170, 157);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(104, 23);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Text = "恢复默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // txtserverip
            // 
            this.txtserverip.BackColor = System.Drawing.Color.White;
            this.txtserverip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtserverip.IsMask = false;
            this.txtserverip.Location = new System.Drawing.Point(112, 93);
            this.txtserverip.Name = "txtserverip";
            this.txtserverip.Size = new System.Drawing.Size(161, 24);
            this.txtserverip.TabIndex = 7;
            // 
            // cmbSafePattern
            // 
            this.cmbSafePattern.FormattingEnabled = true;
            this.cmbSafePattern.Location = new System.Drawing.Point(112, 38);
            this.cmbSafePattern.Name = "cmbSafePattern";
            this.cmbSafePattern.Size = new System.Drawing.Size(162, 25);
            this.cmbSafePattern.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 17);
            this.label14.TabIndex = 2;
            this.label14.Text = "远程通信口：";
            // 
            // txtDevicePwd
            // 
            this.txtDevicePwd.Location = new System.Drawing.Point(112, 127);
            this.txtDevicePwd.Name = "txtDevicePwd";
            this.txtDevicePwd.Size = new System.Drawing.Size(162, 23);
            this.txtDevicePwd.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(34, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "安全模式：";
            // 
            // cmbDomainName
            // 
            this.cmbDomainName.Location = new System.Drawing.Point(112, 66);
            this.cmbDomainName.Name = "cmbDomainName";
            this.cmbDomainName.Size = new System.Drawing.Size(162, 23);
            this.cmbDomainName.TabIndex = 3;
            this.cmbDomainName.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(22, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 17);
            this.label16.TabIndex = 2;
            this.label16.Text = "服务器域名：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 101);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 17);
            this.label17.TabIndex = 2;
            this.label17.Text = "服务器IP地址：";
            // 
            // cmbRemotePort
            // 
            this.cmbRemotePort.FormattingEnabled = true;
            this.cmbRemotePort.Location = new System.Drawing.Point(112, 5);
            this.cmbRemotePort.Name = "cmbRemotePort";
            this.cmbRemotePort.Size = new System.Drawing.Size(162, 25);
            this.cmbRemotePort.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(34, 130);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 17);
            this.label18.TabIndex = 2;
            this.label18.Text = "设备密码：";
            // 
            // 用户权限
            // 
            this.用户权限.Controls.Add(this.tableLayoutPanel1);
            this.用户权限.Location = new System.Drawing.Point(4, 26);
            this.用户权限.Name = "用户权限";
            this.用户权限.Padding = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.用户权限.Size = new System.Drawing.Size(616, 636);
            this.用户权限.TabIndex = 4;
            this.用户权限.Text = "用户权限";
            this.用户权限.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnDel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnModify, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.dgvPermission, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 1, 1);
            this.tableLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(610, 625);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDel.Location = new System.Drawing.Point(112, 585);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(85, 25);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = false;
            // 
            // btnModify
            // 
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnModify.Location = new System.Drawing.Point(403, 585);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(85, 25);
            this.btnModify.TabIndex = 0;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = false;
            // 
            // dgvPermission
            // 
            this.dgvPermission.AllowUserToAddRows = false;
            this.dgvPermission.AllowUserToDeleteRows = false;
            this.dgvPermission.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPermission.BackgroundColor = System.Drawing.Color.White;
            this.dgvPermission.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPermission.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPermission.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPermission.ColumnHeadersHeight = 26;
            this.dgvPermission.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPermission.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.FlagVar,
            this.Reset});
            this.tableLayoutPanel1.SetColumnSpan(this.dgvPermission, 3);
            this.dgvPermission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPermission.EnableHeadersVisualStyles = false;
            this.dgvPermission.Location = new System.Drawing.Point(3, 3);
            this.dgvPermission.MultiSelect = false;
            this.dgvPermission.Name = "dgvPermission";
            this.dgvPermission.RowHeadersVisible = false;
            this.dgvPermission.RowTemplate.Height = 24;
            this.dgvPermission.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPermission.Size = new System.Drawing.Size(604, 576);
            this.dgvPermission.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.FillWeight = 12F;
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "UserName";
            this.Column2.FillWeight = 30F;
            this.Column2.HeaderText = "用户名";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "PreSetPwd";
            this.Column3.FillWeight = 30F;
            this.Column3.HeaderText = "预设密码";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "UserPermisionCE";
            this.Column4.FillWeight = 40F;
            this.Column4.HeaderText = "用户权限";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FlagVar
            // 
            this.FlagVar.DataPropertyName = "FlagVar";
            this.FlagVar.FillWeight = 25F;
            this.FlagVar.HeaderText = "标志位";
            this.FlagVar.Name = "FlagVar";
            this.FlagVar.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Reset
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = "重置标志位";
            this.Reset.DefaultCellStyle = dataGridViewCellStyle5;
            this.Reset.FillWeight = 22F;
            this.Reset.HeaderText = "";
            this.Reset.Name = "Reset";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAdd.Location = new System.Drawing.Point(257, 585);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 25);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // 交互
            // 
            this.交互.Controls.Add(this.tableLayoutPanel5);
            this.交互.Location = new System.Drawing.Point(4, 26);
            this.交互.Name = "交互";
            this.交互.Padding = new System.Windows.Forms.Padding(3);
            this.交互.Size = new System.Drawing.Size(616, 636);
            this.交互.TabIndex = 3;
            this.交互.Text = "交互";
            this.交互.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.panel7, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(610, 630);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ReportCurPageNoAddr);
            this.panel7.Controls.Add(this.chkReportCurPageNo);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 156);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(604, 167);
            this.panel7.TabIndex = 1;
            // 
            // ReportCurPageNoAddr
            // 
            this.ReportCurPageNoAddr.AllowBit = true;
            this.ReportCurPageNoAddr.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.ReportCurPageNoAddr.Enabled = false;
            this.ReportCurPageNoAddr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ReportCurPageNoAddr.FormatEnabled = true;
            this.ReportCurPageNoAddr.IsAllowIndirect = true;
            this.ReportCurPageNoAddr.IsAllowUseLabel = true;
            this.ReportCurPageNoAddr.IsDisplayIndirect = true;
            this.ReportCurPageNoAddr.IsLabelArray = false;
            this.ReportCurPageNoAddr.IsShowCodeSysDevice = true;
            this.ReportCurPageNoAddr.IsSupportByte = false;
            this.ReportCurPageNoAddr.IsSupportChar = false;
            this.ReportCurPageNoAddr.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.ReportCurPageNoAddr.Location = new System.Drawing.Point(9, 25);
            this.ReportCurPageNoAddr.Name = "ReportCurPageNoAddr";
            this.ReportCurPageNoAddr.OffsetVarInfo = null;
            this.ReportCurPageNoAddr.PlcDevice = "";
            this.ReportCurPageNoAddr.Size = new System.Drawing.Size(448, 85);
            this.ReportCurPageNoAddr.TabIndex = 1;
            this.ReportCurPageNoAddr.TypeEnabled = true;
            // 
            // chkReportCurPageNo
            // 
            this.chkReportCurPageNo.AutoSize = true;
            this.chkReportCurPageNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkReportCurPageNo.Location = new System.Drawing.Point(9, 3);
            this.chkReportCurPageNo.Name = "chkReportCurPageNo";
            this.chkReportCurPageNo.Size = new System.Drawing.Size(111, 21);
            this.chkReportCurPageNo.TabIndex = 0;
            this.chkReportCurPageNo.Text = "报告当前画面号";
            this.chkReportCurPageNo.UseVisualStyleBackColor = true;
            this.chkReportCurPageNo.CheckedChanged += new System.EventHandler(this.ChkReportCurPageNo_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.CtrlPageExchangeAddr);
            this.panel6.Controls.Add(this.chkCtrlPageExchange);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(604, 147);
            this.panel6.TabIndex = 0;
            // 
            // CtrlPageExchangeAddr
            // 
            this.CtrlPageExchangeAddr.AllowBit = true;
            this.CtrlPageExchangeAddr.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.CtrlPageExchangeAddr.Enabled = false;
            this.CtrlPageExchangeAddr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CtrlPageExchangeAddr.FormatEnabled = true;
            this.CtrlPageExchangeAddr.IsAllowIndirect = true;
            this.CtrlPageExchangeAddr.IsAllowUseLabel = true;
            this.CtrlPageExchangeAddr.IsDisplayIndirect = true;
            this.CtrlPageExchangeAddr.IsLabelArray = false;
            this.CtrlPageExchangeAddr.IsShowCodeSysDevice = true;
            this.CtrlPageExchangeAddr.IsSupportByte = false;
            this.CtrlPageExchangeAddr.IsSupportChar = false;
            this.CtrlPageExchangeAddr.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.CtrlPageExchangeAddr.Location = new System.Drawing.Point(9, 25);
            this.CtrlPageExchangeAddr.Name = "CtrlPageExchangeAddr";
            this.CtrlPageExchangeAddr.OffsetVarInfo = null;
            this.CtrlPageExchangeAddr.PlcDevice = "";
            this.CtrlPageExchangeAddr.Size = new System.Drawing.Size(448, 85);
            this.CtrlPageExchangeAddr.TabIndex = 1;
            this.CtrlPageExchangeAddr.TypeEnabled = true;
            // 
            // chkCtrlPageExchange
            // 
            this.chkCtrlPageExchange.AutoSize = true;
            this.chkCtrlPageExchange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCtrlPageExchange.Location = new System.Drawing.Point(9, 3);
            this.chkCtrlPageExchange.Name = "chkCtrlPageExchange";
            this.chkCtrlPageExchange.Size = new System.Drawing.Size(99, 21);
            this.chkCtrlPageExchange.TabIndex = 0;
            this.chkCtrlPageExchange.Text = "控制画面交换";
            this.chkCtrlPageExchange.UseVisualStyleBackColor = true;
            this.chkCtrlPageExchange.CheckedChanged += new System.EventHandler(this.ChkCtrlPageExchange_CheckedChanged);
            // 
            // ProjectPage
            // 
            this.ProjectPage.Controls.Add(this.tableLayoutPanel6);
            this.ProjectPage.Location = new System.Drawing.Point(4, 26);
            this.ProjectPage.Name = "ProjectPage";
            this.ProjectPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProjectPage.Size = new System.Drawing.Size(616, 636);
            this.ProjectPage.TabIndex = 2;
            this.ProjectPage.Text = "工程";
            this.ProjectPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.txtPrjAuthor, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.txtPrjName, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtNote, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.Size = new System.Drawing.Size(610, 630);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "名称：";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "作者：";
            // 
            // txtPrjAuthor
            // 
            this.txtPrjAuthor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPrjAuthor.Location = new System.Drawing.Point(53, 32);
            this.txtPrjAuthor.Name = "txtPrjAuthor";
            this.txtPrjAuthor.Size = new System.Drawing.Size(231, 23);
            this.txtPrjAuthor.TabIndex = 1;
            // 
            // txtPrjName
            // 
            this.txtPrjName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPrjName.Enabled = false;
            this.txtPrjName.Location = new System.Drawing.Point(53, 3);
            this.txtPrjName.Name = "txtPrjName";
            this.txtPrjName.Size = new System.Drawing.Size(231, 23);
            this.txtPrjName.TabIndex = 1;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(53, 61);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(231, 408);
            this.txtNote.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 68);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "备注：";
            // 
            // ScreenPage
            // 
            this.ScreenPage.Controls.Add(this.tableLayoutPanel8);
            this.ScreenPage.Location = new System.Drawing.Point(4, 26);
            this.ScreenPage.Name = "ScreenPage";
            this.ScreenPage.Size = new System.Drawing.Size(616, 636);
            this.ScreenPage.TabIndex = 1;
            this.ScreenPage.Text = "显示器";
            this.ScreenPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.grpZoomMode, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.groupBox9, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.btnParameterSetting, 0, 3);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 337F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(616, 636);
            this.tableLayoutPanel8.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tlpModel);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(6, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(10, 0, 3, 3);
            this.groupBox3.Size = new System.Drawing.Size(604, 74);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "[型号]";
            // 
            // tlpModel
            // 
            this.tlpModel.ColumnCount = 4;
            this.tlpModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tlpModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpModel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpModel.Controls.Add(this.lblModel, 0, 0);
            this.tlpModel.Controls.Add(this.rdoVerticalOverturn, 3, 1);
            this.tlpModel.Controls.Add(this.cmbModel, 1, 0);
            this.tlpModel.Controls.Add(this.rdoHorizontalOverturn, 3, 0);
            this.tlpModel.Controls.Add(this.rdoHorizontal, 2, 0);
            this.tlpModel.Controls.Add(this.rdoVertical, 2, 1);
            this.tlpModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpModel.Location = new System.Drawing.Point(10, 16);
            this.tlpModel.Name = "tlpModel";
            this.tlpModel.RowCount = 2;
            this.tlpModel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpModel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpModel.Size = new System.Drawing.Size(591, 55);
            this.tlpModel.TabIndex = 7;
            // 
            // lblModel
            // 
            this.lblModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(3, 19);
            this.lblModel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblModel.Name = "lblModel";
            this.tlpModel.SetRowSpan(this.lblModel, 2);
            this.lblModel.Size = new System.Drawing.Size(32, 17);
            this.lblModel.TabIndex = 0;
            this.lblModel.Text = "型号";
            // 
            // rdoVerticalOverturn
            // 
            this.rdoVerticalOverturn.AutoSize = true;
            this.rdoVerticalOverturn.Location = new System.Drawing.Point(388, 30);
            this.rdoVerticalOverturn.Name = "rdoVerticalOverturn";
            this.rdoVerticalOverturn.Size = new System.Drawing.Size(149, 21);
            this.rdoVerticalOverturn.TabIndex = 6;
            this.rdoVerticalOverturn.TabStop = true;
            this.rdoVerticalOverturn.Text = "垂直 - 逆时针旋转90度";
            this.rdoVerticalOverturn.UseVisualStyleBackColor = true;
            // 
            // cmbModel
            // 
            this.cmbModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.Location = new System.Drawing.Point(38, 15);
            this.cmbModel.Name = "cmbModel";
            this.tlpModel.SetRowSpan(this.cmbModel, 2);
            this.cmbModel.Size = new System.Drawing.Size(150, 25);
            this.cmbModel.TabIndex = 1;
            // 
            // rdoHorizontalOverturn
            // 
            this.rdoHorizontalOverturn.AutoSize = true;
            this.rdoHorizontalOverturn.Location = new System.Drawing.Point(388, 3);
            this.rdoHorizontalOverturn.Name = "rdoHorizontalOverturn";
            this.rdoHorizontalOverturn.Size = new System.Drawing.Size(120, 21);
            this.rdoHorizontalOverturn.TabIndex = 6;
            this.rdoHorizontalOverturn.TabStop = true;
            this.rdoHorizontalOverturn.Text = "水平 - 旋转180度";
            this.rdoHorizontalOverturn.UseVisualStyleBackColor = true;
            // 
            // rdoHorizontal
            // 
            this.rdoHorizontal.AutoSize = true;
            this.rdoHorizontal.Location = new System.Drawing.Point(228, 3);
            this.rdoHorizontal.Name = "rdoHorizontal";
            this.rdoHorizontal.Size = new System.Drawing.Size(111, 21);
            this.rdoHorizontal.TabIndex = 6;
            this.rdoHorizontal.TabStop = true;
            this.rdoHorizontal.Text = "水平 - 正常显示";
            this.rdoHorizontal.UseVisualStyleBackColor = true;
            // 
            // rdoVertical
            // 
            this.rdoVertical.AutoSize = true;
            this.rdoVertical.Location = new System.Drawing.Point(228, 30);
            this.rdoVertical.Name = "rdoVertical";
            this.rdoVertical.Size = new System.Drawing.Size(149, 21);
            this.rdoVertical.TabIndex = 6;
            this.rdoVertical.TabStop = true;
            this.rdoVertical.Text = "垂直 - 顺时针旋转90度";
            this.rdoVertical.UseVisualStyleBackColor = true;
            // 
            // grpZoomMode
            // 
            this.grpZoomMode.Controls.Add(this.tlpZoomMode);
            this.grpZoomMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpZoomMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpZoomMode.Location = new System.Drawing.Point(6, 428);
            this.grpZoomMode.Name = "grpZoomMode";
            this.grpZoomMode.Padding = new System.Windows.Forms.Padding(10, 0, 3, 3);
            this.grpZoomMode.Size = new System.Drawing.Size(604, 172);
            this.grpZoomMode.TabIndex = 0;
            this.grpZoomMode.TabStop = false;
            this.grpZoomMode.Text = "[缩放模式]";
            // 
            // tlpZoomMode
            // 
            this.tlpZoomMode.ColumnCount = 2;
            this.tlpZoomMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.17458F));
            this.tlpZoomMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.82542F));
            this.tlpZoomMode.Controls.Add(this.txtZoomDesc, 0, 2);
            this.tlpZoomMode.Controls.Add(this.rdoPropLarge, 1, 1);
            this.tlpZoomMode.Controls.Add(this.rdoFix, 0, 0);
            this.tlpZoomMode.Controls.Add(this.rdoPropSmall, 0, 1);
            this.tlpZoomMode.Controls.Add(this.rdoPropEqual, 1, 0);
            this.tlpZoomMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZoomMode.Location = new System.Drawing.Point(10, 16);
            this.tlpZoomMode.Name = "tlpZoomMode";
            this.tlpZoomMode.RowCount = 3;
            this.tlpZoomMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpZoomMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpZoomMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZoomMode.Size = new System.Drawing.Size(591, 153);
            this.tlpZoomMode.TabIndex = 5;
            // 
            // txtZoomDesc
            // 
            this.tlpZoomMode.SetColumnSpan(this.txtZoomDesc, 2);
            this.txtZoomDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtZoomDesc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZoomDesc.Location = new System.Drawing.Point(3, 59);
            this.txtZoomDesc.Multiline = true;
            this.txtZoomDesc.Name = "txtZoomDesc";
            this.txtZoomDesc.Size = new System.Drawing.Size(532, 91);
            this.txtZoomDesc.TabIndex = 4;
            // 
            // rdoPropLarge
            // 
            this.rdoPropLarge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoPropLarge.AutoSize = true;
            this.rdoPropLarge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPropLarge.Location = new System.Drawing.Point(98, 31);
            this.rdoPropLarge.Name = "rdoPropLarge";
            this.rdoPropLarge.Size = new System.Drawing.Size(62, 21);
            this.rdoPropLarge.TabIndex = 3;
            this.rdoPropLarge.Text = "大比例";
            this.rdoPropLarge.UseVisualStyleBackColor = true;
            // 
            // rdoFix
            // 
            this.rdoFix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFix.AutoSize = true;
            this.rdoFix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoFix.Location = new System.Drawing.Point(3, 3);
            this.rdoFix.Name = "rdoFix";
            this.rdoFix.Size = new System.Drawing.Size(74, 21);
            this.rdoFix.TabIndex = 0;
            this.rdoFix.Text = "大小不变";
            this.rdoFix.UseVisualStyleBackColor = true;
            // 
            // rdoPropSmall
            // 
            this.rdoPropSmall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoPropSmall.AutoSize = true;
            this.rdoPropSmall.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPropSmall.Location = new System.Drawing.Point(3, 31);
            this.rdoPropSmall.Name = "rdoPropSmall";
            this.rdoPropSmall.Size = new System.Drawing.Size(62, 21);
            this.rdoPropSmall.TabIndex = 2;
            this.rdoPropSmall.Text = "小比例";
            this.rdoPropSmall.UseVisualStyleBackColor = true;
            // 
            // rdoPropEqual
            // 
            this.rdoPropEqual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoPropEqual.AutoSize = true;
            this.rdoPropEqual.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoPropEqual.Location = new System.Drawing.Point(98, 3);
            this.rdoPropEqual.Name = "rdoPropEqual";
            this.rdoPropEqual.Size = new System.Drawing.Size(62, 21);
            this.rdoPropEqual.TabIndex = 1;
            this.rdoPropEqual.Text = "等比例";
            this.rdoPropEqual.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ScreenDescribe);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox9.Location = new System.Drawing.Point(6, 91);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.groupBox9.Size = new System.Drawing.Size(604, 331);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "[描述]";
            // 
            // ScreenDescribe
            // 
            this.ScreenDescribe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ScreenDescribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenDescribe.FormattingEnabled = true;
            this.ScreenDescribe.ItemHeight = 17;
            this.ScreenDescribe.Location = new System.Drawing.Point(10, 26);
            this.ScreenDescribe.Name = "ScreenDescribe";
            this.ScreenDescribe.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.ScreenDescribe.Size = new System.Drawing.Size(591, 302);
            this.ScreenDescribe.TabIndex = 0;
            // 
            // btnParameterSetting
            // 
            this.btnParameterSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnParameterSetting.Location = new System.Drawing.Point(6, 606);
            this.btnParameterSetting.Name = "btnParameterSetting";
            this.btnParameterSetting.Size = new System.Drawing.Size(87, 27);
            this.btnParameterSetting.TabIndex = 2;
            this.btnParameterSetting.Text = "参数设置";
            this.btnParameterSetting.UseVisualStyleBackColor = true;
            // 
            // ParaSetPage
            // 
            this.ParaSetPage.Controls.Add(this.tlpParam);
            this.ParaSetPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ParaSetPage.Location = new System.Drawing.Point(4, 26);
            this.ParaSetPage.Name = "ParaSetPage";
            this.ParaSetPage.Size = new System.Drawing.Size(616, 636);
            this.ParaSetPage.TabIndex = 0;
            this.ParaSetPage.Text = "参数";
            this.ParaSetPage.UseVisualStyleBackColor = true;
            // 
            // tlpParam
            // 
            this.tlpParam.ColumnCount = 1;
            this.tlpParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpParam.Controls.Add(this.grpOtherSettings, 0, 6);
            this.tlpParam.Controls.Add(this.grpStartPage, 0, 0);
            this.tlpParam.Controls.Add(this.grpBeep, 0, 3);
            this.tlpParam.Controls.Add(this.grpPageProtect, 0, 1);
            this.tlpParam.Controls.Add(this.grpMouse, 0, 2);
            this.tlpParam.Controls.Add(this.grpRefresh, 0, 4);
            this.tlpParam.Controls.Add(this.grpUnicodeFont, 0, 5);
            this.tlpParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpParam.Location = new System.Drawing.Point(0, 0);
            this.tlpParam.Name = "tlpParam";
            this.tlpParam.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tlpParam.RowCount = 7;
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpParam.Size = new System.Drawing.Size(616, 636);
            this.tlpParam.TabIndex = 4;
            // 
            // grpOtherSettings
            // 
            this.grpOtherSettings.Controls.Add(this.chkDisConnClear);
            this.grpOtherSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOtherSettings.Location = new System.Drawing.Point(9, 468);
            this.grpOtherSettings.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpOtherSettings.Name = "grpOtherSettings";
            this.grpOtherSettings.Size = new System.Drawing.Size(598, 54);
            this.grpOtherSettings.TabIndex = 6;
            this.grpOtherSettings.TabStop = false;
            this.grpOtherSettings.Text = "[其他设置]";
            // 
            // chkDisConnClear
            // 
            this.chkDisConnClear.AutoSize = true;
            this.chkDisConnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDisConnClear.Location = new System.Drawing.Point(13, 24);
            this.chkDisConnClear.Name = "chkDisConnClear";
            this.chkDisConnClear.Size = new System.Drawing.Size(200, 21);
            this.chkDisConnClear.TabIndex = 1;
            this.chkDisConnClear.Text = "当通信失败时寄存器值为0或OFF";
            this.chkDisConnClear.UseVisualStyleBackColor = true;
            // 
            // grpStartPage
            // 
            this.grpStartPage.Controls.Add(this.tlpStartPage);
            this.grpStartPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStartPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpStartPage.Location = new System.Drawing.Point(9, 11);
            this.grpStartPage.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpStartPage.Name = "grpStartPage";
            this.grpStartPage.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpStartPage.Size = new System.Drawing.Size(598, 57);
            this.grpStartPage.TabIndex = 0;
            this.grpStartPage.TabStop = false;
            this.grpStartPage.Text = "[画面]";
            // 
            // tlpStartPage
            // 
            this.tlpStartPage.ColumnCount = 2;
            this.tlpStartPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpStartPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStartPage.Controls.Add(this.lblStartPage, 0, 0);
            this.tlpStartPage.Controls.Add(this.cmbStartPage, 1, 0);
            this.tlpStartPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStartPage.Location = new System.Drawing.Point(3, 14);
            this.tlpStartPage.Name = "tlpStartPage";
            this.tlpStartPage.RowCount = 1;
            this.tlpStartPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStartPage.Size = new System.Drawing.Size(592, 40);
            this.tlpStartPage.TabIndex = 3;
            // 
            // lblStartPage
            // 
            this.lblStartPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStartPage.AutoSize = true;
            this.lblStartPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartPage.Location = new System.Drawing.Point(25, 11);
            this.lblStartPage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStartPage.Name = "lblStartPage";
            this.lblStartPage.Size = new System.Drawing.Size(56, 17);
            this.lblStartPage.TabIndex = 0;
            this.lblStartPage.Text = "启动画面";
            // 
            // cmbStartPage
            // 
            this.cmbStartPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbStartPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStartPage.FormattingEnabled = true;
            this.cmbStartPage.Location = new System.Drawing.Point(84, 7);
            this.cmbStartPage.Name = "cmbStartPage";
            this.cmbStartPage.Size = new System.Drawing.Size(270, 25);
            this.cmbStartPage.TabIndex = 2;
            // 
            // grpBeep
            // 
            this.grpBeep.Controls.Add(this.chkCloseBuzzer);
            this.grpBeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBeep.Location = new System.Drawing.Point(9, 259);
            this.grpBeep.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBeep.Name = "grpBeep";
            this.grpBeep.Size = new System.Drawing.Size(598, 57);
            this.grpBeep.TabIndex = 3;
            this.grpBeep.TabStop = false;
            this.grpBeep.Text = "[声音]";
            // 
            // chkCloseBuzzer
            // 
            this.chkCloseBuzzer.AutoSize = true;
            this.chkCloseBuzzer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCloseBuzzer.Location = new System.Drawing.Point(13, 24);
            this.chkCloseBuzzer.Name = "chkCloseBuzzer";
            this.chkCloseBuzzer.Size = new System.Drawing.Size(87, 21);
            this.chkCloseBuzzer.TabIndex = 0;
            this.chkCloseBuzzer.Text = "关闭蜂鸣器";
            this.chkCloseBuzzer.UseVisualStyleBackColor = true;
            // 
            // grpPageProtect
            // 
            this.grpPageProtect.Controls.Add(this.tlpPageProtect);
            this.grpPageProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPageProtect.Location = new System.Drawing.Point(9, 74);
            this.grpPageProtect.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpPageProtect.Name = "grpPageProtect";
            this.grpPageProtect.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpPageProtect.Size = new System.Drawing.Size(598, 116);
            this.grpPageProtect.TabIndex = 2;
            this.grpPageProtect.TabStop = false;
            this.grpPageProtect.Text = "[屏幕保护]";
            // 
            // tlpPageProtect
            // 
            this.tlpPageProtect.ColumnCount = 3;
            this.tlpPageProtect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpPageProtect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tlpPageProtect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPageProtect.Controls.Add(this.label10, 0, 0);
            this.tlpPageProtect.Controls.Add(this.cmbWaitTime, 1, 0);
            this.tlpPageProtect.Controls.Add(this.cmbScreenProtectPage, 1, 1);
            this.tlpPageProtect.Controls.Add(this.rdoViewPage, 0, 1);
            this.tlpPageProtect.Controls.Add(this.rdoOffBgLed, 0, 2);
            this.tlpPageProtect.Controls.Add(this.label24, 2, 0);
            this.tlpPageProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPageProtect.Location = new System.Drawing.Point(3, 14);
            this.tlpPageProtect.Name = "tlpPageProtect";
            this.tlpPageProtect.RowCount = 3;
            this.tlpPageProtect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpPageProtect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpPageProtect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpPageProtect.Size = new System.Drawing.Size(592, 99);
            this.tlpPageProtect.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(25, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "等待时间";
            // 
            // cmbWaitTime
            // 
            this.cmbWaitTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaitTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbWaitTime.FormattingEnabled = true;
            this.cmbWaitTime.Items.AddRange(new object[] {
            "1分钟后"});
            this.cmbWaitTime.Location = new System.Drawing.Point(87, 4);
            this.cmbWaitTime.Name = "cmbWaitTime";
            this.cmbWaitTime.Size = new System.Drawing.Size(146, 25);
            this.cmbWaitTime.TabIndex = 2;
            // 
            // cmbScreenProtectPage
            // 
            this.cmbScreenProtectPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpPageProtect.SetColumnSpan(this.cmbScreenProtectPage, 2);
            this.cmbScreenProtectPage.Enabled = false;
            this.cmbScreenProtectPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbScreenProtectPage.FormattingEnabled = true;
            this.cmbScreenProtectPage.Location = new System.Drawing.Point(87, 38);
            this.cmbScreenProtectPage.Name = "cmbScreenProtectPage";
            this.cmbScreenProtectPage.Size = new System.Drawing.Size(267, 25);
            this.cmbScreenProtectPage.TabIndex = 2;
            // 
            // rdoViewPage
            // 
            this.rdoViewPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoViewPage.AutoSize = true;
            this.rdoViewPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoViewPage.Location = new System.Drawing.Point(10, 40);
            this.rdoViewPage.Margin = new System.Windows.Forms.Padding(10, 3, 0, 3);
            this.rdoViewPage.Name = "rdoViewPage";
            this.rdoViewPage.Size = new System.Drawing.Size(74, 21);
            this.rdoViewPage.TabIndex = 4;
            this.rdoViewPage.Text = "显示画面";
            this.rdoViewPage.UseVisualStyleBackColor = true;
            // 
            // rdoOffBgLed
            // 
            this.rdoOffBgLed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoOffBgLed.AutoSize = true;
            this.rdoOffBgLed.Checked = true;
            this.tlpPageProtect.SetColumnSpan(this.rdoOffBgLed, 2);
            this.rdoOffBgLed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoOffBgLed.Location = new System.Drawing.Point(10, 73);
            this.rdoOffBgLed.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rdoOffBgLed.Name = "rdoOffBgLed";
            this.rdoOffBgLed.Size = new System.Drawing.Size(86, 21);
            this.rdoOffBgLed.TabIndex = 4;
            this.rdoOffBgLed.TabStop = true;
            this.rdoOffBgLed.Text = "关闭背景灯";
            this.rdoOffBgLed.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(236, 8);
            this.label24.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 17);
            this.label24.TabIndex = 1;
            this.label24.Text = "分钟";
            // 
            // grpMouse
            // 
            this.grpMouse.Controls.Add(this.tlpMouse);
            this.grpMouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMouse.Location = new System.Drawing.Point(9, 196);
            this.grpMouse.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpMouse.Name = "grpMouse";
            this.grpMouse.Size = new System.Drawing.Size(598, 57);
            this.grpMouse.TabIndex = 3;
            this.grpMouse.TabStop = false;
            this.grpMouse.Text = "[鼠标光标]";
            // 
            // tlpMouse
            // 
            this.tlpMouse.ColumnCount = 3;
            this.tlpMouse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMouse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpMouse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMouse.Controls.Add(this.chkHideMouse, 0, 0);
            this.tlpMouse.Controls.Add(this.cmbCursorSize, 2, 0);
            this.tlpMouse.Controls.Add(this.pnlCursorSize, 1, 0);
            this.tlpMouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMouse.Location = new System.Drawing.Point(3, 17);
            this.tlpMouse.Name = "tlpMouse";
            this.tlpMouse.RowCount = 1;
            this.tlpMouse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMouse.Size = new System.Drawing.Size(592, 37);
            this.tlpMouse.TabIndex = 3;
            // 
            // chkHideMouse
            // 
            this.chkHideMouse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHideMouse.AutoSize = true;
            this.chkHideMouse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkHideMouse.Location = new System.Drawing.Point(10, 8);
            this.chkHideMouse.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkHideMouse.Name = "chkHideMouse";
            this.chkHideMouse.Size = new System.Drawing.Size(99, 21);
            this.chkHideMouse.TabIndex = 0;
            this.chkHideMouse.Text = "隐藏鼠标光标";
            this.chkHideMouse.UseVisualStyleBackColor = true;
            // 
            // cmbCursorSize
            // 
            this.cmbCursorSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCursorSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCursorSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCursorSize.FormattingEnabled = true;
            this.cmbCursorSize.Location = new System.Drawing.Point(239, 6);
            this.cmbCursorSize.Name = "cmbCursorSize";
            this.cmbCursorSize.Size = new System.Drawing.Size(115, 25);
            this.cmbCursorSize.TabIndex = 2;
            // 
            // pnlCursorSize
            // 
            this.pnlCursorSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlCursorSize.AutoSize = true;
            this.pnlCursorSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCursorSize.Location = new System.Drawing.Point(153, 10);
            this.pnlCursorSize.Name = "pnlCursorSize";
            this.pnlCursorSize.Size = new System.Drawing.Size(80, 17);
            this.pnlCursorSize.TabIndex = 0;
            this.pnlCursorSize.Text = "鼠标光标尺寸";
            // 
            // grpRefresh
            // 
            this.grpRefresh.Controls.Add(this.chkPreCommRefresh);
            this.grpRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRefresh.Location = new System.Drawing.Point(9, 322);
            this.grpRefresh.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRefresh.Name = "grpRefresh";
            this.grpRefresh.Size = new System.Drawing.Size(598, 57);
            this.grpRefresh.TabIndex = 4;
            this.grpRefresh.TabStop = false;
            this.grpRefresh.Text = "[控件显示]";
            // 
            // chkPreCommRefresh
            // 
            this.chkPreCommRefresh.AutoSize = true;
            this.chkPreCommRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPreCommRefresh.Location = new System.Drawing.Point(13, 24);
            this.chkPreCommRefresh.Name = "chkPreCommRefresh";
            this.chkPreCommRefresh.Size = new System.Drawing.Size(87, 21);
            this.chkPreCommRefresh.TabIndex = 1;
            this.chkPreCommRefresh.Text = "通信前刷新";
            this.chkPreCommRefresh.UseVisualStyleBackColor = true;
            // 
            // grpUnicodeFont
            // 
            this.grpUnicodeFont.Controls.Add(this.lblReview);
            this.grpUnicodeFont.Controls.Add(this.lblUnicodeFont);
            this.grpUnicodeFont.Controls.Add(this.btnUnicodeTextPath);
            this.grpUnicodeFont.Controls.Add(this.chkUnicodeText);
            this.grpUnicodeFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpUnicodeFont.Location = new System.Drawing.Point(9, 385);
            this.grpUnicodeFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpUnicodeFont.Name = "grpUnicodeFont";
            this.grpUnicodeFont.Size = new System.Drawing.Size(598, 77);
            this.grpUnicodeFont.TabIndex = 5;
            this.grpUnicodeFont.TabStop = false;
            this.grpUnicodeFont.Text = "[Unicode字体]";
            // 
            // lblReview
            // 
            this.lblReview.AutoSize = true;
            this.lblReview.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReview.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblReview.Location = new System.Drawing.Point(242, 26);
            this.lblReview.Name = "lblReview";
            this.lblReview.Size = new System.Drawing.Size(56, 17);
            this.lblReview.TabIndex = 6;
            this.lblReview.Text = "预览文本";
            this.lblReview.Visible = false;
            // 
            // lblUnicodeFont
            // 
            this.lblUnicodeFont.AutoSize = true;
            this.lblUnicodeFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnicodeFont.Location = new System.Drawing.Point(11, 55);
            this.lblUnicodeFont.Name = "lblUnicodeFont";
            this.lblUnicodeFont.Size = new System.Drawing.Size(401, 17);
            this.lblUnicodeFont.TabIndex = 5;
            this.lblUnicodeFont.Text = "* 勾选使用自定义文字后中文控件的字体将不固定，但仅能显示导入的文字";
            // 
            // btnUnicodeTextPath
            // 
            this.btnUnicodeTextPath.Enabled = false;
            this.btnUnicodeTextPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnicodeTextPath.Location = new System.Drawing.Point(130, 22);
            this.btnUnicodeTextPath.Name = "btnUnicodeTextPath";
            this.btnUnicodeTextPath.Size = new System.Drawing.Size(106, 25);
            this.btnUnicodeTextPath.TabIndex = 3;
            this.btnUnicodeTextPath.Text = "……";
            this.btnUnicodeTextPath.UseVisualStyleBackColor = true;
            // 
            // chkUnicodeText
            // 
            this.chkUnicodeText.AutoSize = true;
            this.chkUnicodeText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUnicodeText.Location = new System.Drawing.Point(13, 24);
            this.chkUnicodeText.Name = "chkUnicodeText";
            this.chkUnicodeText.Size = new System.Drawing.Size(111, 21);
            this.chkUnicodeText.TabIndex = 2;
            this.chkUnicodeText.Text = "使用自定义文字";
            this.chkUnicodeText.UseVisualStyleBackColor = true;
            // 
            // SysSetTab
            // 
            this.SysSetTab.Controls.Add(this.ParaSetPage);
            this.SysSetTab.Controls.Add(this.ScreenPage);
            this.SysSetTab.Controls.Add(this.交互);
            this.SysSetTab.Controls.Add(this.用户权限);
            this.SysSetTab.Controls.Add(this.时钟);
            this.SysSetTab.Controls.Add(this.DevicePage);
            this.SysSetTab.Controls.Add(this.tpPrinter);
            this.SysSetTab.Controls.Add(this.tpScanner);
            this.SysSetTab.Controls.Add(this.ProjectPage);
            this.SysSetTab.Controls.Add(this.远程);
            this.SysSetTab.Controls.Add(this.显示);
            this.SysSetTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SysSetTab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SysSetTab.ItemSize = new System.Drawing.Size(70, 22);
            this.SysSetTab.Location = new System.Drawing.Point(5, 5);
            this.SysSetTab.Name = "SysSetTab";
            this.SysSetTab.SelectedIndex = 0;
            this.SysSetTab.Size = new System.Drawing.Size(624, 666);
            this.SysSetTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.SysSetTab.TabIndex = 1;
            // 
            // DevicePage
            // 
            this.DevicePage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DevicePage.Location = new System.Drawing.Point(4, 26);
            this.DevicePage.Name = "DevicePage";
            this.DevicePage.Padding = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.DevicePage.Size = new System.Drawing.Size(616, 636);
            this.DevicePage.TabIndex = 10;
            this.DevicePage.Text = "设备";
            this.DevicePage.UseVisualStyleBackColor = true;
            // 
            // tpPrinter
            // 
            this.tpPrinter.Controls.Add(this.tlpPrinter);
            this.tpPrinter.Location = new System.Drawing.Point(4, 26);
            this.tpPrinter.Name = "tpPrinter";
            this.tpPrinter.Size = new System.Drawing.Size(616, 636);
            this.tpPrinter.TabIndex = 11;
            this.tpPrinter.Text = "打印机";
            this.tpPrinter.UseVisualStyleBackColor = true;
            // 
            // tlpPrinter
            // 
            this.tlpPrinter.ColumnCount = 1;
            this.tlpPrinter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrinter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrinter.Controls.Add(this.chkPrintUsed, 0, 0);
            this.tlpPrinter.Controls.Add(this.grpPrinter, 0, 1);
            this.tlpPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrinter.Location = new System.Drawing.Point(0, 0);
            this.tlpPrinter.Name = "tlpPrinter";
            this.tlpPrinter.RowCount = 2;
            this.tlpPrinter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpPrinter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrinter.Size = new System.Drawing.Size(616, 636);
            this.tlpPrinter.TabIndex = 0;
            // 
            // chkPrintUsed
            // 
            this.chkPrintUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPrintUsed.AutoSize = true;
            this.chkPrintUsed.Checked = true;
            this.chkPrintUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintUsed.Location = new System.Drawing.Point(6, 10);
            this.chkPrintUsed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkPrintUsed.Name = "chkPrintUsed";
            this.chkPrintUsed.Size = new System.Drawing.Size(99, 21);
            this.chkPrintUsed.TabIndex = 0;
            this.chkPrintUsed.Text = "启用打印功能";
            this.chkPrintUsed.UseVisualStyleBackColor = true;
            // 
            // grpPrinter
            // 
            this.grpPrinter.Controls.Add(this.tlpPrinterSet);
            this.grpPrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPrinter.Location = new System.Drawing.Point(6, 37);
            this.grpPrinter.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpPrinter.Name = "grpPrinter";
            this.grpPrinter.Size = new System.Drawing.Size(604, 300);
            this.grpPrinter.TabIndex = 1;
            this.grpPrinter.TabStop = false;
            this.grpPrinter.Text = "打印机";
            // 
            // tlpPrinterSet
            // 
            this.tlpPrinterSet.ColumnCount = 2;
            this.tlpPrinterSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPrinterSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpPrinterSet.Controls.Add(this.lblPaperDir, 0, 8);
            this.tlpPrinterSet.Controls.Add(this.lblPrinterType, 0, 0);
            this.tlpPrinterSet.Controls.Add(this.lblPrinterModel, 0, 1);
            this.tlpPrinterSet.Controls.Add(this.lblBaud, 0, 3);
            this.tlpPrinterSet.Controls.Add(this.lblPortType, 0, 2);
            this.tlpPrinterSet.Controls.Add(this.lblParityBit, 0, 4);
            this.tlpPrinterSet.Controls.Add(this.lblDataBit, 0, 5);
            this.tlpPrinterSet.Controls.Add(this.lblStopBit, 0, 6);
            this.tlpPrinterSet.Controls.Add(this.cmbPrinterType, 1, 0);
            this.tlpPrinterSet.Controls.Add(this.cmbPrinterModel, 1, 1);
            this.tlpPrinterSet.Controls.Add(this.cmbPortType, 1, 2);
            this.tlpPrinterSet.Controls.Add(this.cmbBaud, 1, 3);
            this.tlpPrinterSet.Controls.Add(this.cmbParityBit, 1, 4);
            this.tlpPrinterSet.Controls.Add(this.cmbDataBit, 1, 5);
            this.tlpPrinterSet.Controls.Add(this.cmbStopBit, 1, 6);
            this.tlpPrinterSet.Controls.Add(this.lblPaperSize, 0, 7);
            this.tlpPrinterSet.Controls.Add(this.cmbPaperSize, 1, 7);
            this.tlpPrinterSet.Controls.Add(this.cmbPaperDir, 1, 8);
            this.tlpPrinterSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrinterSet.Location = new System.Drawing.Point(3, 19);
            this.tlpPrinterSet.Name = "tlpPrinterSet";
            this.tlpPrinterSet.RowCount = 9;
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrinterSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrinterSet.Size = new System.Drawing.Size(598, 278);
            this.tlpPrinterSet.TabIndex = 0;
            // 
            // lblPaperDir
            // 
            this.lblPaperDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPaperDir.AutoSize = true;
            this.lblPaperDir.Location = new System.Drawing.Point(60, 251);
            this.lblPaperDir.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblPaperDir.Name = "lblPaperDir";
            this.lblPaperDir.Size = new System.Drawing.Size(56, 17);
            this.lblPaperDir.TabIndex = 20;
            this.lblPaperDir.Text = "纸张方向";
            // 
            // lblPrinterType
            // 
            this.lblPrinterType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrinterType.AutoSize = true;
            this.lblPrinterType.Location = new System.Drawing.Point(60, 6);
            this.lblPrinterType.Name = "lblPrinterType";
            this.lblPrinterType.Size = new System.Drawing.Size(56, 17);
            this.lblPrinterType.TabIndex = 0;
            this.lblPrinterType.Text = "打印方式";
            // 
            // lblPrinterModel
            // 
            this.lblPrinterModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrinterModel.AutoSize = true;
            this.lblPrinterModel.Location = new System.Drawing.Point(72, 36);
            this.lblPrinterModel.Name = "lblPrinterModel";
            this.lblPrinterModel.Size = new System.Drawing.Size(44, 17);
            this.lblPrinterModel.TabIndex = 1;
            this.lblPrinterModel.Text = "型   号";
            // 
            // lblBaud
            // 
            this.lblBaud.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(72, 98);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(44, 17);
            this.lblBaud.TabIndex = 7;
            this.lblBaud.Text = "波特率";
            // 
            // lblPortType
            // 
            this.lblPortType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPortType.AutoSize = true;
            this.lblPortType.Location = new System.Drawing.Point(72, 67);
            this.lblPortType.Name = "lblPortType";
            this.lblPortType.Size = new System.Drawing.Size(44, 17);
            this.lblPortType.TabIndex = 8;
            this.lblPortType.Text = "接   口";
            // 
            // lblParityBit
            // 
            this.lblParityBit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblParityBit.AutoSize = true;
            this.lblParityBit.Location = new System.Drawing.Point(72, 129);
            this.lblParityBit.Name = "lblParityBit";
            this.lblParityBit.Size = new System.Drawing.Size(44, 17);
            this.lblParityBit.TabIndex = 9;
            this.lblParityBit.Text = "校验位";
            // 
            // lblDataBit
            // 
            this.lblDataBit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDataBit.AutoSize = true;
            this.lblDataBit.Location = new System.Drawing.Point(72, 159);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new System.Drawing.Size(44, 17);
            this.lblDataBit.TabIndex = 10;
            this.lblDataBit.Text = "数据位";
            // 
            // lblStopBit
            // 
            this.lblStopBit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStopBit.AutoSize = true;
            this.lblStopBit.Location = new System.Drawing.Point(72, 189);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(44, 17);
            this.lblStopBit.TabIndex = 11;
            this.lblStopBit.Text = "停止位";
            // 
            // cmbPrinterType
            // 
            this.cmbPrinterType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterType.FormattingEnabled = true;
            this.cmbPrinterType.Items.AddRange(new object[] {
            "串口",
            "USB"});
            this.cmbPrinterType.Location = new System.Drawing.Point(122, 5);
            this.cmbPrinterType.Name = "cmbPrinterType";
            this.cmbPrinterType.Size = new System.Drawing.Size(121, 25);
            this.cmbPrinterType.TabIndex = 12;
            // 
            // cmbPrinterModel
            // 
            this.cmbPrinterModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPrinterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterModel.FormattingEnabled = true;
            this.cmbPrinterModel.Location = new System.Drawing.Point(122, 35);
            this.cmbPrinterModel.Name = "cmbPrinterModel";
            this.cmbPrinterModel.Size = new System.Drawing.Size(121, 25);
            this.cmbPrinterModel.TabIndex = 13;
            // 
            // cmbPortType
            // 
            this.cmbPortType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortType.FormattingEnabled = true;
            this.cmbPortType.Location = new System.Drawing.Point(122, 63);
            this.cmbPortType.Name = "cmbPortType";
            this.cmbPortType.Size = new System.Drawing.Size(121, 25);
            this.cmbPortType.TabIndex = 14;
            // 
            // cmbBaud
            // 
            this.cmbBaud.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400"});
            this.cmbBaud.Location = new System.Drawing.Point(122, 94);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(121, 25);
            this.cmbBaud.TabIndex = 15;
            // 
            // cmbParityBit
            // 
            this.cmbParityBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbParityBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParityBit.FormattingEnabled = true;
            this.cmbParityBit.Items.AddRange(new object[] {
            "无",
            "奇校验",
            "偶校验"});
            this.cmbParityBit.Location = new System.Drawing.Point(122, 125);
            this.cmbParityBit.Name = "cmbParityBit";
            this.cmbParityBit.Size = new System.Drawing.Size(121, 25);
            this.cmbParityBit.TabIndex = 16;
            // 
            // cmbDataBit
            // 
            this.cmbDataBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbDataBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBit.FormattingEnabled = true;
            this.cmbDataBit.Location = new System.Drawing.Point(122, 156);
            this.cmbDataBit.Name = "cmbDataBit";
            this.cmbDataBit.Size = new System.Drawing.Size(121, 24);
            this.cmbDataBit.TabIndex = 17;
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbStopBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.Location = new System.Drawing.Point(122, 186);
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.Size = new System.Drawing.Size(121, 24);
            this.cmbStopBit.TabIndex = 18;
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(60, 220);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(56, 17);
            this.lblPaperSize.TabIndex = 19;
            this.lblPaperSize.Text = "纸张大小";
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.FormattingEnabled = true;
            this.cmbPaperSize.Items.AddRange(new object[] {
            "A4"});
            this.cmbPaperSize.Location = new System.Drawing.Point(122, 216);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(123, 25);
            this.cmbPaperSize.TabIndex = 22;
            // 
            // cmbPaperDir
            // 
            this.cmbPaperDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperDir.FormattingEnabled = true;
            this.cmbPaperDir.Items.AddRange(new object[] {
            "横向",
            "纵向"});
            this.cmbPaperDir.Location = new System.Drawing.Point(122, 247);
            this.cmbPaperDir.Name = "cmbPaperDir";
            this.cmbPaperDir.Size = new System.Drawing.Size(123, 25);
            this.cmbPaperDir.TabIndex = 23;
            // 
            // tpScanner
            // 
            this.tpScanner.Controls.Add(this.tableLayoutPanel4);
            this.tpScanner.Location = new System.Drawing.Point(4, 26);
            this.tpScanner.Name = "tpScanner";
            this.tpScanner.Padding = new System.Windows.Forms.Padding(3);
            this.tpScanner.Size = new System.Drawing.Size(616, 636);
            this.tpScanner.TabIndex = 12;
            this.tpScanner.Text = "扫码枪";
            this.tpScanner.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.grpScannerParam, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.chkScannerUsed, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.grpScannerConnection, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(616, 654);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // grpScannerParam
            // 
            this.grpScannerParam.Controls.Add(this.tableLayoutPanel13);
            this.grpScannerParam.Controls.Add(this.tableLayoutPanel12);
            this.grpScannerParam.Controls.Add(this.tableLayoutPanel9);
            this.grpScannerParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpScannerParam.Location = new System.Drawing.Point(314, 37);
            this.grpScannerParam.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpScannerParam.Name = "grpScannerParam";
            this.grpScannerParam.Size = new System.Drawing.Size(296, 321);
            this.grpScannerParam.TabIndex = 2;
            this.grpScannerParam.TabStop = false;
            this.grpScannerParam.Text = "参数设置";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 4;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel13.Controls.Add(this.tbxEndCodeLenAddr, 3, 3);
            this.tableLayoutPanel13.Controls.Add(this.label33, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.rdoNoEndCode, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.rdoSelfEndCode, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.tbxEndCode, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.label35, 2, 2);
            this.tableLayoutPanel13.Controls.Add(this.tbxEndCodeAddr, 3, 2);
            this.tableLayoutPanel13.Controls.Add(this.rdoEndCodeVar, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.label37, 2, 3);
            this.tableLayoutPanel13.Controls.Add(this.label34, 0, 3);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 203);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 4;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(290, 115);
            this.tableLayoutPanel13.TabIndex = 5;
            // 
            // label34
            // 
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel13.SetColumnSpan(this.label34, 2);
            this.label34.Location = new System.Drawing.Point(72, 88);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(75, 22);
            this.label34.TabIndex = 45;
            this.label34.Text = "结束码长度";
            // 
            // tbxEndCodeLenAddr
            // 
            this.tbxEndCodeLenAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxEndCodeLenAddr.Location = new System.Drawing.Point(196, 87);
            this.tbxEndCodeLenAddr.Name = "tbxEndCodeLenAddr";
            this.tbxEndCodeLenAddr.Size = new System.Drawing.Size(91, 23);
            this.tbxEndCodeLenAddr.TabIndex = 44;
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label33.Location = new System.Drawing.Point(0, 4);
            this.label33.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(78, 20);
            this.label33.TabIndex = 11;
            this.label33.Text = "结束码：";
            // 
            // rdoNoEndCode
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.rdoNoEndCode, 2);
            this.rdoNoEndCode.Location = new System.Drawing.Point(84, 3);
            this.rdoNoEndCode.Name = "rdoNoEndCode";
            this.rdoNoEndCode.Size = new System.Drawing.Size(100, 21);
            this.rdoNoEndCode.TabIndex = 27;
            this.rdoNoEndCode.TabStop = true;
            this.rdoNoEndCode.Text = "无";
            this.rdoNoEndCode.UseVisualStyleBackColor = true;
            // 
            // rdoSelfEndCode
            // 
            this.rdoSelfEndCode.Location = new System.Drawing.Point(84, 31);
            this.rdoSelfEndCode.Name = "rdoSelfEndCode";
            this.rdoSelfEndCode.Size = new System.Drawing.Size(63, 21);
            this.rdoSelfEndCode.TabIndex = 33;
            this.rdoSelfEndCode.TabStop = true;
            this.rdoSelfEndCode.Text = "自定义";
            this.rdoSelfEndCode.UseVisualStyleBackColor = true;
            // 
            // tbxEndCode
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.tbxEndCode, 2);
            this.tbxEndCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxEndCode.Location = new System.Drawing.Point(153, 31);
            this.tbxEndCode.Name = "tbxEndCode";
            this.tbxEndCode.Size = new System.Drawing.Size(134, 23);
            this.tbxEndCode.TabIndex = 36;
            // 
            // label35
            // 
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(156, 61);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(34, 17);
            this.label35.TabIndex = 39;
            this.label35.Text = "PSW";
            // 
            // tbxEndCodeAddr
            // 
            this.tbxEndCodeAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxEndCodeAddr.Location = new System.Drawing.Point(196, 59);
            this.tbxEndCodeAddr.Name = "tbxEndCodeAddr";
            this.tbxEndCodeAddr.Size = new System.Drawing.Size(91, 23);
            this.tbxEndCodeAddr.TabIndex = 42;
            // 
            // rdoEndCodeVar
            // 
            this.rdoEndCodeVar.Location = new System.Drawing.Point(84, 59);
            this.rdoEndCodeVar.Name = "rdoEndCodeVar";
            this.rdoEndCodeVar.Size = new System.Drawing.Size(63, 21);
            this.rdoEndCodeVar.TabIndex = 43;
            this.rdoEndCodeVar.TabStop = true;
            this.rdoEndCodeVar.Text = "寄存器";
            this.rdoEndCodeVar.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(156, 91);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(34, 17);
            this.label37.TabIndex = 46;
            this.label37.Text = "PSW";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 4;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel12.Controls.Add(this.label36, 2, 3);
            this.tableLayoutPanel12.Controls.Add(this.label31, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.rdoSelfStartCode, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.tbxStartCode, 2, 1);
            this.tableLayoutPanel12.Controls.Add(this.rdoNoStartCode, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label32, 2, 2);
            this.tableLayoutPanel12.Controls.Add(this.tbxStartCodeAddr, 3, 2);
            this.tableLayoutPanel12.Controls.Add(this.rdoStartCodeVar, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.tbxStartCodeLenAddr, 3, 3);
            this.tableLayoutPanel12.Controls.Add(this.label25, 0, 3);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 83);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 4;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(290, 120);
            this.tableLayoutPanel12.TabIndex = 4;
            // 
            // label36
            // 
            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(156, 96);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(34, 17);
            this.label36.TabIndex = 45;
            this.label36.Text = "PSW";
            // 
            // label31
            // 
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(78, 30);
            this.label31.TabIndex = 7;
            this.label31.Text = "起始码：";
            // 
            // rdoSelfStartCode
            // 
            this.rdoSelfStartCode.Location = new System.Drawing.Point(84, 33);
            this.rdoSelfStartCode.Name = "rdoSelfStartCode";
            this.rdoSelfStartCode.Size = new System.Drawing.Size(63, 24);
            this.rdoSelfStartCode.TabIndex = 28;
            this.rdoSelfStartCode.TabStop = true;
            this.rdoSelfStartCode.Text = "自定义";
            this.rdoSelfStartCode.UseVisualStyleBackColor = true;
            // 
            // tbxStartCode
            // 
            this.tableLayoutPanel12.SetColumnSpan(this.tbxStartCode, 2);
            this.tbxStartCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxStartCode.Location = new System.Drawing.Point(153, 33);
            this.tbxStartCode.Name = "tbxStartCode";
            this.tbxStartCode.Size = new System.Drawing.Size(134, 23);
            this.tbxStartCode.TabIndex = 29;
            // 
            // rdoNoStartCode
            // 
            this.tableLayoutPanel12.SetColumnSpan(this.rdoNoStartCode, 2);
            this.rdoNoStartCode.Location = new System.Drawing.Point(84, 3);
            this.rdoNoStartCode.Name = "rdoNoStartCode";
            this.rdoNoStartCode.Size = new System.Drawing.Size(106, 24);
            this.rdoNoStartCode.TabIndex = 32;
            this.rdoNoStartCode.TabStop = true;
            this.rdoNoStartCode.Text = "无";
            this.rdoNoStartCode.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(156, 66);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 17);
            this.label32.TabIndex = 38;
            this.label32.Text = "PSW";
            // 
            // tbxStartCodeAddr
            // 
            this.tbxStartCodeAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxStartCodeAddr.Location = new System.Drawing.Point(196, 63);
            this.tbxStartCodeAddr.Name = "tbxStartCodeAddr";
            this.tbxStartCodeAddr.Size = new System.Drawing.Size(91, 23);
            this.tbxStartCodeAddr.TabIndex = 41;
            // 
            // rdoStartCodeVar
            // 
            this.rdoStartCodeVar.Location = new System.Drawing.Point(84, 63);
            this.rdoStartCodeVar.Name = "rdoStartCodeVar";
            this.rdoStartCodeVar.Size = new System.Drawing.Size(63, 24);
            this.rdoStartCodeVar.TabIndex = 42;
            this.rdoStartCodeVar.TabStop = true;
            this.rdoStartCodeVar.Text = "寄存器";
            this.rdoStartCodeVar.UseVisualStyleBackColor = true;
            // 
            // tbxStartCodeLenAddr
            // 
            this.tbxStartCodeLenAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxStartCodeLenAddr.Location = new System.Drawing.Point(196, 93);
            this.tbxStartCodeLenAddr.Name = "tbxStartCodeLenAddr";
            this.tbxStartCodeLenAddr.Size = new System.Drawing.Size(91, 23);
            this.tbxStartCodeLenAddr.TabIndex = 43;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel12.SetColumnSpan(this.label25, 2);
            this.label25.Location = new System.Drawing.Point(3, 91);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 27);
            this.label25.TabIndex = 44;
            this.label25.Text = "起始码长度";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel9.Controls.Add(this.numReadLen, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label29, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.chkReadLenVar, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.label30, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.tbxReciveLengthAddr, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(290, 64);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // numReadLen
            // 
            this.numReadLen.Location = new System.Drawing.Point(84, 3);
            this.numReadLen.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numReadLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numReadLen.Name = "numReadLen";
            this.numReadLen.Size = new System.Drawing.Size(63, 23);
            this.numReadLen.TabIndex = 23;
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(153, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(33, 17);
            this.label29.TabIndex = 24;
            this.label29.Text = "byte";
            // 
            // chkReadLenVar
            // 
            this.chkReadLenVar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkReadLenVar.AutoSize = true;
            this.chkReadLenVar.Location = new System.Drawing.Point(84, 37);
            this.chkReadLenVar.Name = "chkReadLenVar";
            this.chkReadLenVar.Size = new System.Drawing.Size(63, 21);
            this.chkReadLenVar.TabIndex = 25;
            this.chkReadLenVar.Text = "寄存器";
            this.chkReadLenVar.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(156, 39);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(34, 17);
            this.label30.TabIndex = 37;
            this.label30.Text = "PSW";
            // 
            // tbxReciveLengthAddr
            // 
            this.tbxReciveLengthAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxReciveLengthAddr.Location = new System.Drawing.Point(196, 35);
            this.tbxReciveLengthAddr.Name = "tbxReciveLengthAddr";
            this.tbxReciveLengthAddr.Size = new System.Drawing.Size(91, 23);
            this.tbxReciveLengthAddr.TabIndex = 40;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.Location = new System.Drawing.Point(0, 6);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 20);
            this.label6.TabIndex = 46;
            this.label6.Text = "读取长度：";
            // 
            // chkScannerUsed
            // 
            this.chkScannerUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkScannerUsed.AutoSize = true;
            this.chkScannerUsed.Location = new System.Drawing.Point(6, 10);
            this.chkScannerUsed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkScannerUsed.Name = "chkScannerUsed";
            this.chkScannerUsed.Size = new System.Drawing.Size(111, 21);
            this.chkScannerUsed.TabIndex = 0;
            this.chkScannerUsed.Text = "启用扫码枪连接";
            this.chkScannerUsed.UseVisualStyleBackColor = true;
            // 
            // grpScannerConnection
            // 
            this.grpScannerConnection.Controls.Add(this.tableLayoutPanel7);
            this.grpScannerConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpScannerConnection.Location = new System.Drawing.Point(6, 37);
            this.grpScannerConnection.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpScannerConnection.Name = "grpScannerConnection";
            this.grpScannerConnection.Size = new System.Drawing.Size(296, 321);
            this.grpScannerConnection.TabIndex = 1;
            this.grpScannerConnection.TabStop = false;
            this.grpScannerConnection.Text = "连接设置";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.Controls.Add(this.tbxRunControlAddr, 2, 7);
            this.tableLayoutPanel7.Controls.Add(this.label13, 1, 7);
            this.tableLayoutPanel7.Controls.Add(this.label11, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.cmbInEncode, 2, 6);
            this.tableLayoutPanel7.Controls.Add(this.lblInEncode, 0, 6);
            this.tableLayoutPanel7.Controls.Add(this.tbxStorageAddr, 2, 8);
            this.tableLayoutPanel7.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblScannerBaud, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.lblScannerPort, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lblScannerParityBit, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.lblScannerDataBit, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.lblScannerStopBit, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.cmbScannerConnectType, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbScannerPort, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.cmbScannerBaud, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.cmbScannerParityBit, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.cmbScannerDataBit, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.cmbScannerStopBit, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.label3, 1, 8);
            this.tableLayoutPanel7.Controls.Add(this.label26, 0, 8);
            this.tableLayoutPanel7.Controls.Add(this.label1, 0, 10);
            this.tableLayoutPanel7.Controls.Add(this.label38, 0, 9);
            this.tableLayoutPanel7.Controls.Add(this.label28, 1, 10);
            this.tableLayoutPanel7.Controls.Add(this.label39, 1, 9);
            this.tableLayoutPanel7.Controls.Add(this.tbxScannerInterval, 2, 9);
            this.tableLayoutPanel7.Controls.Add(this.tbxStatusAddr, 2, 10);
            this.tableLayoutPanel7.Controls.Add(this.lblStatusDesc, 3, 10);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 11;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(290, 299);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // tbxRunControlAddr
            // 
            this.tbxRunControlAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxRunControlAddr.Location = new System.Drawing.Point(118, 192);
            this.tbxRunControlAddr.Name = "tbxRunControlAddr";
            this.tbxRunControlAddr.Size = new System.Drawing.Size(81, 23);
            this.tbxRunControlAddr.TabIndex = 42;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(75, 194);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 17);
            this.label13.TabIndex = 41;
            this.label13.Text = "PSB";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.Location = new System.Drawing.Point(4, 194);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 17);
            this.label11.TabIndex = 40;
            this.label11.Text = "运行控制";
            // 
            // cmbInEncode
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbInEncode, 2);
            this.cmbInEncode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInEncode.FormattingEnabled = true;
            this.cmbInEncode.Items.AddRange(new object[] {
            "GBK",
            "UTF-16"});
            this.cmbInEncode.Location = new System.Drawing.Point(118, 165);
            this.cmbInEncode.Name = "cmbInEncode";
            this.cmbInEncode.Size = new System.Drawing.Size(169, 25);
            this.cmbInEncode.TabIndex = 39;
            // 
            // lblInEncode
            // 
            this.lblInEncode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.lblInEncode, 2);
            this.lblInEncode.Location = new System.Drawing.Point(3, 164);
            this.lblInEncode.Name = "lblInEncode";
            this.lblInEncode.Size = new System.Drawing.Size(109, 23);
            this.lblInEncode.TabIndex = 38;
            this.lblInEncode.Text = "输入编码";
            // 
            // tbxStorageAddr
            // 
            this.tbxStorageAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxStorageAddr.Location = new System.Drawing.Point(118, 219);
            this.tbxStorageAddr.Name = "tbxStorageAddr";
            this.tbxStorageAddr.Size = new System.Drawing.Size(81, 23);
            this.tbxStorageAddr.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.label2, 2);
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "连接方式";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScannerBaud
            // 
            this.lblScannerBaud.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.lblScannerBaud, 2);
            this.lblScannerBaud.Location = new System.Drawing.Point(3, 56);
            this.lblScannerBaud.Name = "lblScannerBaud";
            this.lblScannerBaud.Size = new System.Drawing.Size(109, 23);
            this.lblScannerBaud.TabIndex = 7;
            this.lblScannerBaud.Text = "波特率";
            // 
            // lblScannerPort
            // 
            this.lblScannerPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.lblScannerPort, 2);
            this.lblScannerPort.Location = new System.Drawing.Point(3, 29);
            this.lblScannerPort.Name = "lblScannerPort";
            this.lblScannerPort.Size = new System.Drawing.Size(109, 23);
            this.lblScannerPort.TabIndex = 8;
            this.lblScannerPort.Text = "接   口";
            // 
            // lblScannerParityBit
            // 
            this.lblScannerParityBit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.lblScannerParityBit, 2);
            this.lblScannerParityBit.Location = new System.Drawing.Point(3, 83);
            this.lblScannerParityBit.Name = "lblScannerParityBit";
            this.lblScannerParityBit.Size = new System.Drawing.Size(109, 23);
            this.lblScannerParityBit.TabIndex = 9;
            this.lblScannerParityBit.Text = "校验位";
            // 
            // lblScannerDataBit
            // 
            this.lblScannerDataBit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.lblScannerDataBit, 2);
            this.lblScannerDataBit.Location = new System.Drawing.Point(3, 110);
            this.lblScannerDataBit.Name = "lblScannerDataBit";
            this.lblScannerDataBit.Size = new System.Drawing.Size(109, 23);
            this.lblScannerDataBit.TabIndex = 10;
            this.lblScannerDataBit.Text = "数据位";
            // 
            // lblScannerStopBit
            // 
            this.lblScannerStopBit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel7.SetColumnSpan(this.lblScannerStopBit, 2);
            this.lblScannerStopBit.Location = new System.Drawing.Point(3, 137);
            this.lblScannerStopBit.Name = "lblScannerStopBit";
            this.lblScannerStopBit.Size = new System.Drawing.Size(109, 23);
            this.lblScannerStopBit.TabIndex = 11;
            this.lblScannerStopBit.Text = "停止位";
            // 
            // cmbScannerConnectType
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbScannerConnectType, 2);
            this.cmbScannerConnectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbScannerConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScannerConnectType.FormattingEnabled = true;
            this.cmbScannerConnectType.Items.AddRange(new object[] {
            "串口",
            "USB"});
            this.cmbScannerConnectType.Location = new System.Drawing.Point(118, 3);
            this.cmbScannerConnectType.Name = "cmbScannerConnectType";
            this.cmbScannerConnectType.Size = new System.Drawing.Size(169, 25);
            this.cmbScannerConnectType.TabIndex = 12;
            // 
            // cmbScannerPort
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbScannerPort, 2);
            this.cmbScannerPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbScannerPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScannerPort.FormattingEnabled = true;
            this.cmbScannerPort.Location = new System.Drawing.Point(118, 30);
            this.cmbScannerPort.Name = "cmbScannerPort";
            this.cmbScannerPort.Size = new System.Drawing.Size(169, 25);
            this.cmbScannerPort.TabIndex = 14;
            // 
            // cmbScannerBaud
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbScannerBaud, 2);
            this.cmbScannerBaud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbScannerBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScannerBaud.FormattingEnabled = true;
            this.cmbScannerBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "187500"});
            this.cmbScannerBaud.Location = new System.Drawing.Point(118, 57);
            this.cmbScannerBaud.Name = "cmbScannerBaud";
            this.cmbScannerBaud.Size = new System.Drawing.Size(169, 25);
            this.cmbScannerBaud.TabIndex = 15;
            // 
            // cmbScannerParityBit
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbScannerParityBit, 2);
            this.cmbScannerParityBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbScannerParityBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScannerParityBit.FormattingEnabled = true;
            this.cmbScannerParityBit.Items.AddRange(new object[] {
            "无",
            "奇校验",
            "偶校验"});
            this.cmbScannerParityBit.Location = new System.Drawing.Point(118, 84);
            this.cmbScannerParityBit.Name = "cmbScannerParityBit";
            this.cmbScannerParityBit.Size = new System.Drawing.Size(169, 25);
            this.cmbScannerParityBit.TabIndex = 16;
            // 
            // cmbScannerDataBit
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbScannerDataBit, 2);
            this.cmbScannerDataBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbScannerDataBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbScannerDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScannerDataBit.FormattingEnabled = true;
            this.cmbScannerDataBit.Location = new System.Drawing.Point(118, 111);
            this.cmbScannerDataBit.Name = "cmbScannerDataBit";
            this.cmbScannerDataBit.Size = new System.Drawing.Size(169, 24);
            this.cmbScannerDataBit.TabIndex = 17;
            // 
            // cmbScannerStopBit
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbScannerStopBit, 2);
            this.cmbScannerStopBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbScannerStopBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbScannerStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScannerStopBit.FormattingEnabled = true;
            this.cmbScannerStopBit.Location = new System.Drawing.Point(118, 138);
            this.cmbScannerStopBit.Name = "cmbScannerStopBit";
            this.cmbScannerStopBit.Size = new System.Drawing.Size(169, 24);
            this.cmbScannerStopBit.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(75, 221);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "PSW";
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label26.Location = new System.Drawing.Point(4, 221);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 17);
            this.label26.TabIndex = 19;
            this.label26.Text = "接收地址";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(4, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "扫码状态";
            // 
            // label38
            // 
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label38.Location = new System.Drawing.Point(4, 248);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 17);
            this.label38.TabIndex = 43;
            this.label38.Text = "间隔时间";
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(75, 276);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(34, 17);
            this.label28.TabIndex = 21;
            this.label28.Text = "PSW";
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(75, 248);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(25, 17);
            this.label39.TabIndex = 45;
            this.label39.Text = "ms";
            // 
            // tbxScannerInterval
            // 
            this.tbxScannerInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxScannerInterval.Location = new System.Drawing.Point(118, 246);
            this.tbxScannerInterval.Name = "tbxScannerInterval";
            this.tbxScannerInterval.Size = new System.Drawing.Size(81, 23);
            this.tbxScannerInterval.TabIndex = 44;
            // 
            // tbxStatusAddr
            // 
            this.tbxStatusAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxStatusAddr.Location = new System.Drawing.Point(118, 273);
            this.tbxStatusAddr.Name = "tbxStatusAddr";
            this.tbxStatusAddr.Size = new System.Drawing.Size(81, 23);
            this.tbxStatusAddr.TabIndex = 37;
            // 
            // lblStatusDesc
            // 
            this.lblStatusDesc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatusDesc.AutoSize = true;
            this.lblStatusDesc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatusDesc.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblStatusDesc.Location = new System.Drawing.Point(207, 276);
            this.lblStatusDesc.Name = "lblStatusDesc";
            this.lblStatusDesc.Size = new System.Drawing.Size(80, 17);
            this.lblStatusDesc.TabIndex = 2;
            this.lblStatusDesc.Text = "状态信息说明";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.FillWeight = 40F;
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 135;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "UserName";
            this.dataGridViewTextBoxColumn2.FillWeight = 60F;
            this.dataGridViewTextBoxColumn2.HeaderText = "用户名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 136;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PreSetPwd";
            this.dataGridViewTextBoxColumn3.FillWeight = 70F;
            this.dataGridViewTextBoxColumn3.HeaderText = "预设密码";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 135;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "UserPermisionCE";
            this.dataGridViewTextBoxColumn4.FillWeight = 80F;
            this.dataGridViewTextBoxColumn4.HeaderText = "用户权限";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 135;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Device";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn5.FillWeight = 30F;
            this.dataGridViewTextBoxColumn5.HeaderText = "设备";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 180;
            // 
            // SystemSetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 711);
            this.Controls.Add(this.SysSetTab);
            this.Name = "SystemSetFrm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Text = "系统设置";
            this.Controls.SetChildIndex(this.SysSetTab, 0);
            this.时钟.ResumeLayout(false);
            this.tlpClock.ResumeLayout(false);
            this.tlpClock.PerformLayout();
            this.grpSource.ResumeLayout(false);
            this.tlpSource.ResumeLayout(false);
            this.tlpSource.PerformLayout();
            this.grpClockFormat.ResumeLayout(false);
            this.grpClockFormat.PerformLayout();
            this.grpWriteInPLC.ResumeLayout(false);
            this.grpWriteInPLC.PerformLayout();
            this.tlpWriteInPLC.ResumeLayout(false);
            this.tlpWriteInPLC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWriteCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.显示.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.远程.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.chkTeleCommunication.ResumeLayout(false);
            this.grpRemoteComm.ResumeLayout(false);
            this.grpRemoteComm.PerformLayout();
            this.用户权限.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPermission)).EndInit();
            this.交互.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ProjectPage.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ScreenPage.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tlpModel.ResumeLayout(false);
            this.tlpModel.PerformLayout();
            this.grpZoomMode.ResumeLayout(false);
            this.tlpZoomMode.ResumeLayout(false);
            this.tlpZoomMode.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.ParaSetPage.ResumeLayout(false);
            this.tlpParam.ResumeLayout(false);
            this.grpOtherSettings.ResumeLayout(false);
            this.grpOtherSettings.PerformLayout();
            this.grpStartPage.ResumeLayout(false);
            this.tlpStartPage.ResumeLayout(false);
            this.tlpStartPage.PerformLayout();
            this.grpBeep.ResumeLayout(false);
            this.grpBeep.PerformLayout();
            this.grpPageProtect.ResumeLayout(false);
            this.tlpPageProtect.ResumeLayout(false);
            this.tlpPageProtect.PerformLayout();
            this.grpMouse.ResumeLayout(false);
            this.tlpMouse.ResumeLayout(false);
            this.tlpMouse.PerformLayout();
            this.grpRefresh.ResumeLayout(false);
            this.grpRefresh.PerformLayout();
            this.grpUnicodeFont.ResumeLayout(false);
            this.grpUnicodeFont.PerformLayout();
            this.SysSetTab.ResumeLayout(false);
            this.tpPrinter.ResumeLayout(false);
            this.tlpPrinter.ResumeLayout(false);
            this.tlpPrinter.PerformLayout();
            this.grpPrinter.ResumeLayout(false);
            this.tlpPrinterSet.ResumeLayout(false);
            this.tlpPrinterSet.PerformLayout();
            this.tpScanner.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.grpScannerParam.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReadLen)).EndInit();
            this.grpScannerConnection.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage 时钟;
        private System.Windows.Forms.TableLayoutPanel tlpClock;
        private System.Windows.Forms.GroupBox grpSource;
        private System.Windows.Forms.TableLayoutPanel tlpSource;
        private System.Windows.Forms.Button btnOuterClock;
        private System.Windows.Forms.RadioButton rdoClockOuter;
        private System.Windows.Forms.Label lblOuterClock;
        private System.Windows.Forms.RadioButton rdoClockInner;
        private System.Windows.Forms.GroupBox grpClockFormat;
        private System.Windows.Forms.RadioButton rdoHex;
        private System.Windows.Forms.RadioButton rdoDecimal;
        private System.Windows.Forms.CheckBox chkbanClockSet;
        private System.Windows.Forms.GroupBox grpWriteInPLC;
        private System.Windows.Forms.TableLayoutPanel tlpWriteInPLC;
        private System.Windows.Forms.NumericUpDown nudWriteCycle;
        private System.Windows.Forms.Button btnTriReadAddr;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.ComboBox cmbWriteStyle;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.DataGridView dgvDeviceNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn 设备;
        private System.Windows.Forms.DataGridViewButtonColumn 寄存器;
        private System.Windows.Forms.TextBox txtDeviceNum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoWriteHex;
        private System.Windows.Forms.RadioButton rdoWriteDec;
        private System.Windows.Forms.ComboBox cmbWriteUnit;
        private System.Windows.Forms.CheckBox chkWriteCycle;
        private System.Windows.Forms.Button btnWriteCycleReg;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTriggerMode;
        private System.Windows.Forms.ComboBox cmbTriggerMode;
        private System.Windows.Forms.CheckBox chkWriteInPLC;
        private System.Windows.Forms.TabPage 显示;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkUNotice;
        private System.Windows.Forms.CheckBox chkAdjust;
        private System.Windows.Forms.CheckBox chkRomoteMonitor;
        private System.Windows.Forms.CheckBox chkRomoteCommunication;
        private System.Windows.Forms.CheckBox chkClock;
        private System.Windows.Forms.CheckBox chkConnectDevice;
        private System.Windows.Forms.CheckBox chkHMIIp;
        private System.Windows.Forms.TabPage 远程;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton chkSetPwd;
        private System.Windows.Forms.RadioButton chkNoPwdLogin;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbPwd;
        private System.Windows.Forms.CheckBox chkMmonitorMode;
        private System.Windows.Forms.Panel panel3;
        private Hmi.UI.CustomControls.XJGroupBox chkTeleCommunication;
        private System.Windows.Forms.Panel grpRemoteComm;
        private System.Windows.Forms.Button btnDefault;
        private Hmi.UI.Widget.IpInput.IPInput txtserverip;
        private System.Windows.Forms.ComboBox cmbSafePattern;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDevicePwd;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox cmbDomainName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbRemotePort;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage 用户权限;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.DataGridView dgvPermission;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn FlagVar;
        private System.Windows.Forms.DataGridViewButtonColumn Reset;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TabPage 交互;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel7;
        private Hmi.UI.GeneralAddrPanel ReportCurPageNoAddr;
        private System.Windows.Forms.CheckBox chkReportCurPageNo;
        private System.Windows.Forms.Panel panel6;
        private Hmi.UI.GeneralAddrPanel CtrlPageExchangeAddr;
        private System.Windows.Forms.CheckBox chkCtrlPageExchange;
        private System.Windows.Forms.TabPage ProjectPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPrjAuthor;
        private System.Windows.Forms.TextBox txtPrjName;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage ScreenPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tlpModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.RadioButton rdoVerticalOverturn;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.RadioButton rdoHorizontalOverturn;
        private System.Windows.Forms.RadioButton rdoHorizontal;
        private System.Windows.Forms.RadioButton rdoVertical;
        private System.Windows.Forms.GroupBox grpZoomMode;
        private System.Windows.Forms.TableLayoutPanel tlpZoomMode;
        private System.Windows.Forms.TextBox txtZoomDesc;
        private System.Windows.Forms.RadioButton rdoPropLarge;
        private System.Windows.Forms.RadioButton rdoFix;
        private System.Windows.Forms.RadioButton rdoPropSmall;
        private System.Windows.Forms.RadioButton rdoPropEqual;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ListBox ScreenDescribe;
        private System.Windows.Forms.Button btnParameterSetting;
        private System.Windows.Forms.TabPage ParaSetPage;
        private System.Windows.Forms.TableLayoutPanel tlpParam;
        private System.Windows.Forms.GroupBox grpOtherSettings;
        private System.Windows.Forms.CheckBox chkDisConnClear;
        private System.Windows.Forms.GroupBox grpStartPage;
        private System.Windows.Forms.TableLayoutPanel tlpStartPage;
        private System.Windows.Forms.Label lblStartPage;
        private Hmi.UI.UI.CustomControls.AutoComboBox cmbStartPage;
        private System.Windows.Forms.GroupBox grpBeep;
        private System.Windows.Forms.CheckBox chkCloseBuzzer;
        private System.Windows.Forms.GroupBox grpPageProtect;
        private System.Windows.Forms.TableLayoutPanel tlpPageProtect;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbWaitTime;
        private Hmi.UI.UI.CustomControls.AutoComboBox cmbScreenProtectPage;
        private System.Windows.Forms.RadioButton rdoViewPage;
        private System.Windows.Forms.RadioButton rdoOffBgLed;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox grpMouse;
        private System.Windows.Forms.TableLayoutPanel tlpMouse;
        private System.Windows.Forms.CheckBox chkHideMouse;
        private System.Windows.Forms.ComboBox cmbCursorSize;
        private System.Windows.Forms.Label pnlCursorSize;
        private System.Windows.Forms.GroupBox grpRefresh;
        private System.Windows.Forms.CheckBox chkPreCommRefresh;
        private System.Windows.Forms.GroupBox grpUnicodeFont;
        private System.Windows.Forms.Label lblReview;
        private System.Windows.Forms.Label lblUnicodeFont;
        private System.Windows.Forms.Button btnUnicodeTextPath;
        private System.Windows.Forms.CheckBox chkUnicodeText;
        private System.Windows.Forms.TabControl SysSetTab;
        private System.Windows.Forms.TabPage DevicePage;
        private System.Windows.Forms.TabPage tpPrinter;
        private System.Windows.Forms.TableLayoutPanel tlpPrinter;
        private System.Windows.Forms.CheckBox chkPrintUsed;
        private System.Windows.Forms.GroupBox grpPrinter;
        private System.Windows.Forms.TableLayoutPanel tlpPrinterSet;
        private System.Windows.Forms.Label lblPaperDir;
        private System.Windows.Forms.Label lblPrinterType;
        private System.Windows.Forms.Label lblPrinterModel;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.Label lblPortType;
        private System.Windows.Forms.Label lblParityBit;
        private System.Windows.Forms.Label lblDataBit;
        private System.Windows.Forms.Label lblStopBit;
        private System.Windows.Forms.ComboBox cmbPrinterType;
        private System.Windows.Forms.ComboBox cmbPrinterModel;
        private System.Windows.Forms.ComboBox cmbPortType;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.ComboBox cmbParityBit;
        private System.Windows.Forms.ComboBox cmbDataBit;
        private System.Windows.Forms.ComboBox cmbStopBit;
        private System.Windows.Forms.Label lblPaperSize;
        private System.Windows.Forms.ComboBox cmbPaperSize;
        private System.Windows.Forms.ComboBox cmbPaperDir;
        private System.Windows.Forms.TabPage tpScanner;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox grpScannerParam;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbxEndCodeLenAddr;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton rdoNoEndCode;
        private System.Windows.Forms.RadioButton rdoSelfEndCode;
        private System.Windows.Forms.TextBox tbxEndCode;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tbxEndCodeAddr;
        private System.Windows.Forms.RadioButton rdoEndCodeVar;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.RadioButton rdoSelfStartCode;
        private System.Windows.Forms.TextBox tbxStartCode;
        private System.Windows.Forms.RadioButton rdoNoStartCode;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbxStartCodeAddr;
        private System.Windows.Forms.RadioButton rdoStartCodeVar;
        private System.Windows.Forms.TextBox tbxStartCodeLenAddr;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.NumericUpDown numReadLen;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox chkReadLenVar;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbxReciveLengthAddr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkScannerUsed;
        private System.Windows.Forms.GroupBox grpScannerConnection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox tbxRunControlAddr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbInEncode;
        private System.Windows.Forms.Label lblInEncode;
        private System.Windows.Forms.TextBox tbxStorageAddr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblScannerBaud;
        private System.Windows.Forms.Label lblScannerPort;
        private System.Windows.Forms.Label lblScannerParityBit;
        private System.Windows.Forms.Label lblScannerDataBit;
        private System.Windows.Forms.Label lblScannerStopBit;
        private System.Windows.Forms.ComboBox cmbScannerConnectType;
        private System.Windows.Forms.ComboBox cmbScannerPort;
        private System.Windows.Forms.ComboBox cmbScannerBaud;
        private System.Windows.Forms.ComboBox cmbScannerParityBit;
        private System.Windows.Forms.ComboBox cmbScannerDataBit;
        private System.Windows.Forms.ComboBox cmbScannerStopBit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox tbxScannerInterval;
        private System.Windows.Forms.TextBox tbxStatusAddr;
        private System.Windows.Forms.Label lblStatusDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    }
}
