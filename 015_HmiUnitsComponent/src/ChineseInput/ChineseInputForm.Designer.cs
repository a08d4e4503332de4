namespace Hmi.Units.Component.ChineseInput
{
    partial class ChineseInputForm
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabChinese = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.lblRule = new System.Windows.Forms.Label();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.cmbRule = new System.Windows.Forms.ComboBox();
            this.tpInput = new System.Windows.Forms.TabPage();
            this.tlpInput = new System.Windows.Forms.TableLayoutPanel();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.btnBitVar = new System.Windows.Forms.Button();
            this.rdoTouch = new System.Windows.Forms.RadioButton();
            this.rdoBitVar = new System.Windows.Forms.RadioButton();
            this.grpSequence = new System.Windows.Forms.GroupBox();
            this.sequencePanel = new Hmi.UI.SequencePanel();
            this.grpKeyBoard = new System.Windows.Forms.GroupBox();
            this.keypadPanel = new Hmi.UI.KeyBoardPanel();
            this.chkPsw = new System.Windows.Forms.CheckBox();
            this.grpBoardView = new System.Windows.Forms.GroupBox();
            this.picKeyBoard = new System.Windows.Forms.PictureBox();
            this.tpNotice = new System.Windows.Forms.TabPage();
            this.tlpNotice = new System.Windows.Forms.TableLayoutPanel();
            this.tabNotice = new System.Windows.Forms.TabControl();
            this.tpBefore = new System.Windows.Forms.TabPage();
            this.noticeBefore = new Hmi.UI.NoticePanel();
            this.tpAfter = new System.Windows.Forms.TabPage();
            this.noticeAfter = new Hmi.UI.NoticePanel();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.tlpBase.SuspendLayout();
            this.tabChinese.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tpInput.SuspendLayout();
            this.tlpInput.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.grpSequence.SuspendLayout();
            this.grpKeyBoard.SuspendLayout();
            this.grpBoardView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyBoard)).BeginInit();
            this.tpNotice.SuspendLayout();
            this.tlpNotice.SuspendLayout();
            this.tabNotice.SuspendLayout();
            this.tpBefore.SuspendLayout();
            this.tpAfter.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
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
            this.tlpBase.Controls.Add(this.tabChinese, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 713);
            this.tlpBase.TabIndex = 1;
            // 
            // tabChinese
            // 
            this.tabChinese.Controls.Add(this.tpObject);
            this.tabChinese.Controls.Add(this.tpInput);
            this.tabChinese.Controls.Add(this.tpNotice);
            this.tabChinese.Controls.Add(this.tpAppear);
            this.tabChinese.Controls.Add(this.tpSecurity);
            this.tabChinese.Controls.Add(this.tpPosition);
            this.tabChinese.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabChinese.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabChinese.ItemSize = new System.Drawing.Size(78, 22);
            this.tabChinese.Location = new System.Drawing.Point(8, 8);
            this.tabChinese.Name = "tabChinese";
            this.tabChinese.SelectedIndex = 0;
            this.tabChinese.Size = new System.Drawing.Size(503, 702);
            this.tabChinese.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabChinese.TabIndex = 2;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Size = new System.Drawing.Size(495, 672);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 3;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpRead, 0, 2);
            this.tlpObject.Controls.Add(this.lblRule, 0, 1);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.cmbRule, 1, 1);
            this.tlpObject.Controls.Add(this.chkReverse, 2, 1);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 0);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpObject.RowCount = 4;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 672);
            this.tlpObject.TabIndex = 2;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.SystemColors.Window;
            this.tlpObject.SetColumnSpan(this.grpRead, 3);
            this.grpRead.Controls.Add(this.dvRead);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRead.Location = new System.Drawing.Point(6, 117);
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
            this.dvRead.DataTypeAttributes = "Byte,Word,DWord,DDWord,String";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.FormatEnabled = true;
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.IsShowCodeSysDevice = true;
            this.dvRead.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvRead.Location = new System.Drawing.Point(10, 17);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(470, 80);
            this.dvRead.TabIndex = 0;
            this.dvRead.TypeEnabled = true;
            // 
            // lblRule
            // 
            this.lblRule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRule.AutoSize = true;
            this.lblRule.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRule.Location = new System.Drawing.Point(19, 85);
            this.lblRule.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(56, 17);
            this.lblRule.TabIndex = 7;
            this.lblRule.Text = "编码规则";
            this.lblRule.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlDescPanel
            // 
            this.tlpObject.SetColumnSpan(this.ctrlDescPanel, 3);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 11);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 8;
            // 
            // cmbRule
            // 
            this.cmbRule.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRule.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRule.FormattingEnabled = true;
            this.cmbRule.Location = new System.Drawing.Point(78, 81);
            this.cmbRule.Name = "cmbRule";
            this.cmbRule.Size = new System.Drawing.Size(129, 25);
            this.cmbRule.TabIndex = 9;
            // 
            // tpInput
            // 
            this.tpInput.Controls.Add(this.tlpInput);
            this.tpInput.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpInput.Location = new System.Drawing.Point(4, 26);
            this.tpInput.Name = "tpInput";
            this.tpInput.Size = new System.Drawing.Size(495, 672);
            this.tpInput.TabIndex = 1;
            this.tpInput.Text = "输入";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // tlpInput
            // 
            this.tlpInput.ColumnCount = 1;
            this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInput.Controls.Add(this.grpMode, 0, 1);
            this.tlpInput.Controls.Add(this.grpSequence, 0, 2);
            this.tlpInput.Controls.Add(this.grpKeyBoard, 0, 3);
            this.tlpInput.Controls.Add(this.chkPsw, 0, 0);
            this.tlpInput.Controls.Add(this.grpBoardView, 0, 4);
            this.tlpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInput.Location = new System.Drawing.Point(0, 0);
            this.tlpInput.Name = "tlpInput";
            this.tlpInput.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpInput.RowCount = 5;
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInput.Size = new System.Drawing.Size(495, 672);
            this.tlpInput.TabIndex = 1;
            // 
            // grpMode
            // 
            this.grpMode.BackColor = System.Drawing.SystemColors.Window;
            this.grpMode.Controls.Add(this.btnBitVar);
            this.grpMode.Controls.Add(this.rdoTouch);
            this.grpMode.Controls.Add(this.rdoBitVar);
            this.grpMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpMode.Location = new System.Drawing.Point(6, 41);
            this.grpMode.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(483, 44);
            this.grpMode.TabIndex = 17;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "模式";
            // 
            // btnBitVar
            // 
            this.btnBitVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBitVar.Location = new System.Drawing.Point(247, 14);
            this.btnBitVar.Name = "btnBitVar";
            this.btnBitVar.Size = new System.Drawing.Size(75, 25);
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
            // grpSequence
            // 
            this.grpSequence.BackColor = System.Drawing.SystemColors.Window;
            this.grpSequence.Controls.Add(this.sequencePanel);
            this.grpSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSequence.Location = new System.Drawing.Point(6, 91);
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
            this.sequencePanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sequencePanel.Location = new System.Drawing.Point(3, 17);
            this.sequencePanel.Name = "sequencePanel";
            this.sequencePanel.Size = new System.Drawing.Size(477, 100);
            this.sequencePanel.TabIndex = 0;
            // 
            // grpKeyBoard
            // 
            this.grpKeyBoard.BackColor = System.Drawing.SystemColors.Window;
            this.grpKeyBoard.Controls.Add(this.keypadPanel);
            this.grpKeyBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpKeyBoard.Location = new System.Drawing.Point(6, 217);
            this.grpKeyBoard.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpKeyBoard.Name = "grpKeyBoard";
            this.grpKeyBoard.Size = new System.Drawing.Size(483, 112);
            this.grpKeyBoard.TabIndex = 3;
            this.grpKeyBoard.TabStop = false;
            this.grpKeyBoard.Text = "键盘设置";
            // 
            // keypadPanel
            // 
            this.keypadPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keypadPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.keypadPanel.Location = new System.Drawing.Point(3, 17);
            this.keypadPanel.Name = "keypadPanel";
            this.keypadPanel.Size = new System.Drawing.Size(477, 92);
            this.keypadPanel.TabIndex = 0;
            this.keypadPanel.UpperAndLowerLimitDisplayed = false;
            // 
            // chkPsw
            // 
            this.chkPsw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPsw.AutoSize = true;
            this.chkPsw.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkPsw.Location = new System.Drawing.Point(13, 12);
            this.chkPsw.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.chkPsw.Name = "chkPsw";
            this.chkPsw.Size = new System.Drawing.Size(252, 21);
            this.chkPsw.TabIndex = 4;
            this.chkPsw.Text = "密码  *勾选后，寄存器内容显示为“****”";
            this.chkPsw.UseVisualStyleBackColor = true;
            // 
            // grpBoardView
            // 
            this.grpBoardView.Controls.Add(this.picKeyBoard);
            this.grpBoardView.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoardView.Location = new System.Drawing.Point(6, 335);
            this.grpBoardView.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBoardView.Name = "grpBoardView";
            this.grpBoardView.Size = new System.Drawing.Size(483, 203);
            this.grpBoardView.TabIndex = 5;
            this.grpBoardView.TabStop = false;
            this.grpBoardView.Text = "键盘预览";
            // 
            // picKeyBoard
            // 
            this.picKeyBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picKeyBoard.Location = new System.Drawing.Point(3, 17);
            this.picKeyBoard.Name = "picKeyBoard";
            this.picKeyBoard.Size = new System.Drawing.Size(477, 183);
            this.picKeyBoard.TabIndex = 0;
            this.picKeyBoard.TabStop = false;
            // 
            // tpNotice
            // 
            this.tpNotice.Controls.Add(this.tlpNotice);
            this.tpNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpNotice.Location = new System.Drawing.Point(4, 26);
            this.tpNotice.Name = "tpNotice";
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
            this.tlpNotice.Location = new System.Drawing.Point(0, 0);
            this.tlpNotice.Name = "tlpNotice";
            this.tlpNotice.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpNotice.RowCount = 2;
            this.tlpNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 354F));
            this.tlpNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNotice.Size = new System.Drawing.Size(495, 672);
            this.tlpNotice.TabIndex = 0;
            // 
            // tabNotice
            // 
            this.tabNotice.Controls.Add(this.tpBefore);
            this.tabNotice.Controls.Add(this.tpAfter);
            this.tabNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNotice.ItemSize = new System.Drawing.Size(80, 20);
            this.tabNotice.Location = new System.Drawing.Point(6, 11);
            this.tabNotice.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.tabNotice.Name = "tabNotice";
            this.tabNotice.SelectedIndex = 0;
            this.tabNotice.Size = new System.Drawing.Size(483, 348);
            this.tabNotice.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabNotice.TabIndex = 0;
            // 
            // tpBefore
            // 
            this.tpBefore.Controls.Add(this.noticeBefore);
            this.tpBefore.Location = new System.Drawing.Point(4, 24);
            this.tpBefore.Name = "tpBefore";
            this.tpBefore.Size = new System.Drawing.Size(475, 320);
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
            this.noticeBefore.Size = new System.Drawing.Size(475, 320);
            this.noticeBefore.TabIndex = 0;
            // 
            // tpAfter
            // 
            this.tpAfter.Controls.Add(this.noticeAfter);
            this.tpAfter.Location = new System.Drawing.Point(4, 24);
            this.tpAfter.Name = "tpAfter";
            this.tpAfter.Size = new System.Drawing.Size(475, 320);
            this.tpAfter.TabIndex = 1;
            this.tpAfter.Text = "写入后";
            this.tpAfter.UseVisualStyleBackColor = true;
            // 
            // noticeAfter
            // 
            this.noticeAfter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noticeAfter.Location = new System.Drawing.Point(0, 0);
            this.noticeAfter.Name = "noticeAfter";
            this.noticeAfter.Padding = new System.Windows.Forms.Padding(3);
            this.noticeAfter.Size = new System.Drawing.Size(475, 320);
            this.noticeAfter.TabIndex = 1;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Size = new System.Drawing.Size(495, 672);
            this.tpAppear.TabIndex = 3;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 1;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.grpFont, 0, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 0);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpAppear.RowCount = 3;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 672);
            this.tlpAppear.TabIndex = 6;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFont.Location = new System.Drawing.Point(6, 349);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Size = new System.Drawing.Size(483, 120);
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
            this.stringPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = true;
            this.stringPanel.Location = new System.Drawing.Point(3, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(477, 100);
            this.stringPanel.TabIndex = 0;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imgPanel.Location = new System.Drawing.Point(3, 11);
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
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = true;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 672);
            this.tpPosition.TabIndex = 5;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 672);
            this.localPanel.TabIndex = 0;
            // 
            // chkReverse
            // 
            this.chkReverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReverse.AutoSize = true;
            this.chkReverse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkReverse.Location = new System.Drawing.Point(213, 84);
            this.chkReverse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(99, 21);
            this.chkReverse.TabIndex = 10;
            this.chkReverse.Text = "高低字节交换";
            this.chkReverse.UseVisualStyleBackColor = true;
            this.chkReverse.Visible = false;
            // 
            // ChineseInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "ChineseInputForm";
            this.Text = "中文输入";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabChinese.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            this.grpRead.ResumeLayout(false);
            this.tpInput.ResumeLayout(false);
            this.tlpInput.ResumeLayout(false);
            this.tlpInput.PerformLayout();
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.grpSequence.ResumeLayout(false);
            this.grpKeyBoard.ResumeLayout(false);
            this.grpBoardView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picKeyBoard)).EndInit();
            this.tpNotice.ResumeLayout(false);
            this.tlpNotice.ResumeLayout(false);
            this.tabNotice.ResumeLayout(false);
            this.tpBefore.ResumeLayout(false);
            this.tpAfter.ResumeLayout(false);
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabChinese;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TabPage tpInput;
        private System.Windows.Forms.TableLayoutPanel tlpInput;
        private System.Windows.Forms.GroupBox grpKeyBoard;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.TabPage tpNotice;

        private System.Windows.Forms.CheckBox chkPsw;
        private System.Windows.Forms.GroupBox grpBoardView;
        private System.Windows.Forms.PictureBox picKeyBoard;
        private System.Windows.Forms.TableLayoutPanel tlpNotice;
        private UI.KeyBoardPanel keypadPanel;
        private System.Windows.Forms.TabControl tabNotice;
        private System.Windows.Forms.TabPage tpBefore;
        private System.Windows.Forms.TabPage tpAfter;
        private UI.NoticePanel noticeBefore;
        private UI.NoticePanel noticeAfter;

        private System.Windows.Forms.TableLayoutPanel tlpObject;

        private System.Windows.Forms.GroupBox grpRead;
        public UI.GeneralAddrPanel dvRead;

        private System.Windows.Forms.Label lblRule;
        private UI.ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private System.Windows.Forms.GroupBox grpFont;
        private UI.StringStylePanel stringPanel;
        private UI.UI.UserControls.ImageSetPanel imgPanel;
        private UI.UserControls.LocationPanel localPanel;
        private System.Windows.Forms.GroupBox grpSequence;
        private UI.SequencePanel sequencePanel;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.Button btnBitVar;
        private System.Windows.Forms.RadioButton rdoTouch;
        private System.Windows.Forms.RadioButton rdoBitVar;
        private UI.SecurityPanel securityPanel;
        private System.Windows.Forms.ComboBox cmbRule;
        private System.Windows.Forms.CheckBox chkReverse;
    }
}
