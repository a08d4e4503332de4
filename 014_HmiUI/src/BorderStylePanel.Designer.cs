namespace Hmi.UI
{
    partial class BorderStylePanel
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
            this.tlpBorder = new System.Windows.Forms.TableLayoutPanel();
            this.lblSize = new System.Windows.Forms.Label();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.lblAlpha = new System.Windows.Forms.Label();
            this.trackBarAlpha = new System.Windows.Forms.TrackBar();
            this.tlpBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpBorder
            // 
            this.tlpBorder.ColumnCount = 5;
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBorder.Controls.Add(this.lblSize, 0, 0);
            this.tlpBorder.Controls.Add(this.cmbSize, 1, 0);
            this.tlpBorder.Controls.Add(this.cmbStyle, 3, 0);
            this.tlpBorder.Controls.Add(this.lblStyle, 2, 0);
            this.tlpBorder.Controls.Add(this.lblColor, 0, 1);
            this.tlpBorder.Controls.Add(this.cmbColor, 1, 1);
            this.tlpBorder.Controls.Add(this.lblAlpha, 2, 1);
            this.tlpBorder.Controls.Add(this.trackBarAlpha, 3, 1);
            this.tlpBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBorder.Location = new System.Drawing.Point(0, 0);
            this.tlpBorder.Name = "tlpBorder";
            this.tlpBorder.RowCount = 2;
            this.tlpBorder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpBorder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBorder.Size = new System.Drawing.Size(430, 55);
            this.tlpBorder.TabIndex = 30;
            // 
            // lblSize
            // 
            this.lblSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.Location = new System.Drawing.Point(3, 4);
            this.lblSize.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(42, 17);
            this.lblSize.TabIndex = 26;
            this.lblSize.Text = "粗细";
            // 
            // cmbSize
            // 
            this.cmbSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Location = new System.Drawing.Point(49, 2);
            this.cmbSize.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(128, 22);
            this.cmbSize.TabIndex = 27;
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.CmbSize_SelectedIndexChanged);
            // 
            // cmbStyle
            // 
            this.cmbStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Location = new System.Drawing.Point(279, 2);
            this.cmbStyle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(144, 22);
            this.cmbStyle.TabIndex = 33;
            this.cmbStyle.SelectedIndexChanged += new System.EventHandler(this.CmbStyle_SelectedIndexChanged);
            // 
            // lblStyle
            // 
            this.lblStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStyle.AutoSize = true;
            this.lblStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStyle.Location = new System.Drawing.Point(244, 4);
            this.lblStyle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(32, 17);
            this.lblStyle.TabIndex = 32;
            this.lblStyle.Text = "样式";
            // 
            // lblColor
            // 
            this.lblColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.Location = new System.Drawing.Point(3, 31);
            this.lblColor.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(42, 17);
            this.lblColor.TabIndex = 28;
            this.lblColor.Text = "颜色";
            // 
            // cmbColor
            // 
            this.cmbColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbColor.BackColor = System.Drawing.Color.Black;
            this.cmbColor.Color = System.Drawing.Color.Black;
            this.cmbColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColor.DropDownHeight = 1;
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.DropDownWidth = 1;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.IntegralHeight = false;
            this.cmbColor.ItemHeight = 16;
            this.cmbColor.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColor.Location = new System.Drawing.Point(49, 29);
            this.cmbColor.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(128, 22);
            this.cmbColor.TabIndex = 29;
            this.cmbColor.SelectedColorChanged += new System.EventHandler(this.CmbColorBorder_SelectedColorChanged);
            // 
            // lblAlpha
            // 
            this.lblAlpha.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAlpha.AutoSize = true;
            this.lblAlpha.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlpha.Location = new System.Drawing.Point(244, 31);
            this.lblAlpha.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(32, 17);
            this.lblAlpha.TabIndex = 31;
            this.lblAlpha.Text = "透明";
            this.lblAlpha.Visible = false;
            // 
            // trackBarAlpha
            // 
            this.trackBarAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarAlpha.AutoSize = false;
            this.trackBarAlpha.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarAlpha.Location = new System.Drawing.Point(279, 28);
            this.trackBarAlpha.Maximum = 255;
            this.trackBarAlpha.Name = "tkbAlpha";
            this.trackBarAlpha.Size = new System.Drawing.Size(144, 24);
            this.trackBarAlpha.TabIndex = 30;
            this.trackBarAlpha.TickFrequency = 10;
            this.trackBarAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarAlpha.Visible = false;
            this.trackBarAlpha.ValueChanged += new System.EventHandler(this.TkbAlpha_ValueChanged);
            // 
            // BorderStylePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBorder);
            this.Name = "BorderStylePanel";
            this.Size = new System.Drawing.Size(430, 55);
            this.tlpBorder.ResumeLayout(false);
            this.tlpBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlpha)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpBorder;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.Label lblColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColor;
        private System.Windows.Forms.Label lblAlpha;
        private System.Windows.Forms.TrackBar trackBarAlpha;
    }
}
