namespace Hmi.Units.Component.Alarm.AlarmBar
{
    partial class AlarmBar_BasicPage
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbTimeFormat = new Hmi.UI.UserControls.XJInput();
            this.cmbDateFormat = new Hmi.UI.UserControls.XJInput();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoTimeReverse = new System.Windows.Forms.RadioButton();
            this.rdoTimeSort = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAlarmLogin = new System.Windows.Forms.Button();
            this.cmbToGroup = new Hmi.UI.UserControls.XJInput();
            this.cmbFromGroup = new Hmi.UI.UserControls.XJInput();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.controlDescPanel1 = new Hmi.UI.ControlDescPanel();
            this.chkUseMultiLan = new Hmi.UI.CustomControls.XJGroupBox();
            this.btnUpMove = new System.Windows.Forms.Button();
            this.btnDownMove = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.dgvPros = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.项目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.标题 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.设置 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.chkUseMultiLan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPros)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUseMultiLan, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 262F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 592);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox4, 2);
            this.groupBox4.Controls.Add(this.cmbTimeFormat);
            this.groupBox4.Controls.Add(this.cmbDateFormat);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 464);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.groupBox4.Size = new System.Drawing.Size(460, 54);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "日期时间格式";
            // 
            // cmbTimeFormat
            // 
            this.cmbTimeFormat.Location = new System.Drawing.Point(205, 20);
            this.cmbTimeFormat.MaximumSize = new System.Drawing.Size(5000, 27);
            this.cmbTimeFormat.Name = "cmbTimeFormat";
            this.cmbTimeFormat.Size = new System.Drawing.Size(174, 27);
            this.cmbTimeFormat.TabIndex = 2;
            this.cmbTimeFormat.XJAllowEmpty = true;
            this.cmbTimeFormat.XJColor = System.Drawing.Color.Black;
            this.cmbTimeFormat.XJDataSource = "";
            this.cmbTimeFormat.XJDecimalPlaces = 0;
            this.cmbTimeFormat.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeFormat.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.cmbTimeFormat.XJInputValue = "";
            this.cmbTimeFormat.XJlbDescribe = "时间格式";
            this.cmbTimeFormat.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbTimeFormat.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbTimeFormat.XJVerfityMode = Hmi.UI.Verfity.None;
            this.cmbTimeFormat.XJVerifyMax = false;
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.Location = new System.Drawing.Point(19, 20);
            this.cmbDateFormat.MaximumSize = new System.Drawing.Size(5000, 27);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Size = new System.Drawing.Size(169, 27);
            this.cmbDateFormat.TabIndex = 1;
            this.cmbDateFormat.XJAllowEmpty = true;
            this.cmbDateFormat.XJColor = System.Drawing.Color.Black;
            this.cmbDateFormat.XJDataSource = "";
            this.cmbDateFormat.XJDecimalPlaces = 0;
            this.cmbDateFormat.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.cmbDateFormat.XJInputValue = "";
            this.cmbDateFormat.XJlbDescribe = "日期格式";
            this.cmbDateFormat.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbDateFormat.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbDateFormat.XJVerfityMode = Hmi.UI.Verfity.None;
            this.cmbDateFormat.XJVerifyMax = false;
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 2);
            this.groupBox3.Controls.Add(this.rdoTimeReverse);
            this.groupBox3.Controls.Add(this.rdoTimeSort);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 414);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.groupBox3.Size = new System.Drawing.Size(460, 44);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "排序";
            // 
            // rdoTimeReverse
            // 
            this.rdoTimeReverse.AutoSize = true;
            this.rdoTimeReverse.Location = new System.Drawing.Point(141, 20);
            this.rdoTimeReverse.Name = "rdoTimeReverse";
            this.rdoTimeReverse.Size = new System.Drawing.Size(71, 16);
            this.rdoTimeReverse.TabIndex = 4;
            this.rdoTimeReverse.TabStop = true;
            this.rdoTimeReverse.Text = "时间逆序";
            this.rdoTimeReverse.UseVisualStyleBackColor = true;
            // 
            // rdoTimeSort
            // 
            this.rdoTimeSort.AutoSize = true;
            this.rdoTimeSort.Location = new System.Drawing.Point(19, 20);
            this.rdoTimeSort.Name = "rdoTimeSort";
            this.rdoTimeSort.Size = new System.Drawing.Size(71, 16);
            this.rdoTimeSort.TabIndex = 3;
            this.rdoTimeSort.TabStop = true;
            this.rdoTimeSort.Text = "时间顺序";
            this.rdoTimeSort.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.btnAlarmLogin);
            this.groupBox1.Controls.Add(this.cmbToGroup);
            this.groupBox1.Controls.Add(this.cmbFromGroup);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(460, 51);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报警来源";
            // 
            // btnAlarmLogin
            // 
            this.btnAlarmLogin.Location = new System.Drawing.Point(298, 20);
            this.btnAlarmLogin.Name = "btnAlarmLogin";
            this.btnAlarmLogin.Size = new System.Drawing.Size(64, 23);
            this.btnAlarmLogin.TabIndex = 20;
            this.btnAlarmLogin.Text = "报警录入";
            this.btnAlarmLogin.UseVisualStyleBackColor = true;
            // 
            // cmbToGroup
            // 
            this.cmbToGroup.Location = new System.Drawing.Point(193, 18);
            this.cmbToGroup.MaximumSize = new System.Drawing.Size(5000, 27);
            this.cmbToGroup.Name = "cmbToGroup";
            this.cmbToGroup.Size = new System.Drawing.Size(88, 25);
            this.cmbToGroup.TabIndex = 1;
            this.cmbToGroup.XJAllowEmpty = true;
            this.cmbToGroup.XJColor = System.Drawing.Color.Black;
            this.cmbToGroup.XJDataSource = "";
            this.cmbToGroup.XJDecimalPlaces = 0;
            this.cmbToGroup.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToGroup.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.cmbToGroup.XJInputValue = "";
            this.cmbToGroup.XJlbDescribe = "~";
            this.cmbToGroup.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbToGroup.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbToGroup.XJVerfityMode = Hmi.UI.Verfity.None;
            this.cmbToGroup.XJVerifyMax = false;
            // 
            // cmbFromGroup
            // 
            this.cmbFromGroup.Location = new System.Drawing.Point(19, 18);
            this.cmbFromGroup.MaximumSize = new System.Drawing.Size(5000, 27);
            this.cmbFromGroup.Name = "cmbFromGroup";
            this.cmbFromGroup.Size = new System.Drawing.Size(157, 27);
            this.cmbFromGroup.TabIndex = 0;
            this.cmbFromGroup.XJAllowEmpty = true;
            this.cmbFromGroup.XJColor = System.Drawing.Color.Black;
            this.cmbFromGroup.XJDataSource = "";
            this.cmbFromGroup.XJDecimalPlaces = 0;
            this.cmbFromGroup.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromGroup.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
            this.cmbFromGroup.XJInputValue = "";
            this.cmbFromGroup.XJlbDescribe = "显示组别范围";
            this.cmbFromGroup.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbFromGroup.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbFromGroup.XJVerfityMode = Hmi.UI.Verfity.None;
            this.cmbFromGroup.XJVerifyMax = false;
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.controlDescPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 86);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "控件信息";
            // 
            // controlDescPanel1
            // 
            this.controlDescPanel1.Location = new System.Drawing.Point(16, 19);
            this.controlDescPanel1.Name = "controlDescPanel1";
            this.controlDescPanel1.Size = new System.Drawing.Size(363, 60);
            this.controlDescPanel1.TabIndex = 0;
            // 
            // chkUseMultiLan
            // 
            this.chkUseMultiLan.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.chkUseMultiLan, 2);
            this.chkUseMultiLan.Controls.Add(this.btnUpMove);
            this.chkUseMultiLan.Controls.Add(this.btnDownMove);
            this.chkUseMultiLan.Controls.Add(this.btnDefault);
            this.chkUseMultiLan.Controls.Add(this.dgvPros);
            this.chkUseMultiLan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkUseMultiLan.FColor = System.Drawing.Color.Black;
            this.chkUseMultiLan.LineColor = System.Drawing.Color.Silver;
            this.chkUseMultiLan.Location = new System.Drawing.Point(3, 152);
            this.chkUseMultiLan.Name = "chkUseMultiLan";
            this.chkUseMultiLan.Size = new System.Drawing.Size(460, 256);
            this.chkUseMultiLan.TabIndex = 5;
            this.chkUseMultiLan.TabStop = false;
            this.chkUseMultiLan.Text = "使用多语言";
            // 
            // btnUpMove
            // 
            this.btnUpMove.BackColor = System.Drawing.Color.White;
            this.btnUpMove.Location = new System.Drawing.Point(6, 227);
            this.btnUpMove.Name = "btnUpMove";
            this.btnUpMove.Size = new System.Drawing.Size(129, 23);
            this.btnUpMove.TabIndex = 17;
            this.btnUpMove.Text = "上移";
            this.btnUpMove.UseVisualStyleBackColor = false;
            // 
            // btnDownMove
            // 
            this.btnDownMove.BackColor = System.Drawing.Color.White;
            this.btnDownMove.Location = new System.Drawing.Point(141, 227);
            this.btnDownMove.Name = "btnDownMove";
            this.btnDownMove.Size = new System.Drawing.Size(117, 23);
            this.btnDownMove.TabIndex = 18;
            this.btnDownMove.Text = "下移";
            this.btnDownMove.UseVisualStyleBackColor = false;
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = System.Drawing.Color.White;
            this.btnDefault.Location = new System.Drawing.Point(264, 227);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(124, 23);
            this.btnDefault.TabIndex = 19;
            this.btnDefault.Text = "恢复默认排序";
            this.btnDefault.UseVisualStyleBackColor = false;
            // 
            // dgvPros
            // 
            this.dgvPros.AllowUserToAddRows = false;
            this.dgvPros.AllowUserToResizeRows = false;
            this.dgvPros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPros.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPros.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvPros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.项目,
            this.标题,
            this.设置});
            this.dgvPros.Location = new System.Drawing.Point(6, 25);
            this.dgvPros.Name = "dgvPros";
            this.dgvPros.RowHeadersVisible = false;
            this.dgvPros.RowTemplate.Height = 23;
            this.dgvPros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPros.Size = new System.Drawing.Size(448, 198);
            this.dgvPros.TabIndex = 16;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsSelect";
            this.dataGridViewCheckBoxColumn1.FillWeight = 53.14877F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // 项目
            // 
            this.项目.DataPropertyName = "Project";
            this.项目.FillWeight = 136.2601F;
            this.项目.HeaderText = "项目";
            this.项目.Name = "项目";
            this.项目.ReadOnly = true;
            // 
            // 标题
            // 
            this.标题.DataPropertyName = "Describe";
            this.标题.FillWeight = 136.2601F;
            this.标题.HeaderText = "标题描述";
            this.标题.Name = "标题";
            this.标题.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // 设置
            // 
            this.设置.DataPropertyName = "Setting";
            this.设置.FillWeight = 38.07107F;
            this.设置.HeaderText = "设置";
            this.设置.Name = "设置";
            this.设置.Visible = false;
            // 
            // AlarmBar_BasicPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AlarmBar_BasicPage";
            this.Size = new System.Drawing.Size(466, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.chkUseMultiLan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPros)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Hmi.UI.ControlDescPanel controlDescPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAlarmLogin;
        private Hmi.UI.UserControls.XJInput cmbToGroup;
        private Hmi.UI.UserControls.XJInput cmbFromGroup;
        private Hmi.UI.CustomControls.XJGroupBox chkUseMultiLan;
        private System.Windows.Forms.DataGridView dgvPros;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 项目;
        private System.Windows.Forms.DataGridViewTextBoxColumn 标题;
        private System.Windows.Forms.DataGridViewButtonColumn 设置;
        private System.Windows.Forms.Button btnUpMove;
        private System.Windows.Forms.Button btnDownMove;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoTimeReverse;
        private System.Windows.Forms.RadioButton rdoTimeSort;
        private System.Windows.Forms.GroupBox groupBox4;
        private Hmi.UI.UserControls.XJInput cmbTimeFormat;
        private Hmi.UI.UserControls.XJInput cmbDateFormat;
    }
}
