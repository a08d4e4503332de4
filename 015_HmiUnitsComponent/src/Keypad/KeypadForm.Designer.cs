namespace Hmi.Units.Component.Keypad
{
    partial class KeypadForm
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
            this.tabButton = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpActions = new System.Windows.Forms.GroupBox();
            this.rdoInstantOn = new System.Windows.Forms.RadioButton();
            this.rdoNegation = new System.Windows.Forms.RadioButton();
            this.rdoSetOff = new System.Windows.Forms.RadioButton();
            this.rdoSetOn = new System.Windows.Forms.RadioButton();
            this.grpWrite = new System.Windows.Forms.GroupBox();
            this.dvWrite = new Hmi.UI.GeneralAddrPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.soundSetPanel = new Hmi.UI.UI.UserControls.SoundSetPanel();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.chkTextVisible = new System.Windows.Forms.CheckBox();
            this.tpFunction = new System.Windows.Forms.TabPage();
            this.bindFuncPanel = new Hmi.Units.Component.BaseCtrl.FunctionDomain.BindFuncPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabButton.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpActions.SuspendLayout();
            this.grpWrite.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpFunction.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tlpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabButton
            // 
            this.tabButton.Controls.Add(this.tpObject);
            this.tabButton.Controls.Add(this.tpAppear);
            this.tabButton.Controls.Add(this.tpFunction);
            this.tabButton.Controls.Add(this.tpSecurity);
            this.tabButton.Controls.Add(this.tpPosition);
            this.tabButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabButton.ItemSize = new System.Drawing.Size(86, 22);
            this.tabButton.Location = new System.Drawing.Point(8, 8);
            this.tabButton.Name = "tabButton";
            this.tabButton.SelectedIndex = 0;
            this.tabButton.Size = new System.Drawing.Size(503, 696);
            this.tabButton.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabButton.TabIndex = 1;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpObject.Size = new System.Drawing.Size(495, 666);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpActions, 0, 2);
            this.tlpObject.Controls.Add(this.grpWrite, 0, 1);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.soundSetPanel, 0, 3);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 4;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 658);
            this.tlpObject.TabIndex = 5;
            // 
            // grpActions
            // 
            this.grpActions.Controls.Add(this.rdoInstantOn);
            this.grpActions.Controls.Add(this.rdoNegation);
            this.grpActions.Controls.Add(this.rdoSetOff);
            this.grpActions.Controls.Add(this.rdoSetOn);
            this.grpActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpActions.Location = new System.Drawing.Point(6, 175);
            this.grpActions.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpActions.Name = "grpActions";
            this.grpActions.Size = new System.Drawing.Size(483, 55);
            this.grpActions.TabIndex = 4;
            this.grpActions.TabStop = false;
            this.grpActions.Text = "动作";
            // 
            // rdoInstantOn
            // 
            this.rdoInstantOn.AutoSize = true;
            this.rdoInstantOn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoInstantOn.Location = new System.Drawing.Point(325, 20);
            this.rdoInstantOn.Name = "rdoInstantOn";
            this.rdoInstantOn.Size = new System.Drawing.Size(70, 21);
            this.rdoInstantOn.TabIndex = 3;
            this.rdoInstantOn.Text = "瞬时ON";
            this.rdoInstantOn.UseVisualStyleBackColor = true;
            // 
            // rdoNegation
            // 
            this.rdoNegation.AutoSize = true;
            this.rdoNegation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoNegation.Location = new System.Drawing.Point(231, 20);
            this.rdoNegation.Name = "rdoNegation";
            this.rdoNegation.Size = new System.Drawing.Size(50, 21);
            this.rdoNegation.TabIndex = 2;
            this.rdoNegation.Text = "取反";
            this.rdoNegation.UseVisualStyleBackColor = true;
            // 
            // rdoSetOff
            // 
            this.rdoSetOff.AutoSize = true;
            this.rdoSetOff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSetOff.Location = new System.Drawing.Point(131, 20);
            this.rdoSetOff.Name = "rdoSetOff";
            this.rdoSetOff.Size = new System.Drawing.Size(60, 21);
            this.rdoSetOff.TabIndex = 1;
            this.rdoSetOff.Text = "置OFF";
            this.rdoSetOff.UseVisualStyleBackColor = true;
            // 
            // rdoSetOn
            // 
            this.rdoSetOn.AutoSize = true;
            this.rdoSetOn.Checked = true;
            this.rdoSetOn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSetOn.Location = new System.Drawing.Point(37, 20);
            this.rdoSetOn.Name = "rdoSetOn";
            this.rdoSetOn.Size = new System.Drawing.Size(58, 21);
            this.rdoSetOn.TabIndex = 0;
            this.rdoSetOn.TabStop = true;
            this.rdoSetOn.Text = "置ON";
            this.rdoSetOn.UseVisualStyleBackColor = true;
            // 
            // grpWrite
            // 
            this.grpWrite.BackColor = System.Drawing.SystemColors.Window;
            this.grpWrite.Controls.Add(this.dvWrite);
            this.grpWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWrite.Location = new System.Drawing.Point(6, 69);
            this.grpWrite.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpWrite.Name = "grpWrite";
            this.grpWrite.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpWrite.Size = new System.Drawing.Size(483, 100);
            this.grpWrite.TabIndex = 3;
            this.grpWrite.TabStop = false;
            this.grpWrite.Text = "写入地址";
            // 
            // dvWrite
            // 
            this.dvWrite.AllowBit = true;
            this.dvWrite.DataTypeAttributes = "Bit";
            this.dvWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWrite.FormatEnabled = true;
            this.dvWrite.IsAllowIndirect = true;
            this.dvWrite.IsAllowUseLabel = true;
            this.dvWrite.LabelUsed = default(Hmi.Project.Var.LabelUsedType);
            this.dvWrite.Location = new System.Drawing.Point(10, 17);
            this.dvWrite.Name = "dvWrite";
            this.dvWrite.OffsetVarInfo = null;
            this.dvWrite.PlcDevice = "";
            this.dvWrite.Size = new System.Drawing.Size(470, 80);
            this.dvWrite.TabIndex = 0;
            this.dvWrite.TypeEnabled = true;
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
            // soundSetPanel
            // 
            this.soundSetPanel.Location = new System.Drawing.Point(3, 236);
            this.soundSetPanel.Name = "soundSetPanel";
            this.soundSetPanel.Size = new System.Drawing.Size(180, 33);
            this.soundSetPanel.TabIndex = 6;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 666);
            this.tpAppear.TabIndex = 1;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 4;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.multiLangsPanel, 0, 2);
            this.tlpAppear.Controls.Add(this.grpFont, 0, 3);
            this.tlpAppear.Controls.Add(this.lblStatus, 0, 1);
            this.tlpAppear.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpAppear.Controls.Add(this.btnSync, 3, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Controls.Add(this.chkTextVisible, 2, 1);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 8);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 4;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 658);
            this.tlpAppear.TabIndex = 4;
            // 
            // multiLangsPanel
            // 
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 4);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(5, 372);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.multiLangsPanel.MultiLanguageType = default(Hmi.UI.MultiLanguagePanel.DataTableType);
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(485, 160);
            this.multiLangsPanel.TabIndex = 7;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpFont, 4);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 538);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 100);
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
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 80);
            this.stringPanel.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(11, 345);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(46, 342);
            this.cmbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(139, 23);
            this.cmbStatus.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.Location = new System.Drawing.Point(287, 341);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(146, 25);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.tlpAppear.SetColumnSpan(this.imgPanel, 4);
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 8;
            this.imgPanel.WinNo = 0;
            // 
            // chkTextVisible
            // 
            this.chkTextVisible.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkTextVisible.AutoSize = true;
            this.chkTextVisible.Checked = true;
            this.chkTextVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTextVisible.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTextVisible.Location = new System.Drawing.Point(209, 344);
            this.chkTextVisible.Margin = new System.Windows.Forms.Padding(3, 5, 0, 3);
            this.chkTextVisible.Name = "chkTextVisible";
            this.chkTextVisible.Size = new System.Drawing.Size(75, 21);
            this.chkTextVisible.TabIndex = 9;
            this.chkTextVisible.Text = "显示文本";
            this.chkTextVisible.UseVisualStyleBackColor = true;
            // 
            // tpFunction
            // 
            this.tpFunction.Controls.Add(this.bindFuncPanel);
            this.tpFunction.Location = new System.Drawing.Point(4, 26);
            this.tpFunction.Name = "tpFunction";
            this.tpFunction.Padding = new System.Windows.Forms.Padding(30, 8, 0, 0);
            this.tpFunction.Size = new System.Drawing.Size(495, 666);
            this.tpFunction.TabIndex = 4;
            this.tpFunction.Text = "函数绑定";
            this.tpFunction.UseVisualStyleBackColor = true;
            // 
            // bindFuncPanel
            // 
            this.bindFuncPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bindFuncPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bindFuncPanel.Location = new System.Drawing.Point(30, 8);
            this.bindFuncPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bindFuncPanel.Name = "bindFuncPanel";
            this.bindFuncPanel.Size = new System.Drawing.Size(465, 366);
            this.bindFuncPanel.TabIndex = 1;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.tlpSecurity);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // tlpSecurity
            // 
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 8);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tlpSecurity.Size = new System.Drawing.Size(495, 658);
            this.tlpSecurity.TabIndex = 7;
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
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 3);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 652);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tpPosition.Size = new System.Drawing.Size(495, 666);
            this.tpPosition.TabIndex = 3;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(3, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(489, 666);
            this.localPanel.TabIndex = 0;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabButton, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 707);
            this.tlpBase.TabIndex = 2;
            // 
            // KeypadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 747);
            this.Controls.Add(this.tlpBase);
            this.DoubleBuffered = true;
            this.Name = "KeypadForm";
            this.Text = "按键";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tabButton.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.grpActions.ResumeLayout(false);
            this.grpActions.PerformLayout();
            this.grpWrite.ResumeLayout(false);
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tpFunction.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabButton;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private System.Windows.Forms.GroupBox grpFont;
        private Hmi.UI.StringStylePanel stringPanel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.TableLayoutPanel tlpSecurity;
        private Hmi.UI.MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.GroupBox grpActions;
        private System.Windows.Forms.RadioButton rdoInstantOn;
        private System.Windows.Forms.RadioButton rdoNegation;
        private System.Windows.Forms.RadioButton rdoSetOff;
        private System.Windows.Forms.RadioButton rdoSetOn;
        private System.Windows.Forms.GroupBox grpWrite;
        private Hmi.UI.GeneralAddrPanel dvWrite;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private Hmi.UI.SecurityPanel securityPanel;
        private System.Windows.Forms.TabPage tpPosition;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private Hmi.UI.UI.UserControls.ImageSetPanel imgPanel;
        private System.Windows.Forms.TabPage tpFunction;
        private Hmi.Units.Component.BaseCtrl.FunctionDomain.BindFuncPanel bindFuncPanel;
        private System.Windows.Forms.CheckBox chkTextVisible;
        private Hmi.UI.UI.UserControls.SoundSetPanel soundSetPanel;
    }
}
