namespace Hmi.Units.Component.SpecialCtrl.SearchAndReplaceFonts
{
    partial class FontReplaceForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.rdoReplace = new System.Windows.Forms.RadioButton();
            this.rdoSearch = new System.Windows.Forms.RadioButton();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblSearchFont = new System.Windows.Forms.Label();
            this.lblSearchRange = new System.Windows.Forms.Label();
            this.cmbSearchFont = new System.Windows.Forms.ComboBox();
            this.cmbSearchRange = new System.Windows.Forms.ComboBox();
            this.chkSysWindows = new System.Windows.Forms.CheckBox();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.txtStartWinNo = new System.Windows.Forms.TextBox();
            this.txtEndWinNo = new System.Windows.Forms.TextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblReplace = new System.Windows.Forms.Label();
            this.lblReplaceFont = new System.Windows.Forms.Label();
            this.cmbReplaceFont = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.dgvFonts = new System.Windows.Forms.DataGridView();
            this.chkAllChecked = new System.Windows.Forms.CheckBox();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.font = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSearchStyle = new System.Windows.Forms.ComboBox();
            this.cmbReplaceStyle = new System.Windows.Forms.ComboBox();
            this.tlpBase.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFonts)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 7;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.lblSearch, 0, 1);
            this.tlpBase.Controls.Add(this.lblSearchFont, 0, 2);
            this.tlpBase.Controls.Add(this.lblSearchRange, 0, 3);
            this.tlpBase.Controls.Add(this.cmbSearchFont, 1, 2);
            this.tlpBase.Controls.Add(this.chkSysWindows, 6, 3);
            this.tlpBase.Controls.Add(this.lblNo, 2, 4);
            this.tlpBase.Controls.Add(this.txtStartWinNo, 3, 4);
            this.tlpBase.Controls.Add(this.txtEndWinNo, 5, 4);
            this.tlpBase.Controls.Add(this.lblRange, 4, 4);
            this.tlpBase.Controls.Add(this.rdoReplace, 5, 0);
            this.tlpBase.Controls.Add(this.lblReplace, 0, 5);
            this.tlpBase.Controls.Add(this.lblReplaceFont, 0, 6);
            this.tlpBase.Controls.Add(this.chkManual, 0, 4);
            this.tlpBase.Controls.Add(this.btnReplace, 5, 7);
            this.tlpBase.Controls.Add(this.btnReplaceAll, 6, 7);
            this.tlpBase.Controls.Add(this.btnSearch, 6, 4);
            this.tlpBase.Controls.Add(this.cmbSearchRange, 1, 3);
            this.tlpBase.Controls.Add(this.cmbReplaceFont, 1, 6);
            this.tlpBase.Controls.Add(this.rdoSearch, 1, 0);
            this.tlpBase.Controls.Add(this.pnlSearch, 0, 8);
            this.tlpBase.Controls.Add(this.cmbSearchStyle, 6, 2);
            this.tlpBase.Controls.Add(this.cmbReplaceStyle, 6, 6);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpBase.Location = new System.Drawing.Point(16, 3);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 9;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(440, 583);
            this.tlpBase.TabIndex = 1;
            // 
            // rdoReplace
            // 
            this.rdoReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoReplace.AutoSize = true;
            this.rdoReplace.Location = new System.Drawing.Point(263, 3);
            this.rdoReplace.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.rdoReplace.Name = "rdoReplace";
            this.rdoReplace.Size = new System.Drawing.Size(50, 21);
            this.rdoReplace.TabIndex = 1;
            this.rdoReplace.Text = "替换";
            this.rdoReplace.UseVisualStyleBackColor = true;
            // 
            // rdoSearch
            // 
            this.rdoSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoSearch.AutoSize = true;
            this.rdoSearch.Checked = true;
            this.tlpBase.SetColumnSpan(this.rdoSearch, 2);
            this.rdoSearch.Location = new System.Drawing.Point(88, 3);
            this.rdoSearch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rdoSearch.Name = "rdoSearch";
            this.rdoSearch.Size = new System.Drawing.Size(50, 21);
            this.rdoSearch.TabIndex = 0;
            this.rdoSearch.TabStop = true;
            this.rdoSearch.Text = "查找";
            this.rdoSearch.UseVisualStyleBackColor = true;
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(3, 32);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(52, 17);
            this.lblSearch.TabIndex = 2;
            this.lblSearch.Text = "查     找";
            // 
            // lblSearchFont
            // 
            this.lblSearchFont.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSearchFont.AutoSize = true;
            this.lblSearchFont.Location = new System.Drawing.Point(26, 65);
            this.lblSearchFont.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSearchFont.Name = "lblSearchFont";
            this.lblSearchFont.Size = new System.Drawing.Size(56, 17);
            this.lblSearchFont.TabIndex = 3;
            this.lblSearchFont.Text = "字      体";
            // 
            // lblSearchRange
            // 
            this.lblSearchRange.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSearchRange.AutoSize = true;
            this.lblSearchRange.Location = new System.Drawing.Point(26, 99);
            this.lblSearchRange.Name = "lblSearchRange";
            this.lblSearchRange.Size = new System.Drawing.Size(56, 17);
            this.lblSearchRange.TabIndex = 4;
            this.lblSearchRange.Text = "查找范围";
            // 
            // cmbSearchFont
            // 
            this.cmbSearchFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tlpBase.SetColumnSpan(this.cmbSearchFont, 5);
            this.cmbSearchFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchFont.FormattingEnabled = true;
            this.cmbSearchFont.Location = new System.Drawing.Point(88, 63);
            this.cmbSearchFont.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cmbSearchFont.Name = "cmbSearchFont";
            this.cmbSearchFont.Size = new System.Drawing.Size(222, 25);
            this.cmbSearchFont.TabIndex = 5;
            // 
            // cmbSearchRange
            // 
            this.cmbSearchRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.SetColumnSpan(this.cmbSearchRange, 5);
            this.cmbSearchRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSearchRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchRange.FormattingEnabled = true;
            this.cmbSearchRange.Location = new System.Drawing.Point(88, 96);
            this.cmbSearchRange.Name = "cmbSearchRange";
            this.cmbSearchRange.Size = new System.Drawing.Size(222, 24);
            this.cmbSearchRange.TabIndex = 6;
            // 
            // chkSysWindows
            // 
            this.chkSysWindows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSysWindows.AutoSize = true;
            this.chkSysWindows.Location = new System.Drawing.Point(323, 97);
            this.chkSysWindows.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkSysWindows.Name = "chkSysWindows";
            this.chkSysWindows.Size = new System.Drawing.Size(99, 21);
            this.chkSysWindows.TabIndex = 7;
            this.chkSysWindows.Text = "查找系统画面";
            this.chkSysWindows.UseVisualStyleBackColor = true;
            // 
            // chkManual
            // 
            this.chkManual.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkManual.AutoSize = true;
            this.chkManual.Checked = true;
            this.chkManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpBase.SetColumnSpan(this.chkManual, 2);
            this.chkManual.Location = new System.Drawing.Point(30, 132);
            this.chkManual.Margin = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(75, 21);
            this.chkManual.TabIndex = 8;
            this.chkManual.Text = "手动输入";
            this.chkManual.UseVisualStyleBackColor = true;
            // 
            // lblNo
            // 
            this.lblNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(108, 133);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(32, 17);
            this.lblNo.TabIndex = 9;
            this.lblNo.Text = "编号";
            // 
            // txtStartWinNo
            // 
            this.txtStartWinNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStartWinNo.Location = new System.Drawing.Point(146, 130);
            this.txtStartWinNo.Name = "txtStartWinNo";
            this.txtStartWinNo.Size = new System.Drawing.Size(69, 23);
            this.txtStartWinNo.TabIndex = 10;
            // 
            // txtEndWinNo
            // 
            this.txtEndWinNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEndWinNo.Location = new System.Drawing.Point(241, 130);
            this.txtEndWinNo.Name = "txtEndWinNo";
            this.txtEndWinNo.Size = new System.Drawing.Size(69, 23);
            this.txtEndWinNo.TabIndex = 11;
            // 
            // lblRange
            // 
            this.lblRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(221, 133);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(14, 17);
            this.lblRange.TabIndex = 12;
            this.lblRange.Text = "~";
            // 
            // lblReplace
            // 
            this.lblReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReplace.AutoSize = true;
            this.lblReplace.Enabled = false;
            this.lblReplace.Location = new System.Drawing.Point(3, 169);
            this.lblReplace.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(52, 17);
            this.lblReplace.TabIndex = 13;
            this.lblReplace.Text = "替     换";
            // 
            // lblReplaceFont
            // 
            this.lblReplaceFont.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReplaceFont.AutoSize = true;
            this.lblReplaceFont.Enabled = false;
            this.lblReplaceFont.Location = new System.Drawing.Point(26, 201);
            this.lblReplaceFont.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblReplaceFont.Name = "lblReplaceFont";
            this.lblReplaceFont.Size = new System.Drawing.Size(56, 17);
            this.lblReplaceFont.TabIndex = 14;
            this.lblReplaceFont.Text = "字      体";
            // 
            // cmbReplaceFont
            // 
            this.cmbReplaceFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tlpBase.SetColumnSpan(this.cmbReplaceFont, 5);
            this.cmbReplaceFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReplaceFont.Enabled = false;
            this.cmbReplaceFont.FormattingEnabled = true;
            this.cmbReplaceFont.Location = new System.Drawing.Point(88, 199);
            this.cmbReplaceFont.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cmbReplaceFont.Name = "cmbReplaceFont";
            this.cmbReplaceFont.Size = new System.Drawing.Size(222, 25);
            this.cmbReplaceFont.TabIndex = 15;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSearch.Location = new System.Drawing.Point(336, 129);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(79, 25);
            this.btnSearch.TabIndex = 16;
            this.btnSearch.Text = "查      找";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // btnReplace
            // 
            this.btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReplace.Enabled = false;
            this.btnReplace.Location = new System.Drawing.Point(241, 233);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(69, 26);
            this.btnReplace.TabIndex = 18;
            this.btnReplace.Text = "替      换";
            this.btnReplace.UseVisualStyleBackColor = true;
            // 
            // btnReplaceAll
            // 
            this.btnReplaceAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReplaceAll.Enabled = false;
            this.btnReplaceAll.Location = new System.Drawing.Point(336, 233);
            this.btnReplaceAll.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(79, 26);
            this.btnReplaceAll.TabIndex = 19;
            this.btnReplaceAll.Text = "全部替换";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "名      称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 121;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Shape";
            this.dataGridViewTextBoxColumn2.HeaderText = "位      置";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 152;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Css";
            this.dataGridViewTextBoxColumn3.FillWeight = 80F;
            this.dataGridViewTextBoxColumn3.HeaderText = "字      体";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 152;
            // 
            // pnlSearch
            // 
            this.tlpBase.SetColumnSpan(this.pnlSearch, 7);
            this.pnlSearch.Controls.Add(this.chkAllChecked);
            this.pnlSearch.Controls.Add(this.dgvFonts);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(3, 275);
            this.pnlSearch.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSearch.Size = new System.Drawing.Size(434, 264);
            this.pnlSearch.TabIndex = 20;
            // 
            // dgvFonts
            // 
            this.dgvFonts.AllowUserToAddRows = false;
            this.dgvFonts.AllowUserToResizeColumns = false;
            this.dgvFonts.AllowUserToResizeRows = false;
            this.dgvFonts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFonts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFonts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFonts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFonts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFonts.ColumnHeadersHeight = 24;
            this.dgvFonts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFonts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.name,
            this.position,
            this.font});
            this.dgvFonts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFonts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgvFonts.EnableHeadersVisualStyles = false;
            this.dgvFonts.Location = new System.Drawing.Point(1, 1);
            this.dgvFonts.Name = "dgvFonts";
            this.dgvFonts.RowHeadersVisible = false;
            this.dgvFonts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFonts.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvFonts.RowTemplate.Height = 23;
            this.dgvFonts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFonts.Size = new System.Drawing.Size(432, 262);
            this.dgvFonts.TabIndex = 21;
            // 
            // chkAllChecked
            // 
            this.chkAllChecked.AutoSize = true;
            this.chkAllChecked.BackColor = System.Drawing.SystemColors.Control;
            this.chkAllChecked.Location = new System.Drawing.Point(6, 3);
            this.chkAllChecked.Name = "chkAllChecked";
            this.chkAllChecked.Size = new System.Drawing.Size(51, 21);
            this.chkAllChecked.TabIndex = 22;
            this.chkAllChecked.Text = "全选";
            this.chkAllChecked.UseVisualStyleBackColor = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsChecked";
            this.dataGridViewCheckBoxColumn1.FillWeight = 42F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 56;
            // 
            // check
            // 
            this.check.DataPropertyName = "IsChecked";
            this.check.FillWeight = 40F;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // name
            // 
            this.name.DataPropertyName = "Name";
            this.name.FillWeight = 80F;
            this.name.HeaderText = "名      称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // position
            // 
            this.position.DataPropertyName = "Shape";
            this.position.HeaderText = "位      置";
            this.position.Name = "position";
            this.position.ReadOnly = true;
            this.position.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // font
            // 
            this.font.DataPropertyName = "Css";
            this.font.FillWeight = 80F;
            this.font.HeaderText = "字      体";
            this.font.Name = "font";
            this.font.ReadOnly = true;
            this.font.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmbSearchStyle
            // 
            this.cmbSearchStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbSearchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchStyle.FormattingEnabled = true;
            this.cmbSearchStyle.Location = new System.Drawing.Point(316, 63);
            this.cmbSearchStyle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cmbSearchStyle.Name = "cmbSearchStyle";
            this.cmbSearchStyle.Size = new System.Drawing.Size(99, 25);
            this.cmbSearchStyle.TabIndex = 21;
            // 
            // cmbReplaceStyle
            // 
            this.cmbReplaceStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbReplaceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReplaceStyle.FormattingEnabled = true;
            this.cmbReplaceStyle.Location = new System.Drawing.Point(316, 199);
            this.cmbReplaceStyle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cmbReplaceStyle.Name = "cmbReplaceStyle";
            this.cmbReplaceStyle.Size = new System.Drawing.Size(99, 25);
            this.cmbReplaceStyle.TabIndex = 22;
            // 
            // FontReplaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(472, 629);
            this.Controls.Add(this.tlpBase);
            this.Name = "FontReplaceForm";
            this.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.Text = "字体替换";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFonts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.RadioButton rdoReplace;
        private System.Windows.Forms.RadioButton rdoSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblSearchFont;
        private System.Windows.Forms.Label lblSearchRange;
        private System.Windows.Forms.ComboBox cmbSearchFont;
        private System.Windows.Forms.ComboBox cmbSearchRange;
        private System.Windows.Forms.CheckBox chkSysWindows;
        private System.Windows.Forms.CheckBox chkManual;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.TextBox txtStartWinNo;
        private System.Windows.Forms.TextBox txtEndWinNo;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.Label lblReplaceFont;
        private System.Windows.Forms.ComboBox cmbReplaceFont;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnReplaceAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.DataGridView dgvFonts;
        private System.Windows.Forms.CheckBox chkAllChecked;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn position;
        private System.Windows.Forms.DataGridViewTextBoxColumn font;
        private System.Windows.Forms.ComboBox cmbSearchStyle;
        private System.Windows.Forms.ComboBox cmbReplaceStyle;
    }
}
