namespace Hmi.Units.Component.VarString
{
    partial class VarStringForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabDynamic = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.grpBorder = new System.Windows.Forms.GroupBox();
            this.borderPanel = new Hmi.UI.BorderStylePanel();
            this.grpText = new System.Windows.Forms.GroupBox();
            this.tlpText = new System.Windows.Forms.TableLayoutPanel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.dgvText = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.srcId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.srcString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.srcBlank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.viewPanel = new Hmi.UI.StringViewPanel();
            this.tpPermission = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabDynamic.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.tpCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.grpBorder.SuspendLayout();
            this.grpText.SuspendLayout();
            this.tlpText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvText)).BeginInit();
            this.tpPermission.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabDynamic, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 689);
            this.tlpBase.TabIndex = 5;
            // 
            // tabDynamic
            // 
            this.tabDynamic.Controls.Add(this.tpObject);
            this.tabDynamic.Controls.Add(this.tpCommon);
            this.tabDynamic.Controls.Add(this.tpPermission);
            this.tabDynamic.Controls.Add(this.tpPosition);
            this.tabDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDynamic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabDynamic.ItemSize = new System.Drawing.Size(80, 20);
            this.tabDynamic.Location = new System.Drawing.Point(8, 8);
            this.tabDynamic.Name = "tabDynamic";
            this.tabDynamic.SelectedIndex = 0;
            this.tabDynamic.Size = new System.Drawing.Size(503, 678);
            this.tabDynamic.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabDynamic.TabIndex = 4;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 24);
            this.tpObject.Name = "tpObject";
            this.tpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpObject.Size = new System.Drawing.Size(495, 650);
            this.tpObject.TabIndex = 4;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 2;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpRead, 0, 1);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 3;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 642);
            this.tlpObject.TabIndex = 1;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.Color.White;
            this.tlpObject.SetColumnSpan(this.grpRead, 2);
            this.grpRead.Controls.Add(this.nudDecimal);
            this.grpRead.Controls.Add(this.lblDecimal);
            this.grpRead.Controls.Add(this.dvRead);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Location = new System.Drawing.Point(6, 69);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 131);
            this.grpRead.TabIndex = 0;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取地址";
            // 
            // nudDecimal
            // 
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimal.Location = new System.Drawing.Point(72, 99);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(68, 23);
            this.nudDecimal.TabIndex = 2;
            this.nudDecimal.Visible = false;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(13, 102);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 1;
            this.lblDecimal.Text = "小数位数";
            this.lblDecimal.Visible = false;
            // 
            // dvRead
            // 
            this.dvRead.AllowBit = true;
            this.dvRead.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Top;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.FormatEnabled = true;
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.IsLabelArray = false;
            this.dvRead.IsShowCodeSysDevice = true;
            this.dvRead.IsSupportChar = false;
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
            this.tlpObject.SetColumnSpan(this.ctrlDescPanel, 2);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 1;
            // 
            // tpCommon
            // 
            this.tpCommon.Controls.Add(this.tlpCommon);
            this.tpCommon.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpCommon.Location = new System.Drawing.Point(4, 24);
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpCommon.Size = new System.Drawing.Size(495, 650);
            this.tpCommon.TabIndex = 1;
            this.tpCommon.Text = "显示";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // tlpCommon
            // 
            this.tlpCommon.ColumnCount = 3;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Controls.Add(this.lblStatus, 0, 1);
            this.tlpCommon.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpCommon.Controls.Add(this.grpFont, 0, 2);
            this.tlpCommon.Controls.Add(this.grpBorder, 0, 3);
            this.tlpCommon.Controls.Add(this.grpText, 0, 0);
            this.tlpCommon.Controls.Add(this.btnSync, 2, 1);
            this.tlpCommon.Controls.Add(this.viewPanel, 0, 4);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 8);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 5;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(495, 642);
            this.tlpCommon.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(19, 212);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(9, 0, 1, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(53, 209);
            this.cmbStatus.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(144, 25);
            this.cmbStatus.TabIndex = 12;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpCommon.SetColumnSpan(this.grpFont, 3);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFont.Location = new System.Drawing.Point(6, 239);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 120);
            this.grpFont.TabIndex = 7;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = true;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 100);
            this.stringPanel.TabIndex = 0;
            // 
            // grpBorder
            // 
            this.grpBorder.BackColor = System.Drawing.SystemColors.Window;
            this.tlpCommon.SetColumnSpan(this.grpBorder, 3);
            this.grpBorder.Controls.Add(this.borderPanel);
            this.grpBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBorder.Location = new System.Drawing.Point(6, 365);
            this.grpBorder.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBorder.Name = "grpBorder";
            this.grpBorder.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpBorder.Size = new System.Drawing.Size(483, 75);
            this.grpBorder.TabIndex = 8;
            this.grpBorder.TabStop = false;
            this.grpBorder.Text = "边框";
            // 
            // borderPanel
            // 
            this.borderPanel.BorderSize = 0;
            this.borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel.Location = new System.Drawing.Point(10, 17);
            this.borderPanel.Maximum = 10;
            this.borderPanel.Minimum = 0;
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.PanelStyle = Hmi.UI.BorderStylePanel.BorderStylePanelEnum.Default;
            this.borderPanel.ShownSize = true;
            this.borderPanel.Size = new System.Drawing.Size(470, 55);
            this.borderPanel.TabIndex = 0;
            // 
            // grpText
            // 
            this.grpText.BackColor = System.Drawing.SystemColors.Window;
            this.tlpCommon.SetColumnSpan(this.grpText, 3);
            this.grpText.Controls.Add(this.tlpText);
            this.grpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpText.Location = new System.Drawing.Point(6, 3);
            this.grpText.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpText.Name = "grpText";
            this.grpText.Size = new System.Drawing.Size(483, 200);
            this.grpText.TabIndex = 14;
            this.grpText.TabStop = false;
            this.grpText.Text = "内容";
            // 
            // tlpText
            // 
            this.tlpText.ColumnCount = 2;
            this.tlpText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.12757F));
            this.tlpText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.87243F));
            this.tlpText.Controls.Add(this.btnDown, 1, 3);
            this.tlpText.Controls.Add(this.btnUp, 1, 2);
            this.tlpText.Controls.Add(this.btnDel, 1, 1);
            this.tlpText.Controls.Add(this.dgvText, 0, 0);
            this.tlpText.Controls.Add(this.btnAdd, 1, 0);
            this.tlpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpText.Location = new System.Drawing.Point(3, 17);
            this.tlpText.Name = "tlpText";
            this.tlpText.RowCount = 4;
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpText.Size = new System.Drawing.Size(477, 180);
            this.tlpText.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnDown.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDown.Location = new System.Drawing.Point(399, 125);
            this.btnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 26);
            this.btnDown.TabIndex = 4;
            this.btnDown.Text = "下移";
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUp.Location = new System.Drawing.Point(399, 84);
            this.btnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 26);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "上移";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Location = new System.Drawing.Point(399, 43);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 26);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // dgvText
            // 
            this.dgvText.AllowUserToAddRows = false;
            this.dgvText.AllowUserToDeleteRows = false;
            this.dgvText.AllowUserToResizeRows = false;
            this.dgvText.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvText.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvText.CausesValidation = false;
            this.dgvText.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvText.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvText.ColumnHeadersHeight = 24;
            this.dgvText.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvText.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.srcId,
            this.srcString,
            this.srcBlank});
            this.dgvText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvText.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvText.EnableHeadersVisualStyles = false;
            this.dgvText.Location = new System.Drawing.Point(3, 3);
            this.dgvText.MultiSelect = false;
            this.dgvText.Name = "dgvText";
            this.dgvText.RowHeadersVisible = false;
            this.dgvText.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tlpText.SetRowSpan(this.dgvText, 4);
            this.dgvText.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvText.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvText.RowTemplate.Height = 23;
            this.dgvText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvText.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvText.Size = new System.Drawing.Size(390, 174);
            this.dgvText.TabIndex = 0;
            // 
            // id
            // 
            this.id.DataPropertyName = "Id";
            this.id.FillWeight = 1F;
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // srcId
            // 
            this.srcId.DataPropertyName = "SrcVal";
            this.srcId.FillWeight = 2F;
            this.srcId.HeaderText = "数值";
            this.srcId.Name = "srcId";
            this.srcId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // srcString
            // 
            this.srcString.DataPropertyName = "Txt";
            this.srcString.FillWeight = 4F;
            this.srcString.HeaderText = "文字描述串";
            this.srcString.Name = "srcString";
            this.srcString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // srcBlank
            // 
            this.srcBlank.FillWeight = 1F;
            this.srcBlank.HeaderText = "";
            this.srcBlank.Name = "srcBlank";
            this.srcBlank.ReadOnly = true;
            this.srcBlank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.srcBlank.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(399, 2);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.Location = new System.Drawing.Point(203, 209);
            this.btnSync.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(157, 25);
            this.btnSync.TabIndex = 13;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // viewPanel
            // 
            this.viewPanel.AcceptReturns = true;
            this.tlpCommon.SetColumnSpan(this.viewPanel, 3);
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewPanel.Location = new System.Drawing.Point(6, 446);
            this.viewPanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Padding = new System.Windows.Forms.Padding(3);
            this.viewPanel.Size = new System.Drawing.Size(483, 120);
            this.viewPanel.TabIndex = 15;
            this.viewPanel.TxtShown = "";
            // 
            // tpPermission
            // 
            this.tpPermission.Controls.Add(this.securityPanel);
            this.tpPermission.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPermission.Location = new System.Drawing.Point(4, 24);
            this.tpPermission.Name = "tpPermission";
            this.tpPermission.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpPermission.Size = new System.Drawing.Size(495, 650);
            this.tpPermission.TabIndex = 2;
            this.tpPermission.Text = "安全设置";
            this.tpPermission.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 642);
            this.securityPanel.TabIndex = 1;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 24);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 650);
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
            this.localPanel.Size = new System.Drawing.Size(495, 650);
            this.localPanel.TabIndex = 0;
            // 
            // VarStringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 729);
            this.Controls.Add(this.tlpBase);
            this.Name = "VarStringForm";
            this.Text = "动态文字配置";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabDynamic.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.grpRead.ResumeLayout(false);
            this.grpRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.tpCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.grpBorder.ResumeLayout(false);
            this.grpText.ResumeLayout(false);
            this.tlpText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvText)).EndInit();
            this.tpPermission.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabDynamic;
        private System.Windows.Forms.TabPage tpCommon;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private System.Windows.Forms.GroupBox grpFont;
        private System.Windows.Forms.TabPage tpPermission;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.GroupBox grpRead;
        private Hmi.UI.GeneralAddrPanel dvRead;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.GroupBox grpBorder;
        private Hmi.UI.StringStylePanel stringPanel;
        private Hmi.UI.BorderStylePanel borderPanel;
        private System.Windows.Forms.GroupBox grpText;
        private System.Windows.Forms.TableLayoutPanel tlpText;
        private System.Windows.Forms.DataGridView dgvText;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private Hmi.UI.StringViewPanel viewPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn srcId;
        private System.Windows.Forms.DataGridViewTextBoxColumn srcString;
        private System.Windows.Forms.DataGridViewTextBoxColumn srcBlank;
        private Hmi.UI.SecurityPanel securityPanel;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nudDecimal;
    }
}
