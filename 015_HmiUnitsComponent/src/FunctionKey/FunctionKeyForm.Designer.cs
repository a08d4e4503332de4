namespace Hmi.Units.Component.FunctionKey
{
    partial class FunctionKeyForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabFunctionKey;
        private System.Windows.Forms.TabPage tpFunction;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.TableLayoutPanel tlpFunction;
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
            this.tabFunctionKey = new System.Windows.Forms.TabControl();
            this.tpFunction = new System.Windows.Forms.TabPage();
            this.tlpFunction = new System.Windows.Forms.TableLayoutPanel();
            this.keyBindingPanel = new Hmi.UI.UI.UserControls.KeyBindingPanel();
            this.lstSel = new System.Windows.Forms.ListBox();
            this.pnlOpt = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lblSelectable = new System.Windows.Forms.Label();
            this.lstFuncs = new System.Windows.Forms.ListBox();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.lblAction = new System.Windows.Forms.Label();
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
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.soundSetPanel = new Hmi.UI.UI.UserControls.SoundSetPanel();
            this.tlpBase.SuspendLayout();
            this.tabFunctionKey.SuspendLayout();
            this.tpFunction.SuspendLayout();
            this.tlpFunction.SuspendLayout();
            this.pnlOpt.SuspendLayout();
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
            this.tlpBase.Controls.Add(this.tabFunctionKey, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 707);
            this.tlpBase.TabIndex = 1;
            // 
            // tabFunctionKey
            // 
            this.tabFunctionKey.Controls.Add(this.tpFunction);
            this.tabFunctionKey.Controls.Add(this.tpAppear);
            this.tabFunctionKey.Controls.Add(this.tpSecurity);
            this.tabFunctionKey.Controls.Add(this.tpPosition);
            this.tabFunctionKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFunctionKey.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabFunctionKey.ItemSize = new System.Drawing.Size(90, 22);
            this.tabFunctionKey.Location = new System.Drawing.Point(8, 8);
            this.tabFunctionKey.Name = "tabFunctionKey";
            this.tabFunctionKey.SelectedIndex = 0;
            this.tabFunctionKey.Size = new System.Drawing.Size(503, 696);
            this.tabFunctionKey.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabFunctionKey.TabIndex = 0;
            // 
            // tpFunction
            // 
            this.tpFunction.Controls.Add(this.tlpFunction);
            this.tpFunction.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpFunction.Location = new System.Drawing.Point(4, 26);
            this.tpFunction.Name = "tpFunction";
            this.tpFunction.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpFunction.Size = new System.Drawing.Size(495, 666);
            this.tpFunction.TabIndex = 0;
            this.tpFunction.Text = "功能";
            this.tpFunction.UseVisualStyleBackColor = true;
            // 
            // tlpFunction
            // 
            this.tlpFunction.ColumnCount = 4;
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFunction.Controls.Add(this.keyBindingPanel, 0, 2);
            this.tlpFunction.Controls.Add(this.lstSel, 0, 5);
            this.tlpFunction.Controls.Add(this.pnlOpt, 2, 5);
            this.tlpFunction.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpFunction.Controls.Add(this.lblSelected, 0, 4);
            this.tlpFunction.Controls.Add(this.lblSelectable, 3, 4);
            this.tlpFunction.Controls.Add(this.lstFuncs, 3, 5);
            this.tlpFunction.Controls.Add(this.cmbAction, 1, 1);
            this.tlpFunction.Controls.Add(this.lblAction, 0, 1);
            this.tlpFunction.Controls.Add(this.soundSetPanel, 0, 3);
            this.tlpFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFunction.Location = new System.Drawing.Point(0, 8);
            this.tlpFunction.Name = "tlpFunction";
            this.tlpFunction.RowCount = 7;
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 427F));
            this.tlpFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFunction.Size = new System.Drawing.Size(495, 658);
            this.tlpFunction.TabIndex = 0;
            // 
            // keyBindingPanel
            // 
            this.tlpFunction.SetColumnSpan(this.keyBindingPanel, 4);
            this.keyBindingPanel.CombineVisible = false;
            this.keyBindingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBindingPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.keyBindingPanel.Location = new System.Drawing.Point(21, 102);
            this.keyBindingPanel.Margin = new System.Windows.Forms.Padding(21, 3, 18, 3);
            this.keyBindingPanel.Name = "keyBindingPanel";
            this.keyBindingPanel.Size = new System.Drawing.Size(456, 54);
            this.keyBindingPanel.TabIndex = 16;
            this.keyBindingPanel.Visible = false;
            // 
            // lstSel
            // 
            this.tlpFunction.SetColumnSpan(this.lstSel, 2);
            this.lstSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstSel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstSel.FormattingEnabled = true;
            this.lstSel.ItemHeight = 20;
            this.lstSel.Location = new System.Drawing.Point(18, 219);
            this.lstSel.Margin = new System.Windows.Forms.Padding(18, 3, 3, 3);
            this.lstSel.Name = "lstSel";
            this.lstSel.Size = new System.Drawing.Size(205, 421);
            this.lstSel.TabIndex = 12;
            // 
            // pnlOpt
            // 
            this.pnlOpt.Controls.Add(this.btnDown);
            this.pnlOpt.Controls.Add(this.btnUp);
            this.pnlOpt.Controls.Add(this.btnDel);
            this.pnlOpt.Controls.Add(this.btnAdd);
            this.pnlOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOpt.Location = new System.Drawing.Point(229, 219);
            this.pnlOpt.Name = "pnlOpt";
            this.pnlOpt.Size = new System.Drawing.Size(78, 421);
            this.pnlOpt.TabIndex = 11;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDown.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnDown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Location = new System.Drawing.Point(0, 196);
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
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnUp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.Location = new System.Drawing.Point(0, 136);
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
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Location = new System.Drawing.Point(0, 76);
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
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnAdd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(0, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(78, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpFunction.SetColumnSpan(this.ctrlDescPanel, 4);
            this.ctrlDescPanel.Location = new System.Drawing.Point(28, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(363, 60);
            this.ctrlDescPanel.TabIndex = 8;
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelected.AutoSize = true;
            this.lblSelected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelected.Location = new System.Drawing.Point(20, 199);
            this.lblSelected.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(56, 17);
            this.lblSelected.TabIndex = 9;
            this.lblSelected.Text = "已选功能";
            // 
            // lblSelectable
            // 
            this.lblSelectable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectable.AutoSize = true;
            this.lblSelectable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectable.Location = new System.Drawing.Point(313, 199);
            this.lblSelectable.Name = "lblSelectable";
            this.lblSelectable.Size = new System.Drawing.Size(56, 17);
            this.lblSelectable.TabIndex = 10;
            this.lblSelectable.Text = "可选功能";
            // 
            // lstFuncs
            // 
            this.lstFuncs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFuncs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFuncs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstFuncs.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstFuncs.FormattingEnabled = true;
            this.lstFuncs.ItemHeight = 30;
            this.lstFuncs.Location = new System.Drawing.Point(313, 219);
            this.lstFuncs.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.lstFuncs.Name = "lstFuncs";
            this.lstFuncs.Size = new System.Drawing.Size(162, 421);
            this.lstFuncs.TabIndex = 13;
            // 
            // cmbAction
            // 
            this.cmbAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Location = new System.Drawing.Point(83, 70);
            this.cmbAction.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(140, 25);
            this.cmbAction.TabIndex = 14;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAction.AutoSize = true;
            this.lblAction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAction.Location = new System.Drawing.Point(31, 74);
            this.lblAction.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(44, 17);
            this.lblAction.TabIndex = 15;
            this.lblAction.Text = "动   作";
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
            this.tlpAppear.TabIndex = 5;
            // 
            // multiLangsPanel
            // 
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 4);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(6, 372);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StatusDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(483, 160);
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
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(46, 342);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(139, 23);
            this.cmbStatus.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 666);
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = true;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = true;
            this.securityPanel.IsChkHide = false;
            this.securityPanel.IsComfirm = true;
            this.securityPanel.IskeyDelay = true;
            this.securityPanel.IsPopwin = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 658);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = false;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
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
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 666);
            this.localPanel.TabIndex = 0;
            // 
            // soundSetPanel
            // 
            this.tlpFunction.SetColumnSpan(this.soundSetPanel, 2);
            this.soundSetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soundSetPanel.Location = new System.Drawing.Point(21, 159);
            this.soundSetPanel.Margin = new System.Windows.Forms.Padding(21, 0, 3, 0);
            this.soundSetPanel.Name = "soundSetPanel";
            this.soundSetPanel.Size = new System.Drawing.Size(202, 33);
            this.soundSetPanel.TabIndex = 17;
            // 
            // FunctionKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 747);
            this.Controls.Add(this.tlpBase);
            this.Name = "FunctionKeyForm";
            this.Text = "功能键";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabFunctionKey.ResumeLayout(false);
            this.tpFunction.ResumeLayout(false);
            this.tlpFunction.ResumeLayout(false);
            this.tlpFunction.PerformLayout();
            this.pnlOpt.ResumeLayout(false);
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pnlOpt;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.Label lblSelectable;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private Hmi.UI.MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.GroupBox grpFont;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private Hmi.UI.SecurityPanel securityPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private Hmi.UI.StringStylePanel stringPanel;
        private System.Windows.Forms.ListBox lstSel;
        private System.Windows.Forms.ListBox lstFuncs;
        private System.Windows.Forms.ComboBox cmbAction;
        private System.Windows.Forms.Label lblAction;
        private Hmi.UI.UI.UserControls.ImageSetPanel imgPanel;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private Hmi.UI.UI.UserControls.KeyBindingPanel keyBindingPanel;
        private System.Windows.Forms.CheckBox chkTextVisible;
        private Hmi.UI.UI.UserControls.SoundSetPanel soundSetPanel;
    }
}
