namespace Hmi.Units.Component.FunctionDomain
{
    partial class FunctionDomainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabFunctionDomain = new System.Windows.Forms.TabControl();
            this.tpMode = new System.Windows.Forms.TabPage();
            this.tlpMode = new System.Windows.Forms.TableLayoutPanel();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.tlpAction = new System.Windows.Forms.TableLayoutPanel();
            this.rdoScreenStart = new System.Windows.Forms.RadioButton();
            this.rdoScreenClose = new System.Windows.Forms.RadioButton();
            this.rdoFirstScanAfterBoot = new System.Windows.Forms.RadioButton();
            this.rdoFirstScanAfterDown = new System.Windows.Forms.RadioButton();
            this.rdoContinue = new System.Windows.Forms.RadioButton();
            this.rdoTiming = new System.Windows.Forms.RadioButton();
            this.rdoCoilTrigger = new System.Windows.Forms.RadioButton();
            this.chkCoilLmt = new System.Windows.Forms.CheckBox();
            this.cmbNumericCondition = new System.Windows.Forms.ComboBox();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.rdoNumericLogicCondition = new System.Windows.Forms.RadioButton();
            this.btnNumericLogicCondition = new System.Windows.Forms.Button();
            this.chkTimeDisplay = new System.Windows.Forms.CheckBox();
            this.cmbTrigger = new System.Windows.Forms.ComboBox();
            this.btnCoilLmt = new System.Windows.Forms.Button();
            this.btnTimeDisplay = new System.Windows.Forms.Button();
            this.cmbCoilLmtCondition = new System.Windows.Forms.ComboBox();
            this.lblCoilLmtCondition = new System.Windows.Forms.Label();
            this.txtNumericLogicValue = new Hmi.UI.DigitalInputBox(this.components);
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtTime = new Hmi.UI.DigitalInputBox(this.components);
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tpFunction = new System.Windows.Forms.TabPage();
            this.tlpFunction = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lblSelectable = new System.Windows.Forms.Label();
            this.lstSel = new System.Windows.Forms.ListBox();
            this.lstFuncs = new System.Windows.Forms.ListBox();
            this.pnlOpt = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabFunctionDomain.SuspendLayout();
            this.tpMode.SuspendLayout();
            this.tlpMode.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.tlpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.tpFunction.SuspendLayout();
            this.tlpFunction.SuspendLayout();
            this.pnlOpt.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabFunctionDomain, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Size = new System.Drawing.Size(519, 689);
            this.tlpBase.TabIndex = 1;
            // 
            // tabFunctionDomain
            // 
            this.tabFunctionDomain.Controls.Add(this.tpMode);
            this.tabFunctionDomain.Controls.Add(this.tpFunction);
            this.tabFunctionDomain.Controls.Add(this.tpSecurity);
            this.tabFunctionDomain.Controls.Add(this.tpPosition);
            this.tabFunctionDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFunctionDomain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabFunctionDomain.ItemSize = new System.Drawing.Size(90, 22);
            this.tabFunctionDomain.Location = new System.Drawing.Point(8, 8);
            this.tabFunctionDomain.Name = "tabFunctionDomain";
            this.tabFunctionDomain.SelectedIndex = 0;
            this.tabFunctionDomain.Size = new System.Drawing.Size(503, 678);
            this.tabFunctionDomain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabFunctionDomain.TabIndex = 0;
            // 
            // tpMode
            // 
            this.tpMode.Controls.Add(this.tlpMode);
            this.tpMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpMode.Location = new System.Drawing.Point(4, 26);
            this.tpMode.Name = "tpMode";
            this.tpMode.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpMode.Size = new System.Drawing.Size(495, 648);
            this.tpMode.TabIndex = 0;
            this.tpMode.Text = "模式";
            this.tpMode.UseVisualStyleBackColor = true;
            // 
            // tlpMode
            // 
            this.tlpMode.ColumnCount = 1;
            this.tlpMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMode.Controls.Add(this.grpMode, 0, 1);
            this.tlpMode.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpMode.Controls.Add(this.lblWarning, 0, 2);
            this.tlpMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMode.Location = new System.Drawing.Point(0, 8);
            this.tlpMode.Name = "tlpMode";
            this.tlpMode.RowCount = 3;
            this.tlpMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tlpMode.Size = new System.Drawing.Size(495, 640);
            this.tlpMode.TabIndex = 0;
            // 
            // grpMode
            // 
            this.grpMode.BackColor = System.Drawing.Color.White;
            this.grpMode.Controls.Add(this.tlpAction);
            this.grpMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpMode.Location = new System.Drawing.Point(6, 69);
            this.grpMode.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(483, 352);
            this.grpMode.TabIndex = 13;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "动作模式";
            // 
            // tlpAction
            // 
            this.tlpAction.ColumnCount = 8;
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAction.Controls.Add(this.rdoScreenStart, 1, 0);
            this.tlpAction.Controls.Add(this.rdoScreenClose, 1, 1);
            this.tlpAction.Controls.Add(this.rdoFirstScanAfterBoot, 1, 6);
            this.tlpAction.Controls.Add(this.rdoFirstScanAfterDown, 1, 5);
            this.tlpAction.Controls.Add(this.rdoContinue, 1, 4);
            this.tlpAction.Controls.Add(this.rdoTiming, 1, 3);
            this.tlpAction.Controls.Add(this.rdoCoilTrigger, 1, 2);
            this.tlpAction.Controls.Add(this.chkCoilLmt, 1, 9);
            this.tlpAction.Controls.Add(this.cmbNumericCondition, 1, 8);
            this.tlpAction.Controls.Add(this.btnTrigger, 2, 2);
            this.tlpAction.Controls.Add(this.rdoNumericLogicCondition, 1, 7);
            this.tlpAction.Controls.Add(this.btnNumericLogicCondition, 3, 7);
            this.tlpAction.Controls.Add(this.chkTimeDisplay, 1, 10);
            this.tlpAction.Controls.Add(this.cmbTrigger, 5, 2);
            this.tlpAction.Controls.Add(this.btnCoilLmt, 5, 9);
            this.tlpAction.Controls.Add(this.btnTimeDisplay, 5, 10);
            this.tlpAction.Controls.Add(this.cmbCoilLmtCondition, 7, 9);
            this.tlpAction.Controls.Add(this.lblCoilLmtCondition, 6, 9);
            this.tlpAction.Controls.Add(this.txtNumericLogicValue, 3, 8);
            this.tlpAction.Controls.Add(this.lblUnit, 5, 3);
            this.tlpAction.Controls.Add(this.txtTime, 3, 3);
            this.tlpAction.Controls.Add(this.lblDecimal, 5, 7);
            this.tlpAction.Controls.Add(this.nudDecimal, 6, 7);
            this.tlpAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAction.Location = new System.Drawing.Point(3, 19);
            this.tlpAction.Name = "tlpAction";
            this.tlpAction.RowCount = 11;
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAction.Size = new System.Drawing.Size(477, 330);
            this.tlpAction.TabIndex = 14;
            // 
            // rdoScreenStart
            // 
            this.rdoScreenStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoScreenStart.AutoSize = true;
            this.rdoScreenStart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoScreenStart.Location = new System.Drawing.Point(36, 5);
            this.rdoScreenStart.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoScreenStart.Name = "rdoScreenStart";
            this.rdoScreenStart.Size = new System.Drawing.Size(74, 21);
            this.rdoScreenStart.TabIndex = 2;
            this.rdoScreenStart.TabStop = true;
            this.rdoScreenStart.Text = "画面开始";
            this.rdoScreenStart.UseVisualStyleBackColor = true;
            // 
            // rdoScreenClose
            // 
            this.rdoScreenClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoScreenClose.AutoSize = true;
            this.rdoScreenClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoScreenClose.Location = new System.Drawing.Point(36, 35);
            this.rdoScreenClose.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoScreenClose.Name = "rdoScreenClose";
            this.rdoScreenClose.Size = new System.Drawing.Size(74, 21);
            this.rdoScreenClose.TabIndex = 3;
            this.rdoScreenClose.TabStop = true;
            this.rdoScreenClose.Text = "画面关闭";
            this.rdoScreenClose.UseVisualStyleBackColor = true;
            // 
            // rdoFirstScanAfterBoot
            // 
            this.rdoFirstScanAfterBoot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFirstScanAfterBoot.AutoSize = true;
            this.tlpAction.SetColumnSpan(this.rdoFirstScanAfterBoot, 3);
            this.rdoFirstScanAfterBoot.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoFirstScanAfterBoot.Location = new System.Drawing.Point(36, 185);
            this.rdoFirstScanAfterBoot.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoFirstScanAfterBoot.Name = "rdoFirstScanAfterBoot";
            this.rdoFirstScanAfterBoot.Size = new System.Drawing.Size(122, 21);
            this.rdoFirstScanAfterBoot.TabIndex = 7;
            this.rdoFirstScanAfterBoot.TabStop = true;
            this.rdoFirstScanAfterBoot.Text = "开机后第一次扫描";
            this.rdoFirstScanAfterBoot.UseVisualStyleBackColor = true;
            // 
            // rdoFirstScanAfterDown
            // 
            this.rdoFirstScanAfterDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFirstScanAfterDown.AutoSize = true;
            this.tlpAction.SetColumnSpan(this.rdoFirstScanAfterDown, 3);
            this.rdoFirstScanAfterDown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoFirstScanAfterDown.Location = new System.Drawing.Point(36, 155);
            this.rdoFirstScanAfterDown.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoFirstScanAfterDown.Name = "rdoFirstScanAfterDown";
            this.rdoFirstScanAfterDown.Size = new System.Drawing.Size(122, 21);
            this.rdoFirstScanAfterDown.TabIndex = 6;
            this.rdoFirstScanAfterDown.TabStop = true;
            this.rdoFirstScanAfterDown.Text = "下载后第一次扫描";
            this.rdoFirstScanAfterDown.UseVisualStyleBackColor = true;
            // 
            // rdoContinue
            // 
            this.rdoContinue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoContinue.AutoSize = true;
            this.rdoContinue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoContinue.Location = new System.Drawing.Point(36, 125);
            this.rdoContinue.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoContinue.Name = "rdoContinue";
            this.rdoContinue.Size = new System.Drawing.Size(74, 21);
            this.rdoContinue.TabIndex = 8;
            this.rdoContinue.TabStop = true;
            this.rdoContinue.Text = "连      续";
            this.rdoContinue.UseVisualStyleBackColor = true;
            // 
            // rdoTiming
            // 
            this.rdoTiming.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoTiming.AutoSize = true;
            this.tlpAction.SetColumnSpan(this.rdoTiming, 2);
            this.rdoTiming.Location = new System.Drawing.Point(36, 95);
            this.rdoTiming.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoTiming.Name = "rdoTiming";
            this.rdoTiming.Size = new System.Drawing.Size(98, 21);
            this.rdoTiming.TabIndex = 0;
            this.rdoTiming.TabStop = true;
            this.rdoTiming.Text = "定时间隔时间";
            this.rdoTiming.UseVisualStyleBackColor = true;
            // 
            // rdoCoilTrigger
            // 
            this.rdoCoilTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoCoilTrigger.AutoSize = true;
            this.rdoCoilTrigger.Location = new System.Drawing.Point(36, 65);
            this.rdoCoilTrigger.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.rdoCoilTrigger.Name = "rdoCoilTrigger";
            this.rdoCoilTrigger.Size = new System.Drawing.Size(74, 21);
            this.rdoCoilTrigger.TabIndex = 13;
            this.rdoCoilTrigger.TabStop = true;
            this.rdoCoilTrigger.Text = "线圈触发";
            this.rdoCoilTrigger.UseVisualStyleBackColor = true;
            // 
            // chkCoilLmt
            // 
            this.chkCoilLmt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCoilLmt.AutoSize = true;
            this.tlpAction.SetColumnSpan(this.chkCoilLmt, 4);
            this.chkCoilLmt.Location = new System.Drawing.Point(36, 275);
            this.chkCoilLmt.Margin = new System.Windows.Forms.Padding(6, 4, 0, 3);
            this.chkCoilLmt.Name = "chkCoilLmt";
            this.chkCoilLmt.Size = new System.Drawing.Size(152, 21);
            this.chkCoilLmt.TabIndex = 14;
            this.chkCoilLmt.Text = "定时/连续模式线圈限制";
            this.chkCoilLmt.UseVisualStyleBackColor = true;
            // 
            // cmbNumericCondition
            // 
            this.cmbNumericCondition.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpAction.SetColumnSpan(this.cmbNumericCondition, 2);
            this.cmbNumericCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumericCondition.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNumericCondition.FormattingEnabled = true;
            this.cmbNumericCondition.Items.AddRange(new object[] {
            "<",
            ">",
            "≤",
            "≥",
            "==",
            "!="});
            this.cmbNumericCondition.Location = new System.Drawing.Point(80, 244);
            this.cmbNumericCondition.Name = "cmbNumericCondition";
            this.cmbNumericCondition.Size = new System.Drawing.Size(51, 23);
            this.cmbNumericCondition.TabIndex = 17;
            // 
            // btnTrigger
            // 
            this.btnTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAction.SetColumnSpan(this.btnTrigger, 3);
            this.btnTrigger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrigger.Location = new System.Drawing.Point(135, 62);
            this.btnTrigger.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(79, 27);
            this.btnTrigger.TabIndex = 15;
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Visible = false;
            // 
            // rdoNumericLogicCondition
            // 
            this.rdoNumericLogicCondition.AutoSize = true;
            this.tlpAction.SetColumnSpan(this.rdoNumericLogicCondition, 2);
            this.rdoNumericLogicCondition.Location = new System.Drawing.Point(36, 215);
            this.rdoNumericLogicCondition.Margin = new System.Windows.Forms.Padding(6, 5, 0, 3);
            this.rdoNumericLogicCondition.Name = "rdoNumericLogicCondition";
            this.rdoNumericLogicCondition.Size = new System.Drawing.Size(98, 21);
            this.rdoNumericLogicCondition.TabIndex = 19;
            this.rdoNumericLogicCondition.TabStop = true;
            this.rdoNumericLogicCondition.Text = "数值逻辑条件";
            this.rdoNumericLogicCondition.UseVisualStyleBackColor = true;
            // 
            // btnNumericLogicCondition
            // 
            this.btnNumericLogicCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAction.SetColumnSpan(this.btnNumericLogicCondition, 2);
            this.btnNumericLogicCondition.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNumericLogicCondition.Location = new System.Drawing.Point(137, 213);
            this.btnNumericLogicCondition.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.btnNumericLogicCondition.Name = "btnNumericLogicCondition";
            this.btnNumericLogicCondition.Size = new System.Drawing.Size(75, 26);
            this.btnNumericLogicCondition.TabIndex = 20;
            this.btnNumericLogicCondition.UseVisualStyleBackColor = true;
            // 
            // chkTimeDisplay
            // 
            this.chkTimeDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTimeDisplay.AutoSize = true;
            this.tlpAction.SetColumnSpan(this.chkTimeDisplay, 4);
            this.chkTimeDisplay.Location = new System.Drawing.Point(36, 305);
            this.chkTimeDisplay.Margin = new System.Windows.Forms.Padding(6, 4, 3, 3);
            this.chkTimeDisplay.Name = "chkTimeDisplay";
            this.chkTimeDisplay.Size = new System.Drawing.Size(147, 21);
            this.chkTimeDisplay.TabIndex = 21;
            this.chkTimeDisplay.Text = "显示定时间隔计时时间";
            this.chkTimeDisplay.UseVisualStyleBackColor = true;
            // 
            // cmbTrigger
            // 
            this.cmbTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrigger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTrigger.FormattingEnabled = true;
            this.cmbTrigger.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbTrigger.Location = new System.Drawing.Point(218, 63);
            this.cmbTrigger.Name = "cmbTrigger";
            this.cmbTrigger.Size = new System.Drawing.Size(75, 25);
            this.cmbTrigger.TabIndex = 11;
            this.cmbTrigger.Visible = false;
            // 
            // btnCoilLmt
            // 
            this.btnCoilLmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCoilLmt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCoilLmt.Location = new System.Drawing.Point(218, 273);
            this.btnCoilLmt.Name = "btnCoilLmt";
            this.btnCoilLmt.Size = new System.Drawing.Size(75, 24);
            this.btnCoilLmt.TabIndex = 12;
            this.btnCoilLmt.UseVisualStyleBackColor = true;
            // 
            // btnTimeDisplay
            // 
            this.btnTimeDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTimeDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeDisplay.Location = new System.Drawing.Point(218, 303);
            this.btnTimeDisplay.Name = "btnTimeDisplay";
            this.btnTimeDisplay.Size = new System.Drawing.Size(75, 24);
            this.btnTimeDisplay.TabIndex = 22;
            this.btnTimeDisplay.UseVisualStyleBackColor = true;
            // 
            // cmbCoilLmtCondition
            // 
            this.cmbCoilLmtCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoilLmtCondition.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCoilLmtCondition.FormattingEnabled = true;
            this.cmbCoilLmtCondition.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cmbCoilLmtCondition.Location = new System.Drawing.Point(334, 274);
            this.cmbCoilLmtCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.cmbCoilLmtCondition.Name = "cmbCoilLmtCondition";
            this.cmbCoilLmtCondition.Size = new System.Drawing.Size(57, 23);
            this.cmbCoilLmtCondition.TabIndex = 23;
            // 
            // lblCoilLmtCondition
            // 
            this.lblCoilLmtCondition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoilLmtCondition.AutoSize = true;
            this.lblCoilLmtCondition.Location = new System.Drawing.Point(299, 276);
            this.lblCoilLmtCondition.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCoilLmtCondition.Name = "lblCoilLmtCondition";
            this.lblCoilLmtCondition.Size = new System.Drawing.Size(32, 17);
            this.lblCoilLmtCondition.TabIndex = 24;
            this.lblCoilLmtCondition.Text = "条件";
            // 
            // txtNumericLogicValue
            // 
            this.txtNumericLogicValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAction.SetColumnSpan(this.txtNumericLogicValue, 2);
            this.txtNumericLogicValue.Location = new System.Drawing.Point(137, 244);
            this.txtNumericLogicValue.Name = "txtNumericLogicValue";
            this.txtNumericLogicValue.Number = 0D;
            this.txtNumericLogicValue.Size = new System.Drawing.Size(75, 23);
            this.txtNumericLogicValue.SupportType = Hmi.Project.Enums.DigitalTypes.Signed_32Bit;
            this.txtNumericLogicValue.TabIndex = 26;
            this.txtNumericLogicValue.Text = "0";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(215, 96);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(46, 17);
            this.lblUnit.TabIndex = 27;
            this.lblUnit.Text = "/ 0.1秒";
            this.lblUnit.Visible = false;
            // 
            // txtTime
            // 
            this.txtTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAction.SetColumnSpan(this.txtTime, 2);
            this.txtTime.Location = new System.Drawing.Point(136, 93);
            this.txtTime.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtTime.Name = "txtTime";
            this.txtTime.Number = 0D;
            this.txtTime.Size = new System.Drawing.Size(77, 23);
            this.txtTime.SupportType = Hmi.Project.Enums.DigitalTypes.Unsigned_32Bit;
            this.txtTime.TabIndex = 25;
            this.txtTime.Text = "0";
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(240, 216);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 28;
            this.lblDecimal.Text = "小数位数";
            this.lblDecimal.Visible = false;
            // 
            // nudDecimal
            // 
            this.tlpAction.SetColumnSpan(this.nudDecimal, 2);
            this.nudDecimal.Location = new System.Drawing.Point(299, 213);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(56, 23);
            this.nudDecimal.TabIndex = 29;
            this.nudDecimal.Visible = false;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(14, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(478, 60);
            this.ctrlDescPanel.TabIndex = 14;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(37, 427);
            this.lblWarning.Margin = new System.Windows.Forms.Padding(37, 3, 3, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(455, 20);
            this.lblWarning.TabIndex = 30;
            this.lblWarning.Text = "label1";
            this.lblWarning.Visible = false;
            // 
            // tpFunction
            // 
            this.tpFunction.Controls.Add(this.tlpFunction);
            this.tpFunction.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpFunction.Location = new System.Drawing.Point(4, 26);
            this.tpFunction.Name = "tpFunction";
            this.tpFunction.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpFunction.Size = new System.Drawing.Size(495, 648);
            this.tpFunction.TabIndex = 1;
            this.tpFunction.Text = "功能";
            this.tpFunction.UseVisualStyleBackColor = true;
            // 
            // tlpFunction
            // 
            this.tlpFunction.ColumnCount = 3;
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 226F));
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFunction.Controls.Add(this.lblSelected, 0, 0);
            this.tlpFunction.Controls.Add(this.lblSelectable, 2, 0);
            this.tlpFunction.Controls.Add(this.lstSel, 0, 1);
            this.tlpFunction.Controls.Add(this.lstFuncs, 2, 1);
            this.tlpFunction.Controls.Add(this.pnlOpt, 1, 1);
            this.tlpFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFunction.Location = new System.Drawing.Point(0, 8);
            this.tlpFunction.Name = "tlpFunction";
            this.tlpFunction.RowCount = 3;
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFunction.Size = new System.Drawing.Size(495, 640);
            this.tlpFunction.TabIndex = 7;
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelected.AutoSize = true;
            this.lblSelected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelected.Location = new System.Drawing.Point(17, 7);
            this.lblSelected.Margin = new System.Windows.Forms.Padding(17, 0, 3, 0);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(56, 17);
            this.lblSelected.TabIndex = 0;
            this.lblSelected.Text = "已选功能";
            // 
            // lblSelectable
            // 
            this.lblSelectable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectable.AutoSize = true;
            this.lblSelectable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectable.Location = new System.Drawing.Point(313, 7);
            this.lblSelectable.Name = "lblSelectable";
            this.lblSelectable.Size = new System.Drawing.Size(56, 17);
            this.lblSelectable.TabIndex = 1;
            this.lblSelectable.Text = "可选功能";
            // 
            // lstSel
            // 
            this.lstSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstSel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstSel.FormattingEnabled = true;
            this.lstSel.ItemHeight = 20;
            this.lstSel.Location = new System.Drawing.Point(17, 27);
            this.lstSel.Margin = new System.Windows.Forms.Padding(17, 3, 3, 3);
            this.lstSel.Name = "lstSel";
            this.lstSel.Size = new System.Drawing.Size(206, 394);
            this.lstSel.TabIndex = 2;
            // 
            // lstFuncs
            // 
            this.lstFuncs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFuncs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFuncs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstFuncs.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstFuncs.FormattingEnabled = true;
            this.lstFuncs.ItemHeight = 30;
            this.lstFuncs.Location = new System.Drawing.Point(313, 27);
            this.lstFuncs.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.lstFuncs.Name = "lstFuncs";
            this.lstFuncs.Size = new System.Drawing.Size(162, 394);
            this.lstFuncs.TabIndex = 3;
            // 
            // pnlOpt
            // 
            this.pnlOpt.Controls.Add(this.btnDown);
            this.pnlOpt.Controls.Add(this.btnUp);
            this.pnlOpt.Controls.Add(this.btnDel);
            this.pnlOpt.Controls.Add(this.btnAdd);
            this.pnlOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOpt.Location = new System.Drawing.Point(229, 27);
            this.pnlOpt.Name = "pnlOpt";
            this.pnlOpt.Size = new System.Drawing.Size(78, 394);
            this.pnlOpt.TabIndex = 4;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackColor = System.Drawing.Color.White;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDown.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnDown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Location = new System.Drawing.Point(0, 183);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(78, 26);
            this.btnDown.TabIndex = 4;
            this.btnDown.Text = "下移";
            this.btnDown.UseVisualStyleBackColor = false;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackColor = System.Drawing.Color.White;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnUp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.Location = new System.Drawing.Point(0, 123);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(78, 26);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "上移";
            this.btnUp.UseVisualStyleBackColor = false;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.BackColor = System.Drawing.Color.White;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Location = new System.Drawing.Point(0, 63);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(78, 26);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnAdd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(0, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(78, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 648);
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = true;
            this.securityPanel.IsChkHide = false;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = false;
            this.securityPanel.Size = new System.Drawing.Size(489, 640);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = false;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 648);
            this.tpPosition.TabIndex = 3;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = false;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 648);
            this.localPanel.TabIndex = 0;
            // 
            // FunctionDomainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 729);
            this.Controls.Add(this.tlpBase);
            this.Name = "FunctionDomainForm";
            this.Text = "功能域";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabFunctionDomain.ResumeLayout(false);
            this.tpMode.ResumeLayout(false);
            this.tlpMode.ResumeLayout(false);
            this.tlpMode.PerformLayout();
            this.grpMode.ResumeLayout(false);
            this.tlpAction.ResumeLayout(false);
            this.tlpAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.tpFunction.ResumeLayout(false);
            this.tlpFunction.ResumeLayout(false);
            this.tlpFunction.PerformLayout();
            this.pnlOpt.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabFunctionDomain;
        private System.Windows.Forms.TabPage tpMode;
        private System.Windows.Forms.TabPage tpFunction;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.TableLayoutPanel tlpFunction;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.Label lblSelectable;
        private System.Windows.Forms.ListBox lstSel;
        private System.Windows.Forms.ListBox lstFuncs;
        private System.Windows.Forms.Panel pnlOpt;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TableLayoutPanel tlpMode;
        private System.Windows.Forms.RadioButton rdoContinue;
        private System.Windows.Forms.RadioButton rdoFirstScanAfterBoot;
        private System.Windows.Forms.RadioButton rdoFirstScanAfterDown;
        private System.Windows.Forms.RadioButton rdoScreenClose;
        private System.Windows.Forms.ComboBox cmbTrigger;
        private System.Windows.Forms.RadioButton rdoTiming;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.TableLayoutPanel tlpAction;
        private System.Windows.Forms.RadioButton rdoScreenStart;
        private System.Windows.Forms.Button btnCoilLmt;
        private System.Windows.Forms.RadioButton rdoCoilTrigger;
        private System.Windows.Forms.CheckBox chkCoilLmt;
        private System.Windows.Forms.Button btnTrigger;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private Hmi.UI.SecurityPanel securityPanel;
        private System.Windows.Forms.ComboBox cmbNumericCondition;
        private System.Windows.Forms.RadioButton rdoNumericLogicCondition;
        private System.Windows.Forms.Button btnNumericLogicCondition;
        private System.Windows.Forms.CheckBox chkTimeDisplay;
        private System.Windows.Forms.Button btnTimeDisplay;
        private System.Windows.Forms.ComboBox cmbCoilLmtCondition;
        private System.Windows.Forms.Label lblCoilLmtCondition;
        private Hmi.UI.DigitalInputBox txtTime;
        private Hmi.UI.DigitalInputBox txtNumericLogicValue;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private System.Windows.Forms.Label lblWarning;
    }
}
