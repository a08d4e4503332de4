namespace Hmi.Units.Component.Recipe
{
    partial class RecipeTransferForm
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
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabRecipeTransfer = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpPlcAddr = new System.Windows.Forms.GroupBox();
            this.dvPlc = new Hmi.UI.GeneralAddrPanel();
            this.lblAction = new System.Windows.Forms.Label();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.lblRecipe = new System.Windows.Forms.Label();
            this.cmbRecipe = new System.Windows.Forms.ComboBox();
            this.lblRecipeLen = new System.Windows.Forms.Label();
            this.txtRecipeLen = new System.Windows.Forms.TextBox();
            this.grpTransferDir = new System.Windows.Forms.GroupBox();
            this.tlpTransferDir = new System.Windows.Forms.TableLayoutPanel();
            this.rdoDownToPLC = new System.Windows.Forms.RadioButton();
            this.cmbUpFromPLC = new System.Windows.Forms.ComboBox();
            this.cmbDownToPLC = new System.Windows.Forms.ComboBox();
            this.btnDownToPLC = new System.Windows.Forms.Button();
            this.btnUpFromPLC = new System.Windows.Forms.Button();
            this.rdoVarControl = new System.Windows.Forms.RadioButton();
            this.rdoUpFromPLC = new System.Windows.Forms.RadioButton();
            this.chkDownToPLC = new System.Windows.Forms.CheckBox();
            this.chkUpFromPLC = new System.Windows.Forms.CheckBox();
            this.chkComplete = new System.Windows.Forms.CheckBox();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.btnEditRecipe = new System.Windows.Forms.Button();
            this.btnCompleteVar = new System.Windows.Forms.Button();
            this.chkRecipeVar = new System.Windows.Forms.CheckBox();
            this.btnRecipeVar = new System.Windows.Forms.Button();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.locationPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabRecipeTransfer.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpPlcAddr.SuspendLayout();
            this.grpTransferDir.SuspendLayout();
            this.tlpTransferDir.SuspendLayout();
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
            this.tlpBase.Controls.Add(this.tabRecipeTransfer, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 707);
            this.tlpBase.TabIndex = 1;
            // 
            // tabRecipeTransfer
            // 
            this.tabRecipeTransfer.Controls.Add(this.tpObject);
            this.tabRecipeTransfer.Controls.Add(this.tpAppear);
            this.tabRecipeTransfer.Controls.Add(this.tpSecurity);
            this.tabRecipeTransfer.Controls.Add(this.tpPosition);
            this.tabRecipeTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRecipeTransfer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabRecipeTransfer.ItemSize = new System.Drawing.Size(96, 20);
            this.tabRecipeTransfer.Location = new System.Drawing.Point(8, 8);
            this.tabRecipeTransfer.Name = "tabRecipeTransfer";
            this.tabRecipeTransfer.SelectedIndex = 0;
            this.tabRecipeTransfer.Size = new System.Drawing.Size(503, 696);
            this.tabRecipeTransfer.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabRecipeTransfer.TabIndex = 2;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 24);
            this.tpObject.Name = "tpObject";
            this.tpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpObject.Size = new System.Drawing.Size(495, 668);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 5;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpPlcAddr, 0, 5);
            this.tlpObject.Controls.Add(this.lblAction, 0, 1);
            this.tlpObject.Controls.Add(this.cmbAction, 1, 1);
            this.tlpObject.Controls.Add(this.lblRecipe, 0, 3);
            this.tlpObject.Controls.Add(this.cmbRecipe, 1, 3);
            this.tlpObject.Controls.Add(this.lblRecipeLen, 0, 4);
            this.tlpObject.Controls.Add(this.txtRecipeLen, 1, 4);
            this.tlpObject.Controls.Add(this.grpTransferDir, 0, 2);
            this.tlpObject.Controls.Add(this.chkComplete, 0, 6);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.btnEditRecipe, 2, 3);
            this.tlpObject.Controls.Add(this.btnCompleteVar, 2, 6);
            this.tlpObject.Controls.Add(this.chkRecipeVar, 3, 3);
            this.tlpObject.Controls.Add(this.btnRecipeVar, 4, 3);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 8;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 660);
            this.tlpObject.TabIndex = 5;
            // 
            // grpPlcAddr
            // 
            this.tlpObject.SetColumnSpan(this.grpPlcAddr, 5);
            this.grpPlcAddr.Controls.Add(this.dvPlc);
            this.grpPlcAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPlcAddr.Location = new System.Drawing.Point(6, 276);
            this.grpPlcAddr.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpPlcAddr.Name = "grpPlcAddr";
            this.grpPlcAddr.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpPlcAddr.Size = new System.Drawing.Size(483, 100);
            this.grpPlcAddr.TabIndex = 10;
            this.grpPlcAddr.TabStop = false;
            this.grpPlcAddr.Text = "PLC地址";
            // 
            // dvPlc
            // 
            this.dvPlc.AllowBit = true;
            this.dvPlc.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvPlc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvPlc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvPlc.FormatEnabled = true;
            this.dvPlc.IsAllowIndirect = true;
            this.dvPlc.IsAllowUseLabel = true;
            this.dvPlc.IsDisplayIndirect = true;
            this.dvPlc.IsLabelArray = false;
            this.dvPlc.IsShowCodeSysDevice = true;
            this.dvPlc.IsSupportByte = false;
            this.dvPlc.IsSupportChar = false;
            this.dvPlc.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvPlc.Location = new System.Drawing.Point(10, 17);
            this.dvPlc.Name = "dvPlc";
            this.dvPlc.OffsetVarInfo = null;
            this.dvPlc.PlcDevice = "";
            this.dvPlc.Size = new System.Drawing.Size(470, 80);
            this.dvPlc.TabIndex = 0;
            this.dvPlc.TypeEnabled = true;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAction.AutoSize = true;
            this.lblAction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAction.Location = new System.Drawing.Point(28, 72);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(44, 17);
            this.lblAction.TabIndex = 1;
            this.lblAction.Text = "动   作";
            // 
            // cmbAction
            // 
            this.cmbAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Items.AddRange(new object[] {
            "按下",
            "释放"});
            this.cmbAction.Location = new System.Drawing.Point(78, 69);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(100, 25);
            this.cmbAction.TabIndex = 2;
            // 
            // lblRecipe
            // 
            this.lblRecipe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipe.AutoSize = true;
            this.lblRecipe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecipe.Location = new System.Drawing.Point(19, 220);
            this.lblRecipe.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRecipe.Name = "lblRecipe";
            this.lblRecipe.Size = new System.Drawing.Size(56, 17);
            this.lblRecipe.TabIndex = 4;
            this.lblRecipe.Text = "配      方";
            // 
            // cmbRecipe
            // 
            this.cmbRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRecipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecipe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRecipe.FormattingEnabled = true;
            this.cmbRecipe.Location = new System.Drawing.Point(78, 217);
            this.cmbRecipe.Name = "cmbRecipe";
            this.cmbRecipe.Size = new System.Drawing.Size(100, 25);
            this.cmbRecipe.TabIndex = 6;
            // 
            // lblRecipeLen
            // 
            this.lblRecipeLen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipeLen.AutoSize = true;
            this.lblRecipeLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecipeLen.Location = new System.Drawing.Point(19, 250);
            this.lblRecipeLen.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRecipeLen.Name = "lblRecipeLen";
            this.lblRecipeLen.Size = new System.Drawing.Size(56, 17);
            this.lblRecipeLen.TabIndex = 8;
            this.lblRecipeLen.Text = "字      数";
            // 
            // txtRecipeLen
            // 
            this.txtRecipeLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecipeLen.Enabled = false;
            this.txtRecipeLen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRecipeLen.Location = new System.Drawing.Point(78, 247);
            this.txtRecipeLen.Name = "txtRecipeLen";
            this.txtRecipeLen.Size = new System.Drawing.Size(100, 23);
            this.txtRecipeLen.TabIndex = 9;
            // 
            // grpTransferDir
            // 
            this.tlpObject.SetColumnSpan(this.grpTransferDir, 5);
            this.grpTransferDir.Controls.Add(this.tlpTransferDir);
            this.grpTransferDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTransferDir.Location = new System.Drawing.Point(6, 99);
            this.grpTransferDir.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpTransferDir.Name = "grpTransferDir";
            this.grpTransferDir.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpTransferDir.Size = new System.Drawing.Size(483, 112);
            this.grpTransferDir.TabIndex = 12;
            this.grpTransferDir.TabStop = false;
            this.grpTransferDir.Text = "传输方式";
            // 
            // tlpTransferDir
            // 
            this.tlpTransferDir.ColumnCount = 4;
            this.tlpTransferDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpTransferDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tlpTransferDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTransferDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransferDir.Controls.Add(this.rdoDownToPLC, 0, 0);
            this.tlpTransferDir.Controls.Add(this.cmbUpFromPLC, 3, 2);
            this.tlpTransferDir.Controls.Add(this.cmbDownToPLC, 3, 1);
            this.tlpTransferDir.Controls.Add(this.btnDownToPLC, 2, 1);
            this.tlpTransferDir.Controls.Add(this.btnUpFromPLC, 2, 2);
            this.tlpTransferDir.Controls.Add(this.rdoVarControl, 0, 1);
            this.tlpTransferDir.Controls.Add(this.rdoUpFromPLC, 1, 0);
            this.tlpTransferDir.Controls.Add(this.chkDownToPLC, 1, 1);
            this.tlpTransferDir.Controls.Add(this.chkUpFromPLC, 1, 2);
            this.tlpTransferDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTransferDir.Location = new System.Drawing.Point(10, 17);
            this.tlpTransferDir.Name = "tlpTransferDir";
            this.tlpTransferDir.RowCount = 3;
            this.tlpTransferDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransferDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTransferDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTransferDir.Size = new System.Drawing.Size(470, 92);
            this.tlpTransferDir.TabIndex = 0;
            // 
            // rdoDownToPLC
            // 
            this.rdoDownToPLC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoDownToPLC.AutoSize = true;
            this.rdoDownToPLC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoDownToPLC.Location = new System.Drawing.Point(3, 5);
            this.rdoDownToPLC.Name = "rdoDownToPLC";
            this.rdoDownToPLC.Size = new System.Drawing.Size(107, 21);
            this.rdoDownToPLC.TabIndex = 0;
            this.rdoDownToPLC.TabStop = true;
            this.rdoDownToPLC.Text = "下载配方到PLC";
            this.rdoDownToPLC.UseVisualStyleBackColor = true;
            // 
            // cmbUpFromPLC
            // 
            this.cmbUpFromPLC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbUpFromPLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUpFromPLC.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUpFromPLC.FormattingEnabled = true;
            this.cmbUpFromPLC.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbUpFromPLC.Location = new System.Drawing.Point(390, 65);
            this.cmbUpFromPLC.Name = "cmbUpFromPLC";
            this.cmbUpFromPLC.Size = new System.Drawing.Size(75, 23);
            this.cmbUpFromPLC.TabIndex = 5;
            this.cmbUpFromPLC.Visible = false;
            // 
            // cmbDownToPLC
            // 
            this.cmbDownToPLC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbDownToPLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDownToPLC.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDownToPLC.FormattingEnabled = true;
            this.cmbDownToPLC.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbDownToPLC.Location = new System.Drawing.Point(390, 35);
            this.cmbDownToPLC.Name = "cmbDownToPLC";
            this.cmbDownToPLC.Size = new System.Drawing.Size(75, 23);
            this.cmbDownToPLC.TabIndex = 4;
            this.cmbDownToPLC.Visible = false;
            // 
            // btnDownToPLC
            // 
            this.btnDownToPLC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownToPLC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownToPLC.Location = new System.Drawing.Point(307, 34);
            this.btnDownToPLC.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnDownToPLC.Name = "btnDownToPLC";
            this.btnDownToPLC.Size = new System.Drawing.Size(80, 25);
            this.btnDownToPLC.TabIndex = 2;
            this.btnDownToPLC.UseVisualStyleBackColor = true;
            this.btnDownToPLC.Visible = false;
            // 
            // btnUpFromPLC
            // 
            this.btnUpFromPLC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpFromPLC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpFromPLC.Location = new System.Drawing.Point(307, 64);
            this.btnUpFromPLC.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btnUpFromPLC.Name = "btnUpFromPLC";
            this.btnUpFromPLC.Size = new System.Drawing.Size(80, 25);
            this.btnUpFromPLC.TabIndex = 3;
            this.btnUpFromPLC.UseVisualStyleBackColor = true;
            this.btnUpFromPLC.Visible = false;
            // 
            // rdoVarControl
            // 
            this.rdoVarControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoVarControl.AutoSize = true;
            this.rdoVarControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoVarControl.Location = new System.Drawing.Point(3, 36);
            this.rdoVarControl.Name = "rdoVarControl";
            this.rdoVarControl.Size = new System.Drawing.Size(106, 21);
            this.rdoVarControl.TabIndex = 6;
            this.rdoVarControl.TabStop = true;
            this.rdoVarControl.Text = "寄存器控制     ";
            this.rdoVarControl.UseVisualStyleBackColor = true;
            // 
            // rdoUpFromPLC
            // 
            this.rdoUpFromPLC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoUpFromPLC.AutoSize = true;
            this.tlpTransferDir.SetColumnSpan(this.rdoUpFromPLC, 2);
            this.rdoUpFromPLC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoUpFromPLC.Location = new System.Drawing.Point(153, 5);
            this.rdoUpFromPLC.Name = "rdoUpFromPLC";
            this.rdoUpFromPLC.Size = new System.Drawing.Size(107, 21);
            this.rdoUpFromPLC.TabIndex = 1;
            this.rdoUpFromPLC.TabStop = true;
            this.rdoUpFromPLC.Text = "从PLC上传配方";
            this.rdoUpFromPLC.UseVisualStyleBackColor = true;
            // 
            // chkDownToPLC
            // 
            this.chkDownToPLC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDownToPLC.AutoSize = true;
            this.chkDownToPLC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDownToPLC.Location = new System.Drawing.Point(153, 36);
            this.chkDownToPLC.Name = "chkDownToPLC";
            this.chkDownToPLC.Size = new System.Drawing.Size(108, 21);
            this.chkDownToPLC.TabIndex = 11;
            this.chkDownToPLC.Text = "下载配方到PLC";
            this.chkDownToPLC.UseVisualStyleBackColor = true;
            // 
            // chkUpFromPLC
            // 
            this.chkUpFromPLC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUpFromPLC.AutoSize = true;
            this.chkUpFromPLC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUpFromPLC.Location = new System.Drawing.Point(153, 66);
            this.chkUpFromPLC.Name = "chkUpFromPLC";
            this.chkUpFromPLC.Size = new System.Drawing.Size(108, 21);
            this.chkUpFromPLC.TabIndex = 12;
            this.chkUpFromPLC.Text = "从PLC上传配方";
            this.chkUpFromPLC.UseVisualStyleBackColor = true;
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkComplete.AutoSize = true;
            this.tlpObject.SetColumnSpan(this.chkComplete, 2);
            this.chkComplete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkComplete.Location = new System.Drawing.Point(6, 384);
            this.chkComplete.Margin = new System.Windows.Forms.Padding(6, 4, 3, 3);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(123, 21);
            this.chkComplete.TabIndex = 13;
            this.chkComplete.Text = "配方传输完成标识";
            this.chkComplete.UseVisualStyleBackColor = true;
            // 
            // ctrlDescPanel
            // 
            this.tlpObject.SetColumnSpan(this.ctrlDescPanel, 5);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 15;
            // 
            // btnEditRecipe
            // 
            this.btnEditRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditRecipe.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditRecipe.Location = new System.Drawing.Point(184, 216);
            this.btnEditRecipe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.btnEditRecipe.Name = "btnEditRecipe";
            this.btnEditRecipe.Size = new System.Drawing.Size(84, 27);
            this.btnEditRecipe.TabIndex = 7;
            this.btnEditRecipe.Text = "配方配置";
            this.btnEditRecipe.UseVisualStyleBackColor = true;
            // 
            // btnCompleteVar
            // 
            this.btnCompleteVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompleteVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCompleteVar.Location = new System.Drawing.Point(184, 381);
            this.btnCompleteVar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.btnCompleteVar.Name = "btnCompleteVar";
            this.btnCompleteVar.Size = new System.Drawing.Size(84, 27);
            this.btnCompleteVar.TabIndex = 14;
            this.btnCompleteVar.UseVisualStyleBackColor = true;
            this.btnCompleteVar.Visible = false;
            // 
            // chkRecipeVar
            // 
            this.chkRecipeVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRecipeVar.AutoSize = true;
            this.chkRecipeVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRecipeVar.Location = new System.Drawing.Point(274, 219);
            this.chkRecipeVar.Margin = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.chkRecipeVar.Name = "chkRecipeVar";
            this.chkRecipeVar.Size = new System.Drawing.Size(87, 21);
            this.chkRecipeVar.TabIndex = 17;
            this.chkRecipeVar.Text = "寄存器指定";
            this.chkRecipeVar.UseVisualStyleBackColor = true;
            // 
            // btnRecipeVar
            // 
            this.btnRecipeVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRecipeVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecipeVar.Location = new System.Drawing.Point(364, 216);
            this.btnRecipeVar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 1);
            this.btnRecipeVar.Name = "btnRecipeVar";
            this.btnRecipeVar.Size = new System.Drawing.Size(79, 27);
            this.btnRecipeVar.TabIndex = 16;
            this.btnRecipeVar.UseVisualStyleBackColor = true;
            this.btnRecipeVar.Visible = false;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 24);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 668);
            this.tpAppear.TabIndex = 1;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 3;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.multiLangsPanel, 0, 2);
            this.tlpAppear.Controls.Add(this.grpFont, 0, 3);
            this.tlpAppear.Controls.Add(this.lblStatus, 0, 1);
            this.tlpAppear.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpAppear.Controls.Add(this.btnSync, 2, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 8);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 4;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 660);
            this.tlpAppear.TabIndex = 4;
            // 
            // multiLangsPanel
            // 
            this.multiLangsPanel.AcceptReturns = true;
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 3);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(5, 371);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StatusDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(485, 160);
            this.multiLangsPanel.SupportMutiSet = false;
            this.multiLangsPanel.TabIndex = 7;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpFont, 3);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(8, 537);
            this.grpFont.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Size = new System.Drawing.Size(479, 100);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = false;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.IsFontShow = true;
            this.stringPanel.Location = new System.Drawing.Point(3, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(473, 80);
            this.stringPanel.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(9, 345);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(31, 15);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(46, 341);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(132, 23);
            this.cmbStatus.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Location = new System.Drawing.Point(214, 341);
            this.btnSync.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(157, 24);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.tlpAppear.SetColumnSpan(this.imgPanel, 3);
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.IsShowImg = true;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 8;
            this.imgPanel.WinNo = ((ushort)(0));
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 24);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 668);
            this.tpSecurity.TabIndex = 2;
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
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 660);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.locationPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 24);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 668);
            this.tpPosition.TabIndex = 3;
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
            this.locationPanel.Size = new System.Drawing.Size(495, 668);
            this.locationPanel.SupportOddNumber = true;
            this.locationPanel.TabIndex = 0;
            // 
            // RecipeTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 747);
            this.Controls.Add(this.tlpBase);
            this.Name = "RecipeTransferForm";
            this.Text = "配方传输";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabRecipeTransfer.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            this.grpPlcAddr.ResumeLayout(false);
            this.grpTransferDir.ResumeLayout(false);
            this.tlpTransferDir.ResumeLayout(false);
            this.tlpTransferDir.PerformLayout();
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabRecipeTransfer;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private UI.MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.GroupBox grpFont;
        private UI.StringStylePanel stringPanel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox cmbAction;
        private System.Windows.Forms.Label lblRecipe;
        private System.Windows.Forms.ComboBox cmbRecipe;
        private System.Windows.Forms.Button btnEditRecipe;
        private System.Windows.Forms.Label lblRecipeLen;
        private System.Windows.Forms.TextBox txtRecipeLen;
        private System.Windows.Forms.GroupBox grpPlcAddr;
        private UI.GeneralAddrPanel dvPlc;
        private System.Windows.Forms.GroupBox grpTransferDir;
        private System.Windows.Forms.TableLayoutPanel tlpTransferDir;
        private System.Windows.Forms.RadioButton rdoDownToPLC;
        private System.Windows.Forms.RadioButton rdoUpFromPLC;
        private System.Windows.Forms.Button btnDownToPLC;
        private System.Windows.Forms.Button btnUpFromPLC;
        private System.Windows.Forms.ComboBox cmbUpFromPLC;
        private System.Windows.Forms.ComboBox cmbDownToPLC;
        private System.Windows.Forms.CheckBox chkComplete;
        private System.Windows.Forms.Button btnCompleteVar;
        private System.Windows.Forms.RadioButton rdoVarControl;
        private System.Windows.Forms.CheckBox chkDownToPLC;
        private System.Windows.Forms.CheckBox chkUpFromPLC;
        private UI.UI.UserControls.ImageSetPanel imgPanel;
        private UI.ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.TabPage tpPosition;
        private UI.SecurityPanel securityPanel;
        private UI.UserControls.LocationPanel locationPanel;
        private System.Windows.Forms.Button btnRecipeVar;
        private System.Windows.Forms.CheckBox chkRecipeVar;
    }
}
