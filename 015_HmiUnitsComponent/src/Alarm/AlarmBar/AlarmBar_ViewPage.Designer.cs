namespace Hmi.Units.Component.Alarm.AlarmBar
    {
    partial class AlarmBar_ViewPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmBar_ViewPage));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkFill = new Hmi.UI.CustomControls.XJGroupBox();
            this.cmbFillColor = new Hmi.UI.UserControls.XJInput();
            this.TransparencyTrackBar = new Hmi.UI.CustomTrackBar();
            this.nudTransparency = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.chkBorder = new Hmi.UI.CustomControls.XJGroupBox();
            this.cmbBorderColor = new Hmi.UI.UserControls.XJInput();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlFontStyle = new Hmi.UI.StringStylePanel();
            this.grpFill = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.chkFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTransparency)).BeginInit();
            this.chkBorder.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chkFill, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkBorder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(458, 566);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chkFill
            // 
            this.chkFill.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.chkFill, 2);
            this.chkFill.Controls.Add(this.grpFill);
            this.chkFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkFill.FColor = System.Drawing.Color.Black;
            this.chkFill.LineColor = System.Drawing.Color.Silver;
            this.chkFill.Location = new System.Drawing.Point(3, 62);
            this.chkFill.Name = "chkFill";
            this.chkFill.Size = new System.Drawing.Size(452, 97);
            this.chkFill.TabIndex = 1;
            this.chkFill.TabStop = false;
            this.chkFill.Text = "填充";
            // 
            // cmbFillColor
            // 
            this.cmbFillColor.Location = new System.Drawing.Point(3, 3);
            this.cmbFillColor.MaximumSize = new System.Drawing.Size(5000, 27);
            this.cmbFillColor.Name = "cmbFillColor";
            this.cmbFillColor.Size = new System.Drawing.Size(153, 27);
            this.cmbFillColor.TabIndex = 2;
            this.cmbFillColor.XJAllowEmpty = true;
            this.cmbFillColor.XJColor = System.Drawing.Color.Black;
            this.cmbFillColor.XJDataSource = "";
            this.cmbFillColor.XJDecimalPlaces = 0;
            this.cmbFillColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbFillColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorPicker;
            this.cmbFillColor.XJInputValue = "";
            this.cmbFillColor.XJlbDescribe = "填 充 色";
            this.cmbFillColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbFillColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbFillColor.XJVerfityMode = default(Hmi.UI.Verfity);
            this.cmbFillColor.XJVerifyMax = false;
            // 
            // TransparencyTrackBar
            // 
            this.TransparencyTrackBar.DcimalDigits = 0;
            this.TransparencyTrackBar.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.TransparencyTrackBar.LineRectangle = System.Drawing.RectangleF.Empty; // no resource file: CustomTrackBar works its rectangles out from its size
            this.TransparencyTrackBar.LineWidth = 10F;
            this.TransparencyTrackBar.Location = new System.Drawing.Point(63, 38);
            this.TransparencyTrackBar.MaxValue = 100F;
            this.TransparencyTrackBar.MinValue = 0F;
            this.TransparencyTrackBar.Name = "TransparencyTrackBar";
            this.TransparencyTrackBar.Size = new System.Drawing.Size(159, 20);
            this.TransparencyTrackBar.TabIndex = 15;
            this.TransparencyTrackBar.Text = "barAlpha";
            this.TransparencyTrackBar.TrackRectangle = System.Drawing.RectangleF.Empty; // no resource file: CustomTrackBar works its rectangles out from its size
            this.TransparencyTrackBar.Value = 0F;
            // 
            // nudTransparency
            // 
            this.nudTransparency.Location = new System.Drawing.Point(228, 39);
            this.nudTransparency.Name = "nudTransparency";
            this.nudTransparency.Size = new System.Drawing.Size(50, 21);
            this.nudTransparency.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "透明度(%)";
            // 
            // chkBorder
            // 
            this.chkBorder.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.chkBorder, 2);
            this.chkBorder.Controls.Add(this.cmbBorderColor);
            this.chkBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBorder.FColor = System.Drawing.Color.Black;
            this.chkBorder.LineColor = System.Drawing.Color.Silver;
            this.chkBorder.Location = new System.Drawing.Point(3, 3);
            this.chkBorder.Name = "chkBorder";
            this.chkBorder.Size = new System.Drawing.Size(452, 53);
            this.chkBorder.TabIndex = 0;
            this.chkBorder.TabStop = false;
            this.chkBorder.Text = "外框";
            // 
            // cmbBorderColor
            // 
            this.cmbBorderColor.Location = new System.Drawing.Point(24, 20);
            this.cmbBorderColor.MaximumSize = new System.Drawing.Size(5000, 27);
            this.cmbBorderColor.Name = "cmbBorderColor";
            this.cmbBorderColor.Size = new System.Drawing.Size(153, 27);
            this.cmbBorderColor.TabIndex = 1;
            this.cmbBorderColor.XJAllowEmpty = true;
            this.cmbBorderColor.XJColor = System.Drawing.Color.Black;
            this.cmbBorderColor.XJDataSource = "";
            this.cmbBorderColor.XJDecimalPlaces = 0;
            this.cmbBorderColor.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbBorderColor.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ColorPicker;
            this.cmbBorderColor.XJInputValue = "";
            this.cmbBorderColor.XJlbDescribe = "颜    色";
            this.cmbBorderColor.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cmbBorderColor.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbBorderColor.XJVerfityMode = default(Hmi.UI.Verfity);
            this.cmbBorderColor.XJVerifyMax = false;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.pnlFontStyle);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 165);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 152);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字体设置";
            // 
            // pnlFontStyle
            // 
            this.pnlFontStyle.ForeColorVisible = true;
            this.pnlFontStyle.Location = new System.Drawing.Point(13, 20);
            this.pnlFontStyle.Name = "pnlFontStyle";
            this.pnlFontStyle.Size = new System.Drawing.Size(427, 105);
            this.pnlFontStyle.TabIndex = 1;
            // 
            // grpFill
            // 
            this.grpFill.Controls.Add(this.cmbFillColor);
            this.grpFill.Controls.Add(this.label13);
            this.grpFill.Controls.Add(this.TransparencyTrackBar);
            this.grpFill.Controls.Add(this.nudTransparency);
            this.grpFill.Location = new System.Drawing.Point(21, 20);
            this.grpFill.Name = "grpFill";
            this.grpFill.Size = new System.Drawing.Size(361, 71);
            this.grpFill.TabIndex = 3;
            // 
            // AlarmBar_ViewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AlarmBar_ViewPage";
            this.Size = new System.Drawing.Size(458, 574);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.chkFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTransparency)).EndInit();
            this.chkBorder.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpFill.ResumeLayout(false);
            this.grpFill.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Hmi.UI.CustomControls.XJGroupBox chkBorder;
        private Hmi.UI.UserControls.XJInput cmbBorderColor;
        private Hmi.UI.CustomControls.XJGroupBox chkFill;
        private Hmi.UI.UserControls.XJInput cmbFillColor;
        private Hmi.UI.CustomTrackBar TransparencyTrackBar;
        private System.Windows.Forms.NumericUpDown nudTransparency;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private Hmi.UI.StringStylePanel pnlFontStyle;
        private System.Windows.Forms.Panel grpFill;
        }
    }
