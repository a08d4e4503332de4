using System.Windows.Forms;
using Hmi.UI.Widget.IpInput;

namespace Hmi.Units.Component.PrintSetting
{
    partial class PrintSettingForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.xjGroupBoxUsedPrinter = new Hmi.UI.CustomControls.XJGroupBox();
            this.panelPrinter = new System.Windows.Forms.Panel();
            this.xjcboPrinterModule = new Hmi.UI.UserControls.XJInput();
            this.xjcboPrinterBrand = new Hmi.UI.UserControls.XJInput();
            this.rdbUsedNetPrinter = new System.Windows.Forms.RadioButton();
            this.rdbUsedUSBPrinter = new System.Windows.Forms.RadioButton();
            this.rdbUseSerialPrinter = new System.Windows.Forms.RadioButton();
            this.panelSerialPrinter = new System.Windows.Forms.Panel();
            this.xjcboCutPaper = new Hmi.UI.UserControls.XJInput();
            this.xjcboStopBit = new Hmi.UI.UserControls.XJInput();
            this.xjcboDataBit = new Hmi.UI.UserControls.XJInput();
            this.xjcboParity = new Hmi.UI.UserControls.XJInput();
            this.xjcboBaudrate = new Hmi.UI.UserControls.XJInput();
            this.xjcboComType = new Hmi.UI.UserControls.XJInput();
            this.xjcboComNumber = new Hmi.UI.UserControls.XJInput();
            this.panelNetPrinter = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ipInput = new Hmi.UI.Widget.IpInput.IPInput();
            this.xjTxtNetPort = new Hmi.UI.UserControls.XJInput();
            this.xjcboNetPaperSize = new Hmi.UI.UserControls.XJInput();
            this.panelUSBPrinter = new System.Windows.Forms.Panel();
            this.xjcboUSBPaperSize = new Hmi.UI.UserControls.XJInput();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbPrintSourceAppoint = new System.Windows.Forms.RadioButton();
            this.rdbPrintSourceVar = new System.Windows.Forms.RadioButton();
            this.rdbPrintSourceCurrent = new System.Windows.Forms.RadioButton();
            this.panelPrintSourceAppointWinNo = new System.Windows.Forms.Panel();
            this.xjcboSourceWinNo = new Hmi.UI.UserControls.XJInput();
            this.panelPrintSourceVar = new System.Windows.Forms.Panel();
            this.generalAddrPanelPrintSourceVar = new Hmi.UI.GeneralAddrPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbVertical = new System.Windows.Forms.RadioButton();
            this.rdbHorizion = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CboTrigMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.generalAddrPanelPrintTrig = new Hmi.UI.GeneralAddrPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.xjnudZoom = new Hmi.UI.UserControls.XJInput();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.xjGroupBoxUsedPrinter.SuspendLayout();
            this.panelPrinter.SuspendLayout();
            this.panelSerialPrinter.SuspendLayout();
            this.panelNetPrinter.SuspendLayout();
            this.panelUSBPrinter.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelPrintSourceAppointWinNo.SuspendLayout();
            this.panelPrintSourceVar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(90, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(570, 522);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(562, 484);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "打印机";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.xjGroupBoxUsedPrinter, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(556, 478);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // xjGroupBoxUsedPrinter
            // 
            this.xjGroupBoxUsedPrinter.Checked = false;
            this.xjGroupBoxUsedPrinter.Controls.Add(this.panelPrinter);
            this.xjGroupBoxUsedPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xjGroupBoxUsedPrinter.FColor = System.Drawing.Color.Black;
            this.xjGroupBoxUsedPrinter.LineColor = System.Drawing.Color.Silver;
            this.xjGroupBoxUsedPrinter.Location = new System.Drawing.Point(3, 3);
            this.xjGroupBoxUsedPrinter.Name = "xjGroupBoxUsedPrinter";
            this.xjGroupBoxUsedPrinter.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.xjGroupBoxUsedPrinter.Size = new System.Drawing.Size(550, 472);
            this.xjGroupBoxUsedPrinter.TabIndex = 0;
            this.xjGroupBoxUsedPrinter.Text = "使用打印功能";
            this.xjGroupBoxUsedPrinter.XJtext = "启用打印机功能";
            // 
            // panelPrinter
            // 
            this.panelPrinter.Controls.Add(this.xjcboPrinterModule);
            this.panelPrinter.Controls.Add(this.xjcboPrinterBrand);
            this.panelPrinter.Controls.Add(this.rdbUsedNetPrinter);
            this.panelPrinter.Controls.Add(this.rdbUsedUSBPrinter);
            this.panelPrinter.Controls.Add(this.rdbUseSerialPrinter);
            this.panelPrinter.Controls.Add(this.panelSerialPrinter);
            this.panelPrinter.Controls.Add(this.panelNetPrinter);
            this.panelPrinter.Controls.Add(this.panelUSBPrinter);
            this.panelPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrinter.Enabled = false;
            this.panelPrinter.Location = new System.Drawing.Point(5, 15);
            this.panelPrinter.Name = "panelPrinter";
            this.panelPrinter.Size = new System.Drawing.Size(540, 452);
            this.panelPrinter.TabIndex = 9;
            // 
            // xjcboPrinterModule
            // 
            this.xjcboPrinterModule.CustomSize = "43";
            this.xjcboPrinterModule.Location = new System.Drawing.Point(131, 111);
            this.xjcboPrinterModule.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboPrinterModule.Name = "xjcboPrinterModule";
            this.xjcboPrinterModule.Size = new System.Drawing.Size(264, 27);
            this.xjcboPrinterModule.TabIndex = 13;
            this.xjcboPrinterModule.XJAllowEmpty = true;
            this.xjcboPrinterModule.XJColor = System.Drawing.Color.Black;
            this.xjcboPrinterModule.XJDataSource = "";
            this.xjcboPrinterModule.XJDecimalPlaces = 0;
            this.xjcboPrinterModule.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboPrinterModule.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboPrinterModule.XJInputValue = "";
            this.xjcboPrinterModule.XJlbDescribe = "打印机型号";
            this.xjcboPrinterModule.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboPrinterModule.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboPrinterModule.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboPrinterModule.XJVerifyMax = false;
            // 
            // xjcboPrinterBrand
            // 
            this.xjcboPrinterBrand.CustomSize = "43";
            this.xjcboPrinterBrand.Location = new System.Drawing.Point(131, 78);
            this.xjcboPrinterBrand.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboPrinterBrand.Name = "xjcboPrinterBrand";
            this.xjcboPrinterBrand.Size = new System.Drawing.Size(264, 27);
            this.xjcboPrinterBrand.TabIndex = 12;
            this.xjcboPrinterBrand.XJAllowEmpty = true;
            this.xjcboPrinterBrand.XJColor = System.Drawing.Color.Black;
            this.xjcboPrinterBrand.XJDataSource = "";
            this.xjcboPrinterBrand.XJDecimalPlaces = 0;
            this.xjcboPrinterBrand.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboPrinterBrand.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboPrinterBrand.XJInputValue = "";
            this.xjcboPrinterBrand.XJlbDescribe = "打印机厂商";
            this.xjcboPrinterBrand.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboPrinterBrand.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboPrinterBrand.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboPrinterBrand.XJVerifyMax = false;
            // 
            // rdbUsedNetPrinter
            // 
            this.rdbUsedNetPrinter.AutoSize = true;
            this.rdbUsedNetPrinter.Location = new System.Drawing.Point(385, 40);
            this.rdbUsedNetPrinter.Name = "rdbUsedNetPrinter";
            this.rdbUsedNetPrinter.Size = new System.Drawing.Size(47, 16);
            this.rdbUsedNetPrinter.TabIndex = 11;
            this.rdbUsedNetPrinter.TabStop = true;
            this.rdbUsedNetPrinter.Text = "网口";
            this.rdbUsedNetPrinter.UseVisualStyleBackColor = true;
            // 
            // rdbUsedUSBPrinter
            // 
            this.rdbUsedUSBPrinter.AutoSize = true;
            this.rdbUsedUSBPrinter.Location = new System.Drawing.Point(279, 40);
            this.rdbUsedUSBPrinter.Name = "rdbUsedUSBPrinter";
            this.rdbUsedUSBPrinter.Size = new System.Drawing.Size(41, 16);
            this.rdbUsedUSBPrinter.TabIndex = 10;
            this.rdbUsedUSBPrinter.TabStop = true;
            this.rdbUsedUSBPrinter.Text = "USB";
            this.rdbUsedUSBPrinter.UseVisualStyleBackColor = true;
            // 
            // rdbUseSerialPrinter
            // 
            this.rdbUseSerialPrinter.AutoSize = true;
            this.rdbUseSerialPrinter.Location = new System.Drawing.Point(95, 40);
            this.rdbUseSerialPrinter.Name = "rdbUseSerialPrinter";
            this.rdbUseSerialPrinter.Size = new System.Drawing.Size(119, 16);
            this.rdbUseSerialPrinter.TabIndex = 9;
            this.rdbUseSerialPrinter.TabStop = true;
            this.rdbUseSerialPrinter.Text = "串口打印机(微打)";
            this.rdbUseSerialPrinter.UseVisualStyleBackColor = true;
            // 
            // panelSerialPrinter
            // 
            this.panelSerialPrinter.Controls.Add(this.xjcboCutPaper);
            this.panelSerialPrinter.Controls.Add(this.xjcboStopBit);
            this.panelSerialPrinter.Controls.Add(this.xjcboDataBit);
            this.panelSerialPrinter.Controls.Add(this.xjcboParity);
            this.panelSerialPrinter.Controls.Add(this.xjcboBaudrate);
            this.panelSerialPrinter.Controls.Add(this.xjcboComType);
            this.panelSerialPrinter.Controls.Add(this.xjcboComNumber);
            this.panelSerialPrinter.Location = new System.Drawing.Point(131, 143);
            this.panelSerialPrinter.Name = "panelSerialPrinter";
            this.panelSerialPrinter.Size = new System.Drawing.Size(264, 201);
            this.panelSerialPrinter.TabIndex = 14;
            // 
            // xjcboCutPaper
            // 
            this.xjcboCutPaper.CustomSize = "43";
            this.xjcboCutPaper.Location = new System.Drawing.Point(42, 150);
            this.xjcboCutPaper.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboCutPaper.Name = "xjcboCutPaper";
            this.xjcboCutPaper.Size = new System.Drawing.Size(186, 27);
            this.xjcboCutPaper.TabIndex = 13;
            this.xjcboCutPaper.XJAllowEmpty = true;
            this.xjcboCutPaper.XJColor = System.Drawing.Color.Black;
            this.xjcboCutPaper.XJDataSource = "";
            this.xjcboCutPaper.XJDecimalPlaces = 0;
            this.xjcboCutPaper.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboCutPaper.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboCutPaper.XJInputValue = "";
            this.xjcboCutPaper.XJlbDescribe = "切刀类型";
            this.xjcboCutPaper.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboCutPaper.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboCutPaper.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboCutPaper.XJVerifyMax = false;
            // 
            // xjcboStopBit
            // 
            this.xjcboStopBit.CustomSize = "43";
            this.xjcboStopBit.Location = new System.Drawing.Point(159, 108);
            this.xjcboStopBit.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboStopBit.Name = "xjcboStopBit";
            this.xjcboStopBit.Size = new System.Drawing.Size(102, 27);
            this.xjcboStopBit.TabIndex = 12;
            this.xjcboStopBit.XJAllowEmpty = true;
            this.xjcboStopBit.XJColor = System.Drawing.Color.Black;
            this.xjcboStopBit.XJDataSource = "";
            this.xjcboStopBit.XJDecimalPlaces = 0;
            this.xjcboStopBit.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboStopBit.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboStopBit.XJInputValue = "";
            this.xjcboStopBit.XJlbDescribe = "停止位";
            this.xjcboStopBit.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboStopBit.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboStopBit.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboStopBit.XJVerifyMax = false;
            // 
            // xjcboDataBit
            // 
            this.xjcboDataBit.CustomSize = "43";
            this.xjcboDataBit.Location = new System.Drawing.Point(3, 108);
            this.xjcboDataBit.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboDataBit.Name = "xjcboDataBit";
            this.xjcboDataBit.Size = new System.Drawing.Size(115, 27);
            this.xjcboDataBit.TabIndex = 11;
            this.xjcboDataBit.XJAllowEmpty = true;
            this.xjcboDataBit.XJColor = System.Drawing.Color.Black;
            this.xjcboDataBit.XJDataSource = "";
            this.xjcboDataBit.XJDecimalPlaces = 0;
            this.xjcboDataBit.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboDataBit.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboDataBit.XJInputValue = "";
            this.xjcboDataBit.XJlbDescribe = "数据位";
            this.xjcboDataBit.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboDataBit.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboDataBit.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboDataBit.XJVerifyMax = false;
            // 
            // xjcboParity
            // 
            this.xjcboParity.CustomSize = "43";
            this.xjcboParity.Location = new System.Drawing.Point(146, 61);
            this.xjcboParity.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboParity.Name = "xjcboParity";
            this.xjcboParity.Size = new System.Drawing.Size(115, 27);
            this.xjcboParity.TabIndex = 10;
            this.xjcboParity.XJAllowEmpty = true;
            this.xjcboParity.XJColor = System.Drawing.Color.Black;
            this.xjcboParity.XJDataSource = "";
            this.xjcboParity.XJDecimalPlaces = 0;
            this.xjcboParity.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboParity.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboParity.XJInputValue = "";
            this.xjcboParity.XJlbDescribe = "奇偶校验";
            this.xjcboParity.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboParity.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboParity.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboParity.XJVerifyMax = false;
            // 
            // xjcboBaudrate
            // 
            this.xjcboBaudrate.CustomSize = "43";
            this.xjcboBaudrate.Location = new System.Drawing.Point(3, 61);
            this.xjcboBaudrate.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboBaudrate.Name = "xjcboBaudrate";
            this.xjcboBaudrate.Size = new System.Drawing.Size(115, 27);
            this.xjcboBaudrate.TabIndex = 9;
            this.xjcboBaudrate.XJAllowEmpty = true;
            this.xjcboBaudrate.XJColor = System.Drawing.Color.Black;
            this.xjcboBaudrate.XJDataSource = "";
            this.xjcboBaudrate.XJDecimalPlaces = 0;
            this.xjcboBaudrate.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboBaudrate.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboBaudrate.XJInputValue = "";
            this.xjcboBaudrate.XJlbDescribe = "波特率";
            this.xjcboBaudrate.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboBaudrate.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboBaudrate.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboBaudrate.XJVerifyMax = false;
            // 
            // xjcboComType
            // 
            this.xjcboComType.CustomSize = "43";
            this.xjcboComType.Location = new System.Drawing.Point(146, 14);
            this.xjcboComType.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboComType.Name = "xjcboComType";
            this.xjcboComType.Size = new System.Drawing.Size(115, 27);
            this.xjcboComType.TabIndex = 8;
            this.xjcboComType.XJAllowEmpty = true;
            this.xjcboComType.XJColor = System.Drawing.Color.Black;
            this.xjcboComType.XJDataSource = "";
            this.xjcboComType.XJDecimalPlaces = 0;
            this.xjcboComType.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboComType.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboComType.XJInputValue = "";
            this.xjcboComType.XJlbDescribe = "通讯类型";
            this.xjcboComType.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboComType.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboComType.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboComType.XJVerifyMax = false;
            // 
            // xjcboComNumber
            // 
            this.xjcboComNumber.CustomSize = "43";
            this.xjcboComNumber.Location = new System.Drawing.Point(3, 14);
            this.xjcboComNumber.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboComNumber.Name = "xjcboComNumber";
            this.xjcboComNumber.Size = new System.Drawing.Size(115, 27);
            this.xjcboComNumber.TabIndex = 7;
            this.xjcboComNumber.XJAllowEmpty = true;
            this.xjcboComNumber.XJColor = System.Drawing.Color.Black;
            this.xjcboComNumber.XJDataSource = "";
            this.xjcboComNumber.XJDecimalPlaces = 0;
            this.xjcboComNumber.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboComNumber.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboComNumber.XJInputValue = "";
            this.xjcboComNumber.XJlbDescribe = "通讯口";
            this.xjcboComNumber.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboComNumber.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboComNumber.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboComNumber.XJVerifyMax = false;
            // 
            // panelNetPrinter
            // 
            this.panelNetPrinter.Controls.Add(this.label1);
            this.panelNetPrinter.Controls.Add(this.ipInput);
            this.panelNetPrinter.Controls.Add(this.xjTxtNetPort);
            this.panelNetPrinter.Controls.Add(this.xjcboNetPaperSize);
            this.panelNetPrinter.Location = new System.Drawing.Point(131, 143);
            this.panelNetPrinter.Name = "panelNetPrinter";
            this.panelNetPrinter.Size = new System.Drawing.Size(264, 201);
            this.panelNetPrinter.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "IP地址";
            // 
            // ipInput
            // 
            this.ipInput.BackColor = System.Drawing.Color.White;
            this.ipInput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipInput.Location = new System.Drawing.Point(72, 36);
            this.ipInput.Name = "ipInput";
            this.ipInput.Size = new System.Drawing.Size(165, 24);
            this.ipInput.TabIndex = 3;
            // 
            // xjTxtNetPort
            // 
            this.xjTxtNetPort.CustomSize = "43";
            this.xjTxtNetPort.Location = new System.Drawing.Point(40, 69);
            this.xjTxtNetPort.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjTxtNetPort.Name = "xjTxtNetPort";
            this.xjTxtNetPort.Size = new System.Drawing.Size(197, 27);
            this.xjTxtNetPort.TabIndex = 2;
            this.xjTxtNetPort.XJAllowEmpty = true;
            this.xjTxtNetPort.XJColor = System.Drawing.Color.Black;
            this.xjTxtNetPort.XJDataSource = "";
            this.xjTxtNetPort.XJDecimalPlaces = 0;
            this.xjTxtNetPort.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjTxtNetPort.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumerciUpDown;
            this.xjTxtNetPort.XJInputValue = "";
            this.xjTxtNetPort.XJlbDescribe = "端口";
            this.xjTxtNetPort.XJMaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.xjTxtNetPort.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjTxtNetPort.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjTxtNetPort.XJVerifyMax = false;
            // 
            // xjcboNetPaperSize
            // 
            this.xjcboNetPaperSize.CustomSize = "43";
            this.xjcboNetPaperSize.Location = new System.Drawing.Point(15, 3);
            this.xjcboNetPaperSize.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboNetPaperSize.Name = "xjcboNetPaperSize";
            this.xjcboNetPaperSize.Size = new System.Drawing.Size(222, 27);
            this.xjcboNetPaperSize.TabIndex = 0;
            this.xjcboNetPaperSize.XJAllowEmpty = true;
            this.xjcboNetPaperSize.XJColor = System.Drawing.Color.Black;
            this.xjcboNetPaperSize.XJDataSource = "";
            this.xjcboNetPaperSize.XJDecimalPlaces = 0;
            this.xjcboNetPaperSize.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboNetPaperSize.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboNetPaperSize.XJInputValue = "";
            this.xjcboNetPaperSize.XJlbDescribe = "纸张尺寸";
            this.xjcboNetPaperSize.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboNetPaperSize.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboNetPaperSize.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboNetPaperSize.XJVerifyMax = false;
            // 
            // panelUSBPrinter
            // 
            this.panelUSBPrinter.Controls.Add(this.xjcboUSBPaperSize);
            this.panelUSBPrinter.Location = new System.Drawing.Point(131, 143);
            this.panelUSBPrinter.Name = "panelUSBPrinter";
            this.panelUSBPrinter.Size = new System.Drawing.Size(264, 201);
            this.panelUSBPrinter.TabIndex = 15;
            // 
            // xjcboUSBPaperSize
            // 
            this.xjcboUSBPaperSize.CustomSize = "43";
            this.xjcboUSBPaperSize.Location = new System.Drawing.Point(3, 3);
            this.xjcboUSBPaperSize.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboUSBPaperSize.Name = "xjcboUSBPaperSize";
            this.xjcboUSBPaperSize.Size = new System.Drawing.Size(258, 27);
            this.xjcboUSBPaperSize.TabIndex = 0;
            this.xjcboUSBPaperSize.XJAllowEmpty = true;
            this.xjcboUSBPaperSize.XJColor = System.Drawing.Color.Black;
            this.xjcboUSBPaperSize.XJDataSource = "";
            this.xjcboUSBPaperSize.XJDecimalPlaces = 0;
            this.xjcboUSBPaperSize.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboUSBPaperSize.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboUSBPaperSize.XJInputValue = "";
            this.xjcboUSBPaperSize.XJlbDescribe = "纸张尺寸";
            this.xjcboUSBPaperSize.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboUSBPaperSize.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboUSBPaperSize.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboUSBPaperSize.XJVerifyMax = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(562, 484);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "打印设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.08787F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.2636F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.02929F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.30986F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(556, 478);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbPrintSourceAppoint);
            this.groupBox3.Controls.Add(this.rdbPrintSourceVar);
            this.groupBox3.Controls.Add(this.rdbPrintSourceCurrent);
            this.groupBox3.Controls.Add(this.panelPrintSourceAppointWinNo);
            this.groupBox3.Controls.Add(this.panelPrintSourceVar);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 215);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(550, 171);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "打印窗口来源";
            // 
            // rdbPrintSourceAppoint
            // 
            this.rdbPrintSourceAppoint.AutoSize = true;
            this.rdbPrintSourceAppoint.Location = new System.Drawing.Point(383, 35);
            this.rdbPrintSourceAppoint.Name = "rdbPrintSourceAppoint";
            this.rdbPrintSourceAppoint.Size = new System.Drawing.Size(95, 16);
            this.rdbPrintSourceAppoint.TabIndex = 4;
            this.rdbPrintSourceAppoint.TabStop = true;
            this.rdbPrintSourceAppoint.Text = "指定画面窗口";
            this.rdbPrintSourceAppoint.UseVisualStyleBackColor = true;
            // 
            // rdbPrintSourceVar
            // 
            this.rdbPrintSourceVar.AutoSize = true;
            this.rdbPrintSourceVar.Location = new System.Drawing.Point(230, 35);
            this.rdbPrintSourceVar.Name = "rdbPrintSourceVar";
            this.rdbPrintSourceVar.Size = new System.Drawing.Size(83, 16);
            this.rdbPrintSourceVar.TabIndex = 3;
            this.rdbPrintSourceVar.TabStop = true;
            this.rdbPrintSourceVar.Text = "寄存器指定";
            this.rdbPrintSourceVar.UseVisualStyleBackColor = true;
            // 
            // rdbPrintSourceCurrent
            // 
            this.rdbPrintSourceCurrent.AutoSize = true;
            this.rdbPrintSourceCurrent.Location = new System.Drawing.Point(77, 35);
            this.rdbPrintSourceCurrent.Name = "rdbPrintSourceCurrent";
            this.rdbPrintSourceCurrent.Size = new System.Drawing.Size(95, 16);
            this.rdbPrintSourceCurrent.TabIndex = 2;
            this.rdbPrintSourceCurrent.TabStop = true;
            this.rdbPrintSourceCurrent.Text = "当前显示画面";
            this.rdbPrintSourceCurrent.UseVisualStyleBackColor = true;
            // 
            // panelPrintSourceAppointWinNo
            // 
            this.panelPrintSourceAppointWinNo.Controls.Add(this.xjcboSourceWinNo);
            this.panelPrintSourceAppointWinNo.Location = new System.Drawing.Point(3, 57);
            this.panelPrintSourceAppointWinNo.Name = "panelPrintSourceAppointWinNo";
            this.panelPrintSourceAppointWinNo.Size = new System.Drawing.Size(548, 134);
            this.panelPrintSourceAppointWinNo.TabIndex = 6;
            // 
            // xjcboSourceWinNo
            // 
            this.xjcboSourceWinNo.CustomSize = "43";
            this.xjcboSourceWinNo.Location = new System.Drawing.Point(115, 49);
            this.xjcboSourceWinNo.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjcboSourceWinNo.Name = "xjcboSourceWinNo";
            this.xjcboSourceWinNo.Size = new System.Drawing.Size(296, 27);
            this.xjcboSourceWinNo.TabIndex = 0;
            this.xjcboSourceWinNo.XJAllowEmpty = true;
            this.xjcboSourceWinNo.XJColor = System.Drawing.Color.Black;
            this.xjcboSourceWinNo.XJDataSource = "";
            this.xjcboSourceWinNo.XJDecimalPlaces = 0;
            this.xjcboSourceWinNo.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjcboSourceWinNo.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.xjcboSourceWinNo.XJInputValue = "";
            this.xjcboSourceWinNo.XJlbDescribe = "画面编号";
            this.xjcboSourceWinNo.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjcboSourceWinNo.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjcboSourceWinNo.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjcboSourceWinNo.XJVerifyMax = false;
            // 
            // panelPrintSourceVar
            // 
            this.panelPrintSourceVar.Controls.Add(this.generalAddrPanelPrintSourceVar);
            this.panelPrintSourceVar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrintSourceVar.Location = new System.Drawing.Point(3, 28);
            this.panelPrintSourceVar.Name = "panelPrintSourceVar";
            this.panelPrintSourceVar.Size = new System.Drawing.Size(544, 140);
            this.panelPrintSourceVar.TabIndex = 5;
            // 
            // generalAddrPanelPrintSourceVar
            // 
            this.generalAddrPanelPrintSourceVar.AllowBit = true;
            this.generalAddrPanelPrintSourceVar.DataTypeAttributes = "Word";
            this.generalAddrPanelPrintSourceVar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrPanelPrintSourceVar.IsAllowIndirect = true;
            this.generalAddrPanelPrintSourceVar.IsAllowUseLabel = true;
            this.generalAddrPanelPrintSourceVar.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.generalAddrPanelPrintSourceVar.Location = new System.Drawing.Point(43, 34);
            this.generalAddrPanelPrintSourceVar.Name = "generalAddrPanelPrintSourceVar";
            this.generalAddrPanelPrintSourceVar.OffsetVarInfo = null;
            this.generalAddrPanelPrintSourceVar.PlcDevice = "";
            this.generalAddrPanelPrintSourceVar.Size = new System.Drawing.Size(463, 80);
            this.generalAddrPanelPrintSourceVar.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbVertical);
            this.groupBox1.Controls.Add(this.rdbHorizion);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(550, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印方向";
            // 
            // rdbVertical
            // 
            this.rdbVertical.AutoSize = true;
            this.rdbVertical.Location = new System.Drawing.Point(342, 21);
            this.rdbVertical.Name = "rdbVertical";
            this.rdbVertical.Size = new System.Drawing.Size(47, 16);
            this.rdbVertical.TabIndex = 1;
            this.rdbVertical.TabStop = true;
            this.rdbVertical.Text = "垂直";
            this.rdbVertical.UseVisualStyleBackColor = true;
            // 
            // rdbHorizion
            // 
            this.rdbHorizion.AutoSize = true;
            this.rdbHorizion.Location = new System.Drawing.Point(118, 21);
            this.rdbHorizion.Name = "rdbHorizion";
            this.rdbHorizion.Size = new System.Drawing.Size(47, 16);
            this.rdbHorizion.TabIndex = 0;
            this.rdbHorizion.TabStop = true;
            this.rdbHorizion.Text = "水平";
            this.rdbHorizion.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CboTrigMode);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.generalAddrPanelPrintTrig);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(550, 153);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "触发控制";
            // 
            // CboTrigMode
            // 
            this.CboTrigMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTrigMode.FormattingEnabled = true;
            this.CboTrigMode.Location = new System.Drawing.Point(107, 106);
            this.CboTrigMode.Name = "CboTrigMode";
            this.CboTrigMode.Size = new System.Drawing.Size(121, 20);
            this.CboTrigMode.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "触发方式";
            // 
            // generalAddrPanelPrintTrig
            // 
            this.generalAddrPanelPrintTrig.AllowBit = true;
            this.generalAddrPanelPrintTrig.DataTypeAttributes = "Bit";
            this.generalAddrPanelPrintTrig.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrPanelPrintTrig.IsAllowIndirect = true;
            this.generalAddrPanelPrintTrig.IsAllowUseLabel = true;
            this.generalAddrPanelPrintTrig.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.generalAddrPanelPrintTrig.Location = new System.Drawing.Point(46, 20);
            this.generalAddrPanelPrintTrig.Name = "generalAddrPanelPrintTrig";
            this.generalAddrPanelPrintTrig.OffsetVarInfo = null;
            this.generalAddrPanelPrintTrig.PlcDevice = "";
            this.generalAddrPanelPrintTrig.Size = new System.Drawing.Size(463, 80);
            this.generalAddrPanelPrintTrig.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.xjnudZoom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 392);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 83);
            this.panel1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(171, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "%";
            // 
            // xjnudZoom
            // 
            this.xjnudZoom.CustomSize = "43";
            this.xjnudZoom.Location = new System.Drawing.Point(14, 3);
            this.xjnudZoom.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjnudZoom.Name = "xjnudZoom";
            this.xjnudZoom.Size = new System.Drawing.Size(151, 27);
            this.xjnudZoom.TabIndex = 0;
            this.xjnudZoom.XJAllowEmpty = true;
            this.xjnudZoom.XJColor = System.Drawing.Color.Black;
            this.xjnudZoom.XJDataSource = "";
            this.xjnudZoom.XJDecimalPlaces = 0;
            this.xjnudZoom.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjnudZoom.XJInputBoxStyle = Hmi.UI.InputBoxStyle.NumerciUpDown;
            this.xjnudZoom.XJInputValue = "";
            this.xjnudZoom.XJlbDescribe = "画面缩放比例";
            this.xjnudZoom.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjnudZoom.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjnudZoom.XJVerfityMode = Hmi.UI.Verfity.None;
            this.xjnudZoom.XJVerifyMax = false;
            // 
            // PrintSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 562);
            this.Controls.Add(this.tabControl1);
            this.Name = "PrintSettingForm";
            this.Text = "PrintSettingForm";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.xjGroupBoxUsedPrinter.ResumeLayout(false);
            this.panelPrinter.ResumeLayout(false);
            this.panelPrinter.PerformLayout();
            this.panelSerialPrinter.ResumeLayout(false);
            this.panelNetPrinter.ResumeLayout(false);
            this.panelNetPrinter.PerformLayout();
            this.panelUSBPrinter.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelPrintSourceAppointWinNo.ResumeLayout(false);
            this.panelPrintSourceVar.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel1;
        private Hmi.UI.CustomControls.XJGroupBox xjGroupBoxUsedPrinter;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private RadioButton rdbVertical;
        private RadioButton rdbHorizion;
        private GroupBox groupBox2;
        private Panel panel1;
        private UI.UserControls.XJInput xjnudZoom;
        private RadioButton rdbPrintSourceAppoint;
        private RadioButton rdbPrintSourceVar;
        private RadioButton rdbPrintSourceCurrent;
        private UI.GeneralAddrPanel generalAddrPanelPrintTrig;
        private Panel panelPrintSourceAppointWinNo;
        private UI.UserControls.XJInput xjcboSourceWinNo;
        private Panel panelPrintSourceVar;
        private UI.GeneralAddrPanel generalAddrPanelPrintSourceVar;
        private Label label2;
        private Panel panelPrinter;
        private UI.UserControls.XJInput xjcboPrinterModule;
        private UI.UserControls.XJInput xjcboPrinterBrand;
        private RadioButton rdbUsedNetPrinter;
        private RadioButton rdbUsedUSBPrinter;
        private RadioButton rdbUseSerialPrinter;
        private Panel panelUSBPrinter;
        private UI.UserControls.XJInput xjcboUSBPaperSize;
        private Panel panelSerialPrinter;
        private UI.UserControls.XJInput xjcboCutPaper;
        private UI.UserControls.XJInput xjcboStopBit;
        private UI.UserControls.XJInput xjcboDataBit;
        private UI.UserControls.XJInput xjcboParity;
        private UI.UserControls.XJInput xjcboBaudrate;
        private UI.UserControls.XJInput xjcboComType;
        private UI.UserControls.XJInput xjcboComNumber;
        private Panel panelNetPrinter;
        private Label label1;
        private IPInput ipInput;
        private UI.UserControls.XJInput xjTxtNetPort;
        private UI.UserControls.XJInput xjcboNetPaperSize;
        private System.Windows.Forms.ComboBox CboTrigMode;
        private System.Windows.Forms.Label label3;
    }
}
