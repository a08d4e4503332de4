namespace Hmi.UI
{
    partial class GifPictureVarySettingPanel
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

        private void InitializeComponent()
        {
            this.ckbx_UseRotate = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ckbx_UseFadeout = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxColorPicker = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.btnPickColor = new System.Windows.Forms.Button();
            this.rotatPt_RotatePecent = new CircleRotatePointer();
            this.panelRotate = new System.Windows.Forms.Panel();
            this.panelFadeout = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.panelRotate.SuspendLayout();
            this.panelFadeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbx_UseRotate
            // 
            this.ckbx_UseRotate.AutoSize = true;
            this.ckbx_UseRotate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbx_UseRotate.Location = new System.Drawing.Point(19, 15);
            this.ckbx_UseRotate.Name = "ckbx_UseRotate";
            this.ckbx_UseRotate.Size = new System.Drawing.Size(51, 21);
            this.ckbx_UseRotate.TabIndex = 0;
            this.ckbx_UseRotate.Text = "旋转";
            this.ckbx_UseRotate.UseVisualStyleBackColor = true;
            this.ckbx_UseRotate.CheckedChanged += new System.EventHandler(this.ckbx_UseRotate_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(4, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "旋转角度：";
            // 
            // numericUpDown
            // 
            this.numericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numericUpDown.Location = new System.Drawing.Point(64, 0);
            this.numericUpDown.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(97, 23);
            this.numericUpDown.TabIndex = 2;
            this.numericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // ckbx_UseFadeout
            // 
            this.ckbx_UseFadeout.AutoSize = true;
            this.ckbx_UseFadeout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckbx_UseFadeout.Location = new System.Drawing.Point(19, 181);
            this.ckbx_UseFadeout.Name = "ckbx_UseFadeout";
            this.ckbx_UseFadeout.Size = new System.Drawing.Size(75, 21);
            this.ckbx_UseFadeout.TabIndex = 4;
            this.ckbx_UseFadeout.Text = "透明处理";
            this.ckbx_UseFadeout.UseVisualStyleBackColor = true;
            this.ckbx_UseFadeout.CheckedChanged += new System.EventHandler(this.ckbx_UseFadeout_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "使用指定颜色";
            // 
            // comboBoxColorPicker
            // 
            this.comboBoxColorPicker.BackColor = System.Drawing.Color.Black;
            this.comboBoxColorPicker.Color = System.Drawing.Color.Black;
            this.comboBoxColorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxColorPicker.DropDownHeight = 1;
            this.comboBoxColorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorPicker.DropDownWidth = 1;
            this.comboBoxColorPicker.FormattingEnabled = true;
            this.comboBoxColorPicker.IntegralHeight = false;
            this.comboBoxColorPicker.ItemHeight = 16;
            this.comboBoxColorPicker.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.comboBoxColorPicker.Location = new System.Drawing.Point(86, 5);
            this.comboBoxColorPicker.Name = "comboBoxColorPicker";
            this.comboBoxColorPicker.Size = new System.Drawing.Size(90, 22);
            this.comboBoxColorPicker.TabIndex = 6;
            this.comboBoxColorPicker.SelectedColorChanged += new System.EventHandler(this.comboBoxColorPicker1_SelectedColorChanged);
            // 
            // btnPickColor
            // 
            this.btnPickColor.Location = new System.Drawing.Point(182, 4);
            this.btnPickColor.Name = "btnPickColor";
            this.btnPickColor.Size = new System.Drawing.Size(25, 25);
            this.btnPickColor.TabIndex = 7;
            this.btnPickColor.UseVisualStyleBackColor = true;
            this.btnPickColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPickColor_MouseClick);
            // 
            // rotatPt_RotatePecent
            // 
            this.rotatPt_RotatePecent.DcimalDigits = 0;
            this.rotatPt_RotatePecent.IsLimitAngleRange = false;
            this.rotatPt_RotatePecent.LineColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.rotatPt_RotatePecent.Location = new System.Drawing.Point(44, 36);
            this.rotatPt_RotatePecent.Name = "rotatPt_RotatePecent";
            this.rotatPt_RotatePecent.Size = new System.Drawing.Size(100, 100);
            this.rotatPt_RotatePecent.TabIndex = 3;
            this.rotatPt_RotatePecent.Text = "circleRotatePointer1";
            this.rotatPt_RotatePecent.Value = 0;
            this.rotatPt_RotatePecent.ValueChanged += new System.EventHandler(this.OnRotateToolPointerMove);
            // 
            // panelRotate
            // 
            this.panelRotate.Controls.Add(this.rotatPt_RotatePecent);
            this.panelRotate.Controls.Add(this.numericUpDown);
            this.panelRotate.Controls.Add(this.label1);
            this.panelRotate.Location = new System.Drawing.Point(55, 32);
            this.panelRotate.Name = "panelRotate";
            this.panelRotate.Size = new System.Drawing.Size(192, 149);
            this.panelRotate.TabIndex = 8;
            // 
            // panelFadeout
            // 
            this.panelFadeout.Controls.Add(this.btnPickColor);
            this.panelFadeout.Controls.Add(this.comboBoxColorPicker);
            this.panelFadeout.Controls.Add(this.label2);
            this.panelFadeout.Location = new System.Drawing.Point(55, 203);
            this.panelFadeout.Name = "panelFadeout";
            this.panelFadeout.Size = new System.Drawing.Size(232, 36);
            this.panelFadeout.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(253, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 10;
            // 
            // GifPictureVarySettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelFadeout);
            this.Controls.Add(this.panelRotate);
            this.Controls.Add(this.ckbx_UseFadeout);
            this.Controls.Add(this.ckbx_UseRotate);
            this.Name = "GifPictureVarySettingPanel";
            this.Size = new System.Drawing.Size(326, 245);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.panelRotate.ResumeLayout(false);
            this.panelRotate.PerformLayout();
            this.panelFadeout.ResumeLayout(false);
            this.panelFadeout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckbx_UseRotate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private CircleRotatePointer rotatPt_RotatePecent;
        private System.Windows.Forms.CheckBox ckbx_UseFadeout;
        private System.Windows.Forms.Label label2;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker;
        private System.Windows.Forms.Button btnPickColor;
        private System.Windows.Forms.Panel panelRotate;
        private System.Windows.Forms.Panel panelFadeout;
        private System.Windows.Forms.Label label3;
    }
}
