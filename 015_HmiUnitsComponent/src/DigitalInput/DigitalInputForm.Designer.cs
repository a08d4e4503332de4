namespace Hmi.Units.Component.DigitalInput
{
    partial class DigitalInputForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabDigitInput = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpWrite = new System.Windows.Forms.GroupBox();
            this.dvWrite = new Hmi.UI.GeneralAddrPanel();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.chkRWDiff = new System.Windows.Forms.CheckBox();
            this.tpInput = new System.Windows.Forms.TabPage();
            this.tlpInput = new System.Windows.Forms.TableLayoutPanel();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.btnBitVar = new System.Windows.Forms.Button();
            this.rdoTouch = new System.Windows.Forms.RadioButton();
            this.rdoBitVar = new System.Windows.Forms.RadioButton();
            this.grpLmt = new System.Windows.Forms.GroupBox();
            this.tlpLmt = new System.Windows.Forms.TableLayoutPanel();
            this.lblLowerInput = new System.Windows.Forms.Label();
            this.novLowerInput = new Hmi.UI.NumOrVarPanel();
            this.chkUpperInput = new System.Windows.Forms.CheckBox();
            this.chkWarnStyle = new System.Windows.Forms.CheckBox();
            this.chkLowerInput = new System.Windows.Forms.CheckBox();
            this.novUpperInput = new Hmi.UI.NumOrVarPanel();
            this.lblUpperInput = new System.Windows.Forms.Label();
            this.lblWarnUpper = new System.Windows.Forms.Label();
            this.lblWarnLower = new System.Windows.Forms.Label();
            this.cmbColorUpper = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbColorLower = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkFlashUpper = new System.Windows.Forms.CheckBox();
            this.chkFlashLower = new System.Windows.Forms.CheckBox();
            this.grpKeyBoard = new System.Windows.Forms.GroupBox();
            this.keypadPanel = new Hmi.UI.KeyBoardPanel();
            this.grpSequence = new System.Windows.Forms.GroupBox();
            this.sequencePanel = new Hmi.UI.SequencePanel();
            this.grpBitNum = new System.Windows.Forms.GroupBox();
            this.tlpNumBit = new System.Windows.Forms.TableLayoutPanel();
            this.lblInteger = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudInteger = new System.Windows.Forms.NumericUpDown();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.chkPsw = new System.Windows.Forms.CheckBox();
            this.chkFillZero = new System.Windows.Forms.CheckBox();
            this.tpTransfer = new System.Windows.Forms.TabPage();
            this.tlpTransfer = new System.Windows.Forms.TableLayoutPanel();
            this.grpConvertInput = new System.Windows.Forms.GroupBox();
            this.chkConvertInput = new System.Windows.Forms.CheckBox();
            this.tlpConvertInput = new System.Windows.Forms.TableLayoutPanel();
            this.novUpperSrcInput = new Hmi.UI.NumOrVarPanel();
            this.novLowerSrcInput = new Hmi.UI.NumOrVarPanel();
            this.novUpperResInput = new Hmi.UI.NumOrVarPanel();
            this.novLowerResInput = new Hmi.UI.NumOrVarPanel();
            this.lblSourceInput = new System.Windows.Forms.Label();
            this.lblResultInput = new System.Windows.Forms.Label();
            this.lblUpperSrcInput = new System.Windows.Forms.Label();
            this.lblLowerSrcInput = new System.Windows.Forms.Label();
            this.lblUpperResInput = new System.Windows.Forms.Label();
            this.lblLowerResInput = new System.Windows.Forms.Label();
            this.grpReviewDisplay = new System.Windows.Forms.GroupBox();
            this.displayReview = new Hmi.UI.DigitalConversionPanel();
            this.grpConvertDisplay = new System.Windows.Forms.GroupBox();
            this.chkConvertDisplay = new System.Windows.Forms.CheckBox();
            this.tlpConvertDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.novUpperSrcDisplay = new Hmi.UI.NumOrVarPanel();
            this.novLowerSrcDisplay = new Hmi.UI.NumOrVarPanel();
            this.novUpperResDisplay = new Hmi.UI.NumOrVarPanel();
            this.novLowerResDisplay = new Hmi.UI.NumOrVarPanel();
            this.lblSourceDisplay = new System.Windows.Forms.Label();
            this.lblResultDisplay = new System.Windows.Forms.Label();
            this.lblUpperSrcDisplay = new System.Windows.Forms.Label();
            this.lblLowerSrcDisplay = new System.Windows.Forms.Label();
            this.lblUpperResDisplay = new System.Windows.Forms.Label();
            this.lblLowerResDisplay = new System.Windows.Forms.Label();
            this.grpReviewInput = new System.Windows.Forms.GroupBox();
            this.inputReview = new Hmi.UI.DigitalConversionPanel();
            this.tpNotice = new System.Windows.Forms.TabPage();
            this.tlpNotice = new System.Windows.Forms.TableLayoutPanel();
            this.tabNotice = new System.Windows.Forms.TabControl();
            this.tpBefore = new System.Windows.Forms.TabPage();
            this.noticeBefore = new Hmi.UI.NoticePanel();
            this.tpAfter = new System.Windows.Forms.TabPage();
            this.noticeAfter = new Hmi.UI.NoticePanel();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpBack = new System.Windows.Forms.TableLayoutPanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.posPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabDigitInput.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpWrite.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tpInput.SuspendLayout();
            this.tlpInput.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.grpLmt.SuspendLayout();
            this.tlpLmt.SuspendLayout();
            this.grpKeyBoard.SuspendLayout();
            this.grpSequence.SuspendLayout();
            this.grpBitNum.SuspendLayout();
            this.tlpNumBit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.tpTransfer.SuspendLayout();
            this.tlpTransfer.SuspendLayout();
            this.grpConvertInput.SuspendLayout();
            this.tlpConvertInput.SuspendLayout();
            this.grpReviewDisplay.SuspendLayout();
            this.grpConvertDisplay.SuspendLayout();
            this.tlpConvertDisplay.SuspendLayout();
            this.grpReviewInput.SuspendLayout();
            this.tpNotice.SuspendLayout();
            this.tlpNotice.SuspendLayout();
            this.tabNotice.SuspendLayout();
            this.tpBefore.SuspendLayout();
            this.tpAfter.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpBack.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDigitInput
            // 
            this.tabDigitInput.Controls.Add(this.tpObject);
            this.tabDigitInput.Controls.Add(this.tpInput);
            this.tabDigitInput.Controls.Add(this.tpTransfer);
            this.tabDigitInput.Controls.Add(this.tpNotice);
            this.tabDigitInput.Controls.Add(this.tpAppear);
            this.tabDigitInput.Controls.Add(this.tpSecurity);
            this.tabDigitInput.Controls.Add(this.tpPosition);
            this.tabDigitInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDigitInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabDigitInput.ItemSize = new System.Drawing.Size(65, 22);
            this.tabDigitInput.Location = new System.Drawing.Point(8, 8);
            this.tabDigitInput.Name = "tabDigitInput";
            this.tabDigitInput.SelectedIndex = 0;
            this.tabDigitInput.Size = new System.Drawing.Size(503, 702);
            this.tabDigitInput.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabDigitInput.TabIndex = 4;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpObject.Size = new System.Drawing.Size(495, 672);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpWrite, 0, 3);
            this.tlpObject.Controls.Add(this.grpRead, 0, 2);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.chkRWDiff, 0, 1);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 5;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 664);
            this.tlpObject.TabIndex = 0;
            // 
            // grpWrite
            // 
            this.grpWrite.BackColor = System.Drawing.SystemColors.Window;
            this.grpWrite.Controls.Add(this.dvWrite);
            this.grpWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWrite.Location = new System.Drawing.Point(6, 225);
            this.grpWrite.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpWrite.Name = "grpWrite";
            this.grpWrite.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpWrite.Size = new System.Drawing.Size(483, 100);
            this.grpWrite.TabIndex = 4;
            this.grpWrite.TabStop = false;
            this.grpWrite.Text = "写入地址";
            // 
            // dvWrite
            // 
            this.dvWrite.AllowBit = true;
            this.dvWrite.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWrite.FormatEnabled = true;
            this.dvWrite.IsAllowIndirect = true;
            this.dvWrite.IsAllowUseLabel = true;
            this.dvWrite.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvWrite.Location = new System.Drawing.Point(10, 17);
            this.dvWrite.Name = "dvWrite";
            this.dvWrite.OffsetVarInfo = null;
            this.dvWrite.PlcDevice = "";
            this.dvWrite.Size = new System.Drawing.Size(470, 80);
            this.dvWrite.TabIndex = 2;
            this.dvWrite.TypeEnabled = true;
            // 
            // grpRead
            // 
            this.grpRead.Controls.Add(this.dvRead);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Location = new System.Drawing.Point(6, 119);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 100);
            this.grpRead.TabIndex = 3;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取/写入地址";
            // 
            // dvRead
            // 
            this.dvRead.AllowBit = true;
            this.dvRead.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.FormatEnabled = true;
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvRead.Location = new System.Drawing.Point(10, 17);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(470, 80);
            this.dvRead.TabIndex = 0;
            this.dvRead.TypeEnabled = true;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 5;
            // 
            // chkRWDiff
            // 
            this.chkRWDiff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRWDiff.AutoSize = true;
            this.chkRWDiff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRWDiff.Location = new System.Drawing.Point(23, 82);
            this.chkRWDiff.Margin = new System.Windows.Forms.Padding(23, 6, 3, 3);
            this.chkRWDiff.Name = "chkRWDiff";
            this.chkRWDiff.Size = new System.Drawing.Size(152, 21);
            this.chkRWDiff.TabIndex = 6;
            this.chkRWDiff.Text = "读取/写入使用不同地址";
            this.chkRWDiff.UseVisualStyleBackColor = true;
            // 
            // tpInput
            // 
            this.tpInput.Controls.Add(this.tlpInput);
            this.tpInput.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpInput.Location = new System.Drawing.Point(4, 26);
            this.tpInput.Name = "tpInput";
            this.tpInput.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpInput.Size = new System.Drawing.Size(495, 672);
            this.tpInput.TabIndex = 1;
            this.tpInput.Text = "数据输入";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // tlpInput
            // 
            this.tlpInput.ColumnCount = 2;
            this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInput.Controls.Add(this.grpMode, 0, 3);
            this.tlpInput.Controls.Add(this.grpLmt, 0, 2);
            this.tlpInput.Controls.Add(this.grpKeyBoard, 0, 5);
            this.tlpInput.Controls.Add(this.grpSequence, 0, 4);
            this.tlpInput.Controls.Add(this.grpBitNum, 0, 1);
            this.tlpInput.Controls.Add(this.chkPsw, 0, 0);
            this.tlpInput.Controls.Add(this.chkFillZero, 1, 0);
            this.tlpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInput.Location = new System.Drawing.Point(0, 8);
            this.tlpInput.Name = "tlpInput";
            this.tlpInput.RowCount = 6;
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 212F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInput.Size = new System.Drawing.Size(495, 664);
            this.tlpInput.TabIndex = 1;
            // 
            // grpMode
            // 
            this.grpMode.BackColor = System.Drawing.SystemColors.Window;
            this.tlpInput.SetColumnSpan(this.grpMode, 2);
            this.grpMode.Controls.Add(this.btnBitVar);
            this.grpMode.Controls.Add(this.rdoTouch);
            this.grpMode.Controls.Add(this.rdoBitVar);
            this.grpMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpMode.Location = new System.Drawing.Point(6, 315);
            this.grpMode.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(483, 44);
            this.grpMode.TabIndex = 17;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "模式";
            // 
            // btnBitVar
            // 
            this.btnBitVar.Location = new System.Drawing.Point(240, 14);
            this.btnBitVar.Name = "btnBitVar";
            this.btnBitVar.Size = new System.Drawing.Size(80, 25);
            this.btnBitVar.TabIndex = 15;
            this.btnBitVar.UseVisualStyleBackColor = true;
            this.btnBitVar.Visible = false;
            // 
            // rdoTouch
            // 
            this.rdoTouch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoTouch.AutoSize = true;
            this.rdoTouch.Checked = true;
            this.rdoTouch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoTouch.Location = new System.Drawing.Point(60, 16);
            this.rdoTouch.Name = "rdoTouch";
            this.rdoTouch.Size = new System.Drawing.Size(50, 21);
            this.rdoTouch.TabIndex = 13;
            this.rdoTouch.TabStop = true;
            this.rdoTouch.Text = "触控";
            this.rdoTouch.UseVisualStyleBackColor = true;
            // 
            // rdoBitVar
            // 
            this.rdoBitVar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoBitVar.AutoSize = true;
            this.rdoBitVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBitVar.Location = new System.Drawing.Point(173, 16);
            this.rdoBitVar.Name = "rdoBitVar";
            this.rdoBitVar.Size = new System.Drawing.Size(62, 21);
            this.rdoBitVar.TabIndex = 14;
            this.rdoBitVar.TabStop = true;
            this.rdoBitVar.Text = "位控制";
            this.rdoBitVar.UseVisualStyleBackColor = true;
            // 
            // grpLmt
            // 
            this.grpLmt.BackColor = System.Drawing.SystemColors.Window;
            this.tlpInput.SetColumnSpan(this.grpLmt, 2);
            this.grpLmt.Controls.Add(this.tlpLmt);
            this.grpLmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLmt.Location = new System.Drawing.Point(6, 103);
            this.grpLmt.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpLmt.Name = "grpLmt";
            this.grpLmt.Size = new System.Drawing.Size(483, 206);
            this.grpLmt.TabIndex = 14;
            this.grpLmt.TabStop = false;
            this.grpLmt.Text = "限制";
            // 
            // tlpLmt
            // 
            this.tlpLmt.ColumnCount = 4;
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLmt.Controls.Add(this.lblLowerInput, 2, 1);
            this.tlpLmt.Controls.Add(this.novLowerInput, 3, 1);
            this.tlpLmt.Controls.Add(this.chkUpperInput, 0, 0);
            this.tlpLmt.Controls.Add(this.chkWarnStyle, 0, 2);
            this.tlpLmt.Controls.Add(this.chkLowerInput, 2, 0);
            this.tlpLmt.Controls.Add(this.novUpperInput, 1, 1);
            this.tlpLmt.Controls.Add(this.lblUpperInput, 0, 1);
            this.tlpLmt.Controls.Add(this.lblWarnUpper, 0, 3);
            this.tlpLmt.Controls.Add(this.lblWarnLower, 0, 4);
            this.tlpLmt.Controls.Add(this.cmbColorUpper, 1, 3);
            this.tlpLmt.Controls.Add(this.cmbColorLower, 1, 4);
            this.tlpLmt.Controls.Add(this.chkFlashUpper, 2, 3);
            this.tlpLmt.Controls.Add(this.chkFlashLower, 2, 4);
            this.tlpLmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLmt.Location = new System.Drawing.Point(3, 17);
            this.tlpLmt.Name = "tlpLmt";
            this.tlpLmt.RowCount = 5;
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLmt.Size = new System.Drawing.Size(477, 186);
            this.tlpLmt.TabIndex = 0;
            // 
            // lblLowerInput
            // 
            this.lblLowerInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerInput.AutoSize = true;
            this.lblLowerInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerInput.Location = new System.Drawing.Point(269, 38);
            this.lblLowerInput.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerInput.Name = "lblLowerInput";
            this.lblLowerInput.Size = new System.Drawing.Size(32, 17);
            this.lblLowerInput.TabIndex = 20;
            this.lblLowerInput.Text = "下限";
            // 
            // novLowerInput
            // 
            this.novLowerInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.novLowerInput.Location = new System.Drawing.Point(307, 33);
            this.novLowerInput.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.novLowerInput.Name = "novLowerInput";
            this.novLowerInput.NumVal = 0D;
            this.novLowerInput.Size = new System.Drawing.Size(150, 60);
            this.novLowerInput.TabIndex = 18;
            // 
            // chkUpperInput
            // 
            this.chkUpperInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUpperInput.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkUpperInput, 2);
            this.chkUpperInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUpperInput.Location = new System.Drawing.Point(14, 6);
            this.chkUpperInput.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.chkUpperInput.Name = "chkUpperInput";
            this.chkUpperInput.Size = new System.Drawing.Size(99, 21);
            this.chkUpperInput.TabIndex = 6;
            this.chkUpperInput.Text = "启用输入上限";
            this.chkUpperInput.UseVisualStyleBackColor = true;
            // 
            // chkWarnStyle
            // 
            this.chkWarnStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWarnStyle.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkWarnStyle, 2);
            this.chkWarnStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkWarnStyle.Location = new System.Drawing.Point(14, 102);
            this.chkWarnStyle.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.chkWarnStyle.Name = "chkWarnStyle";
            this.chkWarnStyle.Size = new System.Drawing.Size(99, 21);
            this.chkWarnStyle.TabIndex = 16;
            this.chkWarnStyle.Text = "启用警示色彩";
            this.chkWarnStyle.UseVisualStyleBackColor = true;
            // 
            // chkLowerInput
            // 
            this.chkLowerInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLowerInput.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkLowerInput, 2);
            this.chkLowerInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkLowerInput.Location = new System.Drawing.Point(252, 6);
            this.chkLowerInput.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.chkLowerInput.Name = "chkLowerInput";
            this.chkLowerInput.Size = new System.Drawing.Size(99, 21);
            this.chkLowerInput.TabIndex = 11;
            this.chkLowerInput.Text = "启用输入下限";
            this.chkLowerInput.UseVisualStyleBackColor = true;
            // 
            // novUpperInput
            // 
            this.novUpperInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.novUpperInput.Location = new System.Drawing.Point(68, 33);
            this.novUpperInput.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.novUpperInput.Name = "novUpperInput";
            this.novUpperInput.NumVal = 0D;
            this.novUpperInput.Size = new System.Drawing.Size(150, 60);
            this.novUpperInput.TabIndex = 17;
            // 
            // lblUpperInput
            // 
            this.lblUpperInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperInput.AutoSize = true;
            this.lblUpperInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperInput.Location = new System.Drawing.Point(30, 38);
            this.lblUpperInput.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperInput.Name = "lblUpperInput";
            this.lblUpperInput.Size = new System.Drawing.Size(32, 17);
            this.lblUpperInput.TabIndex = 19;
            this.lblUpperInput.Text = "上限";
            // 
            // lblWarnUpper
            // 
            this.lblWarnUpper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarnUpper.AutoSize = true;
            this.lblWarnUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarnUpper.Location = new System.Drawing.Point(30, 132);
            this.lblWarnUpper.Name = "lblWarnUpper";
            this.lblWarnUpper.Size = new System.Drawing.Size(32, 17);
            this.lblWarnUpper.TabIndex = 23;
            this.lblWarnUpper.Text = "上限";
            // 
            // lblWarnLower
            // 
            this.lblWarnLower.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarnLower.AutoSize = true;
            this.lblWarnLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarnLower.Location = new System.Drawing.Point(30, 162);
            this.lblWarnLower.Name = "lblWarnLower";
            this.lblWarnLower.Size = new System.Drawing.Size(32, 17);
            this.lblWarnLower.TabIndex = 24;
            this.lblWarnLower.Text = "下限";
            // 
            // cmbColorUpper
            // 
            this.cmbColorUpper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColorUpper.BackColor = System.Drawing.Color.Red;
            this.cmbColorUpper.Color = System.Drawing.Color.Red;
            this.cmbColorUpper.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorUpper.DropDownHeight = 1;
            this.cmbColorUpper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorUpper.DropDownWidth = 1;
            this.cmbColorUpper.FormattingEnabled = true;
            this.cmbColorUpper.IntegralHeight = false;
            this.cmbColorUpper.ItemHeight = 16;
            this.cmbColorUpper.Location = new System.Drawing.Point(71, 130);
            this.cmbColorUpper.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cmbColorUpper.Name = "cmbColorUpper";
            this.cmbColorUpper.Size = new System.Drawing.Size(145, 22);
            this.cmbColorUpper.TabIndex = 25;
            // 
            // cmbColorLower
            // 
            this.cmbColorLower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColorLower.BackColor = System.Drawing.Color.Yellow;
            this.cmbColorLower.Color = System.Drawing.Color.Yellow;
            this.cmbColorLower.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorLower.DropDownHeight = 1;
            this.cmbColorLower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorLower.DropDownWidth = 1;
            this.cmbColorLower.FormattingEnabled = true;
            this.cmbColorLower.IntegralHeight = false;
            this.cmbColorLower.ItemHeight = 16;
            this.cmbColorLower.Location = new System.Drawing.Point(71, 160);
            this.cmbColorLower.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cmbColorLower.Name = "cmbColorLower";
            this.cmbColorLower.Size = new System.Drawing.Size(145, 22);
            this.cmbColorLower.TabIndex = 26;
            // 
            // chkFlashUpper
            // 
            this.chkFlashUpper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFlashUpper.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkFlashUpper, 2);
            this.chkFlashUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFlashUpper.Location = new System.Drawing.Point(252, 131);
            this.chkFlashUpper.Margin = new System.Windows.Forms.Padding(14, 4, 3, 3);
            this.chkFlashUpper.Name = "chkFlashUpper";
            this.chkFlashUpper.Size = new System.Drawing.Size(51, 21);
            this.chkFlashUpper.TabIndex = 22;
            this.chkFlashUpper.Text = "闪烁";
            this.chkFlashUpper.UseVisualStyleBackColor = true;
            // 
            // chkFlashLower
            // 
            this.chkFlashLower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFlashLower.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkFlashLower, 2);
            this.chkFlashLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFlashLower.Location = new System.Drawing.Point(252, 161);
            this.chkFlashLower.Margin = new System.Windows.Forms.Padding(14, 4, 3, 3);
            this.chkFlashLower.Name = "chkFlashLower";
            this.chkFlashLower.Size = new System.Drawing.Size(51, 21);
            this.chkFlashLower.TabIndex = 21;
            this.chkFlashLower.Text = "闪烁";
            this.chkFlashLower.UseVisualStyleBackColor = true;
            // 
            // grpKeyBoard
            // 
            this.grpKeyBoard.BackColor = System.Drawing.SystemColors.Window;
            this.tlpInput.SetColumnSpan(this.grpKeyBoard, 2);
            this.grpKeyBoard.Controls.Add(this.keypadPanel);
            this.grpKeyBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpKeyBoard.Location = new System.Drawing.Point(6, 491);
            this.grpKeyBoard.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpKeyBoard.Name = "grpKeyBoard";
            this.grpKeyBoard.Size = new System.Drawing.Size(483, 140);
            this.grpKeyBoard.TabIndex = 13;
            this.grpKeyBoard.TabStop = false;
            this.grpKeyBoard.Text = "键盘设置";
            // 
            // keypadPanel
            // 
            this.keypadPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keypadPanel.Location = new System.Drawing.Point(3, 17);
            this.keypadPanel.Name = "keypadPanel";
            this.keypadPanel.Size = new System.Drawing.Size(477, 120);
            this.keypadPanel.TabIndex = 0;
            this.keypadPanel.UpperAndLowerLimitDisplayed = true;
            // 
            // grpSequence
            // 
            this.grpSequence.BackColor = System.Drawing.SystemColors.Window;
            this.tlpInput.SetColumnSpan(this.grpSequence, 2);
            this.grpSequence.Controls.Add(this.sequencePanel);
            this.grpSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSequence.Location = new System.Drawing.Point(6, 365);
            this.grpSequence.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpSequence.Name = "grpSequence";
            this.grpSequence.Size = new System.Drawing.Size(483, 120);
            this.grpSequence.TabIndex = 12;
            this.grpSequence.TabStop = false;
            this.grpSequence.Text = "输入次序";
            // 
            // sequencePanel
            // 
            this.sequencePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequencePanel.Location = new System.Drawing.Point(3, 17);
            this.sequencePanel.Name = "sequencePanel";
            this.sequencePanel.Size = new System.Drawing.Size(477, 100);
            this.sequencePanel.TabIndex = 0;
            // 
            // grpBitNum
            // 
            this.grpBitNum.BackColor = System.Drawing.Color.White;
            this.tlpInput.SetColumnSpan(this.grpBitNum, 2);
            this.grpBitNum.Controls.Add(this.tlpNumBit);
            this.grpBitNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBitNum.Location = new System.Drawing.Point(6, 43);
            this.grpBitNum.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBitNum.Name = "grpBitNum";
            this.grpBitNum.Size = new System.Drawing.Size(483, 54);
            this.grpBitNum.TabIndex = 5;
            this.grpBitNum.TabStop = false;
            this.grpBitNum.Text = "数字位数";
            // 
            // tlpNumBit
            // 
            this.tlpNumBit.ColumnCount = 4;
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNumBit.Controls.Add(this.lblInteger, 0, 0);
            this.tlpNumBit.Controls.Add(this.lblDecimal, 2, 0);
            this.tlpNumBit.Controls.Add(this.nudInteger, 1, 0);
            this.tlpNumBit.Controls.Add(this.nudDecimal, 3, 0);
            this.tlpNumBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNumBit.Location = new System.Drawing.Point(3, 17);
            this.tlpNumBit.Name = "tlpNumBit";
            this.tlpNumBit.RowCount = 1;
            this.tlpNumBit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNumBit.Size = new System.Drawing.Size(477, 34);
            this.tlpNumBit.TabIndex = 1;
            // 
            // lblInteger
            // 
            this.lblInteger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInteger.AutoSize = true;
            this.lblInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInteger.Location = new System.Drawing.Point(57, 6);
            this.lblInteger.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(56, 17);
            this.lblInteger.TabIndex = 0;
            this.lblInteger.Text = "整数位数";
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDecimal.Location = new System.Drawing.Point(245, 6);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 1;
            this.lblDecimal.Text = "小数位数";
            // 
            // nudInteger
            // 
            this.nudInteger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudInteger.Location = new System.Drawing.Point(119, 3);
            this.nudInteger.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.nudInteger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInteger.Name = "nudInteger";
            this.nudInteger.Size = new System.Drawing.Size(92, 23);
            this.nudInteger.TabIndex = 2;
            this.nudInteger.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // nudDecimal
            // 
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudDecimal.Location = new System.Drawing.Point(307, 3);
            this.nudDecimal.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(90, 23);
            this.nudDecimal.TabIndex = 3;
            // 
            // chkPsw
            // 
            this.chkPsw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPsw.AutoSize = true;
            this.chkPsw.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPsw.Location = new System.Drawing.Point(23, 9);
            this.chkPsw.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.chkPsw.Name = "chkPsw";
            this.chkPsw.Size = new System.Drawing.Size(75, 21);
            this.chkPsw.TabIndex = 4;
            this.chkPsw.Text = "显示加密";
            this.chkPsw.UseVisualStyleBackColor = true;
            // 
            // chkFillZero
            // 
            this.chkFillZero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFillZero.AutoSize = true;
            this.chkFillZero.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFillZero.Location = new System.Drawing.Point(128, 9);
            this.chkFillZero.Name = "chkFillZero";
            this.chkFillZero.Size = new System.Drawing.Size(58, 21);
            this.chkFillZero.TabIndex = 1;
            this.chkFillZero.Text = "前导0";
            this.chkFillZero.UseVisualStyleBackColor = true;
            // 
            // tpTransfer
            // 
            this.tpTransfer.Controls.Add(this.tlpTransfer);
            this.tpTransfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpTransfer.Location = new System.Drawing.Point(4, 26);
            this.tpTransfer.Name = "tpTransfer";
            this.tpTransfer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpTransfer.Size = new System.Drawing.Size(495, 672);
            this.tpTransfer.TabIndex = 2;
            this.tpTransfer.Text = "比例转换";
            this.tpTransfer.UseVisualStyleBackColor = true;
            // 
            // tlpTransfer
            // 
            this.tlpTransfer.ColumnCount = 1;
            this.tlpTransfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransfer.Controls.Add(this.grpConvertInput, 0, 0);
            this.tlpTransfer.Controls.Add(this.grpReviewDisplay, 0, 3);
            this.tlpTransfer.Controls.Add(this.grpConvertDisplay, 0, 2);
            this.tlpTransfer.Controls.Add(this.grpReviewInput, 0, 1);
            this.tlpTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTransfer.Location = new System.Drawing.Point(0, 8);
            this.tlpTransfer.Name = "tlpTransfer";
            this.tlpTransfer.RowCount = 4;
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransfer.Size = new System.Drawing.Size(495, 664);
            this.tlpTransfer.TabIndex = 1;
            // 
            // grpConvertInput
            // 
            this.grpConvertInput.BackColor = System.Drawing.SystemColors.Window;
            this.grpConvertInput.Controls.Add(this.chkConvertInput);
            this.grpConvertInput.Controls.Add(this.tlpConvertInput);
            this.grpConvertInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConvertInput.Location = new System.Drawing.Point(6, 3);
            this.grpConvertInput.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpConvertInput.Name = "grpConvertInput";
            this.grpConvertInput.Size = new System.Drawing.Size(483, 174);
            this.grpConvertInput.TabIndex = 9;
            this.grpConvertInput.TabStop = false;
            // 
            // chkConvertInput
            // 
            this.chkConvertInput.AutoSize = true;
            this.chkConvertInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkConvertInput.Location = new System.Drawing.Point(18, 0);
            this.chkConvertInput.Name = "chkConvertInput";
            this.chkConvertInput.Size = new System.Drawing.Size(99, 21);
            this.chkConvertInput.TabIndex = 1;
            this.chkConvertInput.Text = "输入比例转换";
            this.chkConvertInput.UseVisualStyleBackColor = false;
            // 
            // tlpConvertInput
            // 
            this.tlpConvertInput.ColumnCount = 4;
            this.tlpConvertInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpConvertInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConvertInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpConvertInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConvertInput.Controls.Add(this.novUpperSrcInput, 1, 1);
            this.tlpConvertInput.Controls.Add(this.novLowerSrcInput, 1, 2);
            this.tlpConvertInput.Controls.Add(this.novUpperResInput, 3, 1);
            this.tlpConvertInput.Controls.Add(this.novLowerResInput, 3, 2);
            this.tlpConvertInput.Controls.Add(this.lblSourceInput, 0, 0);
            this.tlpConvertInput.Controls.Add(this.lblResultInput, 2, 0);
            this.tlpConvertInput.Controls.Add(this.lblUpperSrcInput, 0, 1);
            this.tlpConvertInput.Controls.Add(this.lblLowerSrcInput, 0, 2);
            this.tlpConvertInput.Controls.Add(this.lblUpperResInput, 2, 1);
            this.tlpConvertInput.Controls.Add(this.lblLowerResInput, 2, 2);
            this.tlpConvertInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpConvertInput.Location = new System.Drawing.Point(3, 17);
            this.tlpConvertInput.Name = "tlpConvertInput";
            this.tlpConvertInput.RowCount = 3;
            this.tlpConvertInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpConvertInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpConvertInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConvertInput.Size = new System.Drawing.Size(477, 154);
            this.tlpConvertInput.TabIndex = 0;
            // 
            // novUpperSrcInput
            // 
            this.novUpperSrcInput.Location = new System.Drawing.Point(68, 33);
            this.novUpperSrcInput.Name = "novUpperSrcInput";
            this.novUpperSrcInput.NumVal = 0D;
            this.novUpperSrcInput.Size = new System.Drawing.Size(150, 56);
            this.novUpperSrcInput.TabIndex = 0;
            // 
            // novLowerSrcInput
            // 
            this.novLowerSrcInput.Location = new System.Drawing.Point(68, 95);
            this.novLowerSrcInput.Name = "novLowerSrcInput";
            this.novLowerSrcInput.NumVal = 0D;
            this.novLowerSrcInput.Size = new System.Drawing.Size(150, 56);
            this.novLowerSrcInput.TabIndex = 1;
            // 
            // novUpperResInput
            // 
            this.novUpperResInput.Location = new System.Drawing.Point(306, 33);
            this.novUpperResInput.Name = "novUpperResInput";
            this.novUpperResInput.NumVal = 0D;
            this.novUpperResInput.Size = new System.Drawing.Size(150, 56);
            this.novUpperResInput.TabIndex = 2;
            // 
            // novLowerResInput
            // 
            this.novLowerResInput.Location = new System.Drawing.Point(306, 95);
            this.novLowerResInput.Name = "novLowerResInput";
            this.novLowerResInput.NumVal = 0D;
            this.novLowerResInput.Size = new System.Drawing.Size(150, 56);
            this.novLowerResInput.TabIndex = 3;
            // 
            // lblSourceInput
            // 
            this.lblSourceInput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSourceInput.AutoSize = true;
            this.lblSourceInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceInput.Location = new System.Drawing.Point(18, 6);
            this.lblSourceInput.Name = "lblSourceInput";
            this.lblSourceInput.Size = new System.Drawing.Size(44, 17);
            this.lblSourceInput.TabIndex = 4;
            this.lblSourceInput.Text = "数据源";
            // 
            // lblResultInput
            // 
            this.lblResultInput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblResultInput.AutoSize = true;
            this.lblResultInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResultInput.Location = new System.Drawing.Point(256, 6);
            this.lblResultInput.Name = "lblResultInput";
            this.lblResultInput.Size = new System.Drawing.Size(44, 17);
            this.lblResultInput.TabIndex = 5;
            this.lblResultInput.Text = "转换值";
            // 
            // lblUpperSrcInput
            // 
            this.lblUpperSrcInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperSrcInput.AutoSize = true;
            this.lblUpperSrcInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperSrcInput.Location = new System.Drawing.Point(30, 38);
            this.lblUpperSrcInput.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperSrcInput.Name = "lblUpperSrcInput";
            this.lblUpperSrcInput.Size = new System.Drawing.Size(32, 17);
            this.lblUpperSrcInput.TabIndex = 6;
            this.lblUpperSrcInput.Text = "上限";
            // 
            // lblLowerSrcInput
            // 
            this.lblLowerSrcInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerSrcInput.AutoSize = true;
            this.lblLowerSrcInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerSrcInput.Location = new System.Drawing.Point(30, 100);
            this.lblLowerSrcInput.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerSrcInput.Name = "lblLowerSrcInput";
            this.lblLowerSrcInput.Size = new System.Drawing.Size(32, 17);
            this.lblLowerSrcInput.TabIndex = 7;
            this.lblLowerSrcInput.Text = "下限";
            // 
            // lblUpperResInput
            // 
            this.lblUpperResInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperResInput.AutoSize = true;
            this.lblUpperResInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperResInput.Location = new System.Drawing.Point(268, 38);
            this.lblUpperResInput.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperResInput.Name = "lblUpperResInput";
            this.lblUpperResInput.Size = new System.Drawing.Size(32, 17);
            this.lblUpperResInput.TabIndex = 8;
            this.lblUpperResInput.Text = "上限";
            // 
            // lblLowerResInput
            // 
            this.lblLowerResInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerResInput.AutoSize = true;
            this.lblLowerResInput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerResInput.Location = new System.Drawing.Point(268, 100);
            this.lblLowerResInput.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerResInput.Name = "lblLowerResInput";
            this.lblLowerResInput.Size = new System.Drawing.Size(32, 17);
            this.lblLowerResInput.TabIndex = 9;
            this.lblLowerResInput.Text = "下限";
            // 
            // grpReviewDisplay
            // 
            this.grpReviewDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.grpReviewDisplay.Controls.Add(this.displayReview);
            this.grpReviewDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpReviewDisplay.Location = new System.Drawing.Point(6, 499);
            this.grpReviewDisplay.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpReviewDisplay.Name = "grpReviewDisplay";
            this.grpReviewDisplay.Size = new System.Drawing.Size(483, 130);
            this.grpReviewDisplay.TabIndex = 8;
            this.grpReviewDisplay.TabStop = false;
            this.grpReviewDisplay.Text = "预览";
            // 
            // displayReview
            // 
            this.displayReview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayReview.Location = new System.Drawing.Point(3, 17);
            this.displayReview.Name = "displayReview";
            this.displayReview.Size = new System.Drawing.Size(477, 110);
            this.displayReview.TabIndex = 0;
            this.displayReview.Type = Hmi.UI.DigitalConversionPanel.ConvertType.Display;
            // 
            // grpConvertDisplay
            // 
            this.grpConvertDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.grpConvertDisplay.Controls.Add(this.chkConvertDisplay);
            this.grpConvertDisplay.Controls.Add(this.tlpConvertDisplay);
            this.grpConvertDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConvertDisplay.Location = new System.Drawing.Point(6, 319);
            this.grpConvertDisplay.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpConvertDisplay.Name = "grpConvertDisplay";
            this.grpConvertDisplay.Size = new System.Drawing.Size(483, 174);
            this.grpConvertDisplay.TabIndex = 6;
            this.grpConvertDisplay.TabStop = false;
            // 
            // chkConvertDisplay
            // 
            this.chkConvertDisplay.AutoSize = true;
            this.chkConvertDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkConvertDisplay.Location = new System.Drawing.Point(18, 0);
            this.chkConvertDisplay.Name = "chkConvertDisplay";
            this.chkConvertDisplay.Size = new System.Drawing.Size(99, 21);
            this.chkConvertDisplay.TabIndex = 1;
            this.chkConvertDisplay.Text = "显示比例转换";
            this.chkConvertDisplay.UseVisualStyleBackColor = false;
            // 
            // tlpConvertDisplay
            // 
            this.tlpConvertDisplay.ColumnCount = 4;
            this.tlpConvertDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpConvertDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConvertDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpConvertDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConvertDisplay.Controls.Add(this.novUpperSrcDisplay, 1, 1);
            this.tlpConvertDisplay.Controls.Add(this.novLowerSrcDisplay, 1, 2);
            this.tlpConvertDisplay.Controls.Add(this.novUpperResDisplay, 3, 1);
            this.tlpConvertDisplay.Controls.Add(this.novLowerResDisplay, 3, 2);
            this.tlpConvertDisplay.Controls.Add(this.lblSourceDisplay, 0, 0);
            this.tlpConvertDisplay.Controls.Add(this.lblResultDisplay, 2, 0);
            this.tlpConvertDisplay.Controls.Add(this.lblUpperSrcDisplay, 0, 1);
            this.tlpConvertDisplay.Controls.Add(this.lblLowerSrcDisplay, 0, 2);
            this.tlpConvertDisplay.Controls.Add(this.lblUpperResDisplay, 2, 1);
            this.tlpConvertDisplay.Controls.Add(this.lblLowerResDisplay, 2, 2);
            this.tlpConvertDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpConvertDisplay.Location = new System.Drawing.Point(3, 17);
            this.tlpConvertDisplay.Name = "tlpConvertDisplay";
            this.tlpConvertDisplay.RowCount = 3;
            this.tlpConvertDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpConvertDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpConvertDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConvertDisplay.Size = new System.Drawing.Size(477, 154);
            this.tlpConvertDisplay.TabIndex = 0;
            // 
            // novUpperSrcDisplay
            // 
            this.novUpperSrcDisplay.Location = new System.Drawing.Point(68, 33);
            this.novUpperSrcDisplay.Name = "novUpperSrcDisplay";
            this.novUpperSrcDisplay.NumVal = 0D;
            this.novUpperSrcDisplay.Size = new System.Drawing.Size(150, 56);
            this.novUpperSrcDisplay.TabIndex = 0;
            // 
            // novLowerSrcDisplay
            // 
            this.novLowerSrcDisplay.Location = new System.Drawing.Point(68, 95);
            this.novLowerSrcDisplay.Name = "novLowerSrcDisplay";
            this.novLowerSrcDisplay.NumVal = 0D;
            this.novLowerSrcDisplay.Size = new System.Drawing.Size(150, 56);
            this.novLowerSrcDisplay.TabIndex = 1;
            // 
            // novUpperResDisplay
            // 
            this.novUpperResDisplay.Location = new System.Drawing.Point(306, 33);
            this.novUpperResDisplay.Name = "novUpperResDisplay";
            this.novUpperResDisplay.NumVal = 0D;
            this.novUpperResDisplay.Size = new System.Drawing.Size(150, 56);
            this.novUpperResDisplay.TabIndex = 2;
            // 
            // novLowerResDisplay
            // 
            this.novLowerResDisplay.Location = new System.Drawing.Point(306, 95);
            this.novLowerResDisplay.Name = "novLowerResDisplay";
            this.novLowerResDisplay.NumVal = 0D;
            this.novLowerResDisplay.Size = new System.Drawing.Size(150, 56);
            this.novLowerResDisplay.TabIndex = 3;
            // 
            // lblSourceDisplay
            // 
            this.lblSourceDisplay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSourceDisplay.AutoSize = true;
            this.lblSourceDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceDisplay.Location = new System.Drawing.Point(18, 6);
            this.lblSourceDisplay.Name = "lblSourceDisplay";
            this.lblSourceDisplay.Size = new System.Drawing.Size(44, 17);
            this.lblSourceDisplay.TabIndex = 4;
            this.lblSourceDisplay.Text = "数据源";
            // 
            // lblResultDisplay
            // 
            this.lblResultDisplay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblResultDisplay.AutoSize = true;
            this.lblResultDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResultDisplay.Location = new System.Drawing.Point(256, 6);
            this.lblResultDisplay.Name = "lblResultDisplay";
            this.lblResultDisplay.Size = new System.Drawing.Size(44, 17);
            this.lblResultDisplay.TabIndex = 5;
            this.lblResultDisplay.Text = "转换值";
            // 
            // lblUpperSrcDisplay
            // 
            this.lblUpperSrcDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperSrcDisplay.AutoSize = true;
            this.lblUpperSrcDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperSrcDisplay.Location = new System.Drawing.Point(30, 38);
            this.lblUpperSrcDisplay.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperSrcDisplay.Name = "lblUpperSrcDisplay";
            this.lblUpperSrcDisplay.Size = new System.Drawing.Size(32, 17);
            this.lblUpperSrcDisplay.TabIndex = 6;
            this.lblUpperSrcDisplay.Text = "上限";
            // 
            // lblLowerSrcDisplay
            // 
            this.lblLowerSrcDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerSrcDisplay.AutoSize = true;
            this.lblLowerSrcDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerSrcDisplay.Location = new System.Drawing.Point(30, 100);
            this.lblLowerSrcDisplay.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerSrcDisplay.Name = "lblLowerSrcDisplay";
            this.lblLowerSrcDisplay.Size = new System.Drawing.Size(32, 17);
            this.lblLowerSrcDisplay.TabIndex = 7;
            this.lblLowerSrcDisplay.Text = "下限";
            // 
            // lblUpperResDisplay
            // 
            this.lblUpperResDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperResDisplay.AutoSize = true;
            this.lblUpperResDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperResDisplay.Location = new System.Drawing.Point(268, 38);
            this.lblUpperResDisplay.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperResDisplay.Name = "lblUpperResDisplay";
            this.lblUpperResDisplay.Size = new System.Drawing.Size(32, 17);
            this.lblUpperResDisplay.TabIndex = 8;
            this.lblUpperResDisplay.Text = "上限";
            // 
            // lblLowerResDisplay
            // 
            this.lblLowerResDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerResDisplay.AutoSize = true;
            this.lblLowerResDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerResDisplay.Location = new System.Drawing.Point(268, 100);
            this.lblLowerResDisplay.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerResDisplay.Name = "lblLowerResDisplay";
            this.lblLowerResDisplay.Size = new System.Drawing.Size(32, 17);
            this.lblLowerResDisplay.TabIndex = 9;
            this.lblLowerResDisplay.Text = "下限";
            // 
            // grpReviewInput
            // 
            this.grpReviewInput.BackColor = System.Drawing.SystemColors.Window;
            this.grpReviewInput.Controls.Add(this.inputReview);
            this.grpReviewInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReviewInput.Location = new System.Drawing.Point(6, 183);
            this.grpReviewInput.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpReviewInput.Name = "grpReviewInput";
            this.grpReviewInput.Size = new System.Drawing.Size(483, 130);
            this.grpReviewInput.TabIndex = 7;
            this.grpReviewInput.TabStop = false;
            this.grpReviewInput.Text = "预览";
            // 
            // inputReview
            // 
            this.inputReview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputReview.Location = new System.Drawing.Point(3, 17);
            this.inputReview.Name = "inputReview";
            this.inputReview.Size = new System.Drawing.Size(477, 110);
            this.inputReview.TabIndex = 0;
            this.inputReview.Type = Hmi.UI.DigitalConversionPanel.ConvertType.Input;
            // 
            // tpNotice
            // 
            this.tpNotice.Controls.Add(this.tlpNotice);
            this.tpNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpNotice.Location = new System.Drawing.Point(4, 26);
            this.tpNotice.Name = "tpNotice";
            this.tpNotice.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpNotice.Size = new System.Drawing.Size(495, 672);
            this.tpNotice.TabIndex = 6;
            this.tpNotice.Text = "通知";
            this.tpNotice.UseVisualStyleBackColor = true;
            // 
            // tlpNotice
            // 
            this.tlpNotice.ColumnCount = 1;
            this.tlpNotice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNotice.Controls.Add(this.tabNotice, 0, 0);
            this.tlpNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNotice.Location = new System.Drawing.Point(0, 8);
            this.tlpNotice.Name = "tlpNotice";
            this.tlpNotice.RowCount = 2;
            this.tlpNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 314F));
            this.tlpNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNotice.Size = new System.Drawing.Size(495, 664);
            this.tlpNotice.TabIndex = 2;
            // 
            // tabNotice
            // 
            this.tabNotice.Controls.Add(this.tpBefore);
            this.tabNotice.Controls.Add(this.tpAfter);
            this.tabNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNotice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabNotice.ItemSize = new System.Drawing.Size(80, 20);
            this.tabNotice.Location = new System.Drawing.Point(6, 3);
            this.tabNotice.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.tabNotice.Name = "tabNotice";
            this.tabNotice.SelectedIndex = 0;
            this.tabNotice.Size = new System.Drawing.Size(483, 308);
            this.tabNotice.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabNotice.TabIndex = 0;
            // 
            // tpBefore
            // 
            this.tpBefore.Controls.Add(this.noticeBefore);
            this.tpBefore.Location = new System.Drawing.Point(4, 24);
            this.tpBefore.Name = "tpBefore";
            this.tpBefore.Size = new System.Drawing.Size(475, 280);
            this.tpBefore.TabIndex = 0;
            this.tpBefore.Text = "写入前";
            this.tpBefore.UseVisualStyleBackColor = true;
            // 
            // noticeBefore
            // 
            this.noticeBefore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noticeBefore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticeBefore.Location = new System.Drawing.Point(0, 0);
            this.noticeBefore.Name = "noticeBefore";
            this.noticeBefore.Padding = new System.Windows.Forms.Padding(3);
            this.noticeBefore.Size = new System.Drawing.Size(475, 280);
            this.noticeBefore.TabIndex = 0;
            // 
            // tpAfter
            // 
            this.tpAfter.Controls.Add(this.noticeAfter);
            this.tpAfter.Location = new System.Drawing.Point(4, 24);
            this.tpAfter.Name = "tpAfter";
            this.tpAfter.Size = new System.Drawing.Size(475, 280);
            this.tpAfter.TabIndex = 1;
            this.tpAfter.Text = "写入后";
            this.tpAfter.UseVisualStyleBackColor = true;
            // 
            // noticeAfter
            // 
            this.noticeAfter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noticeAfter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticeAfter.Location = new System.Drawing.Point(0, 0);
            this.noticeAfter.Name = "noticeAfter";
            this.noticeAfter.Padding = new System.Windows.Forms.Padding(3);
            this.noticeAfter.Size = new System.Drawing.Size(475, 280);
            this.noticeAfter.TabIndex = 1;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpBack);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 672);
            this.tpAppear.TabIndex = 3;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpBack
            // 
            this.tlpBack.ColumnCount = 1;
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.Controls.Add(this.grpFont, 0, 1);
            this.tlpBack.Controls.Add(this.imgPanel, 0, 0);
            this.tlpBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBack.Location = new System.Drawing.Point(0, 8);
            this.tlpBack.Name = "tlpBack";
            this.tlpBack.RowCount = 2;
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.Size = new System.Drawing.Size(495, 664);
            this.tlpBack.TabIndex = 2;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 341);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(27, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 126);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = true;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.Location = new System.Drawing.Point(27, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(453, 106);
            this.stringPanel.TabIndex = 0;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 3;
            this.imgPanel.WinNo = 0;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 672);
            this.tpSecurity.TabIndex = 5;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = true;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 664);
            this.securityPanel.TabIndex = 1;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.posPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 672);
            this.tpPosition.TabIndex = 4;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // posPanel
            // 
            this.posPanel.CanScale = true;
            this.posPanel.CanScaleH = true;
            this.posPanel.CanScaleW = true;
            this.posPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posPanel.Location = new System.Drawing.Point(0, 0);
            this.posPanel.MinHeight = 1;
            this.posPanel.MinWidth = 1;
            this.posPanel.Name = "posPanel";
            this.posPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.posPanel.Size = new System.Drawing.Size(495, 672);
            this.posPanel.TabIndex = 0;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabDigitInput, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 713);
            this.tlpBase.TabIndex = 5;
            // 
            // DigitalInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "DigitalInputForm";
            this.Text = "数值输入属性";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabDigitInput.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            this.grpWrite.ResumeLayout(false);
            this.grpRead.ResumeLayout(false);
            this.tpInput.ResumeLayout(false);
            this.tlpInput.ResumeLayout(false);
            this.tlpInput.PerformLayout();
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.grpLmt.ResumeLayout(false);
            this.tlpLmt.ResumeLayout(false);
            this.tlpLmt.PerformLayout();
            this.grpKeyBoard.ResumeLayout(false);
            this.grpSequence.ResumeLayout(false);
            this.grpBitNum.ResumeLayout(false);
            this.tlpNumBit.ResumeLayout(false);
            this.tlpNumBit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.tpTransfer.ResumeLayout(false);
            this.tlpTransfer.ResumeLayout(false);
            this.grpConvertInput.ResumeLayout(false);
            this.grpConvertInput.PerformLayout();
            this.tlpConvertInput.ResumeLayout(false);
            this.tlpConvertInput.PerformLayout();
            this.grpReviewDisplay.ResumeLayout(false);
            this.grpConvertDisplay.ResumeLayout(false);
            this.grpConvertDisplay.PerformLayout();
            this.tlpConvertDisplay.ResumeLayout(false);
            this.tlpConvertDisplay.PerformLayout();
            this.grpReviewInput.ResumeLayout(false);
            this.tpNotice.ResumeLayout(false);
            this.tlpNotice.ResumeLayout(false);
            this.tabNotice.ResumeLayout(false);
            this.tpBefore.ResumeLayout(false);
            this.tpAfter.ResumeLayout(false);
            this.tpAppear.ResumeLayout(false);
            this.tlpBack.ResumeLayout(false);
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabDigitInput;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TabPage tpInput;
        private System.Windows.Forms.TabPage tpTransfer;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.GroupBox grpWrite;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.TableLayoutPanel tlpBack;
        private System.Windows.Forms.GroupBox grpFont;
        private Hmi.UI.StringStylePanel stringPanel;
        private Hmi.UI.GeneralAddrPanel dvWrite;
        private Hmi.UI.GeneralAddrPanel dvRead;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.CheckBox chkRWDiff;
        private System.Windows.Forms.TableLayoutPanel tlpInput;
        private System.Windows.Forms.GroupBox grpBitNum;
        private System.Windows.Forms.CheckBox chkPsw;
        private System.Windows.Forms.CheckBox chkFillZero;
        private System.Windows.Forms.GroupBox grpSequence;
        private Hmi.UI.SequencePanel sequencePanel;
        private System.Windows.Forms.GroupBox grpKeyBoard;
        private Hmi.UI.KeyBoardPanel keypadPanel;
        private System.Windows.Forms.TabPage tpNotice;
        private System.Windows.Forms.TableLayoutPanel tlpNotice;
        private System.Windows.Forms.TableLayoutPanel tlpTransfer;
        private System.Windows.Forms.GroupBox grpConvertDisplay;
        private System.Windows.Forms.CheckBox chkConvertDisplay;
        private System.Windows.Forms.TableLayoutPanel tlpConvertDisplay;
        private Hmi.UI.NumOrVarPanel novUpperSrcDisplay;
        private Hmi.UI.NumOrVarPanel novLowerSrcDisplay;
        private Hmi.UI.NumOrVarPanel novUpperResDisplay;
        private Hmi.UI.NumOrVarPanel novLowerResDisplay;
        private System.Windows.Forms.Label lblSourceDisplay;
        private System.Windows.Forms.Label lblResultDisplay;
        private System.Windows.Forms.Label lblUpperSrcDisplay;
        private System.Windows.Forms.Label lblLowerSrcDisplay;
        private System.Windows.Forms.Label lblUpperResDisplay;
        private System.Windows.Forms.Label lblLowerResDisplay;
        private System.Windows.Forms.GroupBox grpReviewInput;
        private Hmi.UI.DigitalConversionPanel inputReview;
        private System.Windows.Forms.GroupBox grpReviewDisplay;
        private Hmi.UI.DigitalConversionPanel displayReview;
        private System.Windows.Forms.GroupBox grpConvertInput;
        private System.Windows.Forms.CheckBox chkConvertInput;
        private System.Windows.Forms.TableLayoutPanel tlpConvertInput;
        private Hmi.UI.NumOrVarPanel novUpperSrcInput;
        private Hmi.UI.NumOrVarPanel novLowerSrcInput;
        private Hmi.UI.NumOrVarPanel novUpperResInput;
        private Hmi.UI.NumOrVarPanel novLowerResInput;
        private System.Windows.Forms.Label lblSourceInput;
        private System.Windows.Forms.Label lblResultInput;
        private System.Windows.Forms.Label lblUpperSrcInput;
        private System.Windows.Forms.Label lblLowerSrcInput;
        private System.Windows.Forms.Label lblUpperResInput;
        private System.Windows.Forms.Label lblLowerResInput;
        private System.Windows.Forms.GroupBox grpLmt;
        private System.Windows.Forms.TableLayoutPanel tlpLmt;
        private System.Windows.Forms.Label lblLowerInput;
        private Hmi.UI.NumOrVarPanel novLowerInput;
        private System.Windows.Forms.CheckBox chkUpperInput;
        private System.Windows.Forms.CheckBox chkWarnStyle;
        private System.Windows.Forms.CheckBox chkLowerInput;
        private Hmi.UI.NumOrVarPanel novUpperInput;
        private System.Windows.Forms.Label lblUpperInput;
        private System.Windows.Forms.Label lblWarnUpper;
        private System.Windows.Forms.Label lblWarnLower;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorUpper;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorLower;
        private System.Windows.Forms.CheckBox chkFlashUpper;
        private System.Windows.Forms.CheckBox chkFlashLower;
        private System.Windows.Forms.TableLayoutPanel tlpNumBit;
        private System.Windows.Forms.Label lblInteger;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nudInteger;
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.Button btnBitVar;
        private System.Windows.Forms.RadioButton rdoTouch;
        private System.Windows.Forms.RadioButton rdoBitVar;
        private Hmi.UI.UserControls.LocationPanel posPanel;
        private Hmi.UI.UI.UserControls.ImageSetPanel imgPanel;
        private System.Windows.Forms.TabControl tabNotice;
        private System.Windows.Forms.TabPage tpBefore;
        private Hmi.UI.NoticePanel noticeBefore;
        private System.Windows.Forms.TabPage tpAfter;
        private Hmi.UI.NoticePanel noticeAfter;
        private Hmi.UI.SecurityPanel securityPanel;
    }
}
