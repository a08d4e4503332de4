namespace Hmi.UI
{
    partial class StringStylePanel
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
            this.components = new System.ComponentModel.Container();
            this.tlpFont = new System.Windows.Forms.TableLayoutPanel();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.chkAutoSize = new System.Windows.Forms.CheckBox();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblAlpha = new System.Windows.Forms.Label();
            this.cmbAlpha = new System.Windows.Forms.ComboBox();
            this.tkbAlpha = new System.Windows.Forms.TrackBar();
            this.pnlStyle = new System.Windows.Forms.Panel();
            this.chkUnderLine = new System.Windows.Forms.CheckBox();
            this.chkDelLine = new System.Windows.Forms.CheckBox();
            this.lblAlign = new System.Windows.Forms.Label();
            this.cmbAlign = new Hmi.UI.ComboBoxExAlignStyle(this.components);
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbFontStyle = new System.Windows.Forms.ComboBox();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.tlpFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbAlpha)).BeginInit();
            this.pnlStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFont
            // 
            this.tlpFont.ColumnCount = 5;
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFont.Controls.Add(this.lblFontSize, 2, 1);
            this.tlpFont.Controls.Add(this.chkAutoSize, 3, 2);
            this.tlpFont.Controls.Add(this.cmbFont, 1, 0);
            this.tlpFont.Controls.Add(this.lblFont, 0, 0);
            this.tlpFont.Controls.Add(this.lblAlpha, 0, 4);
            this.tlpFont.Controls.Add(this.cmbAlpha, 3, 4);
            this.tlpFont.Controls.Add(this.tkbAlpha, 1, 4);
            this.tlpFont.Controls.Add(this.pnlStyle, 1, 3);
            this.tlpFont.Controls.Add(this.lblAlign, 0, 2);
            this.tlpFont.Controls.Add(this.cmbAlign, 1, 2);
            this.tlpFont.Controls.Add(this.lblColor, 0, 1);
            this.tlpFont.Controls.Add(this.cmbColor, 1, 1);
            this.tlpFont.Controls.Add(this.cmbFontStyle, 3, 0);
            this.tlpFont.Controls.Add(this.cmbSize, 3, 1);
            this.tlpFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFont.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpFont.Location = new System.Drawing.Point(0, 0);
            this.tlpFont.Name = "tlpFont";
            this.tlpFont.RowCount = 5;
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFont.Size = new System.Drawing.Size(430, 130);
            this.tlpFont.TabIndex = 25;
            // 
            // lblFontSize
            // 
            this.lblFontSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFontSize.Location = new System.Drawing.Point(244, 31);
            this.lblFontSize.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(32, 17);
            this.lblFontSize.TabIndex = 29;
            this.lblFontSize.Text = "大小";
            // 
            // chkAutoSize
            // 
            this.chkAutoSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoSize.AutoSize = true;
            this.chkAutoSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAutoSize.Location = new System.Drawing.Point(279, 55);
            this.chkAutoSize.Name = "chkAutoSize";
            this.chkAutoSize.Size = new System.Drawing.Size(87, 20);
            this.chkAutoSize.TabIndex = 17;
            this.chkAutoSize.Text = "自适应尺寸";
            this.chkAutoSize.UseVisualStyleBackColor = true;
            // 
            // cmbFont
            // 
            this.cmbFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFont.SetColumnSpan(this.cmbFont, 2);
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Location = new System.Drawing.Point(38, 1);
            this.cmbFont.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(235, 25);
            this.cmbFont.TabIndex = 13;
            // 
            // lblFont
            // 
            this.lblFont.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFont.Location = new System.Drawing.Point(3, 5);
            this.lblFont.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(32, 17);
            this.lblFont.TabIndex = 0;
            this.lblFont.Text = "字体";
            // 
            // lblAlpha
            // 
            this.lblAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAlpha.AutoSize = true;
            this.lblAlpha.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlpha.Location = new System.Drawing.Point(3, 105);
            this.lblAlpha.Margin = new System.Windows.Forms.Padding(3, 5, 0, 0);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(32, 17);
            this.lblAlpha.TabIndex = 23;
            this.lblAlpha.Text = "透明";
            this.lblAlpha.Visible = false;
            // 
            // cmbAlpha
            // 
            this.cmbAlpha.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAlpha.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAlpha.FormattingEnabled = true;
            this.cmbAlpha.Location = new System.Drawing.Point(279, 103);
            this.cmbAlpha.Name = "cmbAlpha";
            this.cmbAlpha.Size = new System.Drawing.Size(65, 23);
            this.cmbAlpha.TabIndex = 0;
            this.cmbAlpha.Visible = false;
            // 
            // tkbAlpha
            // 
            this.tkbAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tkbAlpha.AutoSize = false;
            this.tkbAlpha.BackColor = System.Drawing.SystemColors.Window;
            this.tlpFont.SetColumnSpan(this.tkbAlpha, 2);
            this.tkbAlpha.Location = new System.Drawing.Point(38, 103);
            this.tkbAlpha.Maximum = 255;
            this.tkbAlpha.Name = "tkbAlpha";
            this.tkbAlpha.Size = new System.Drawing.Size(235, 22);
            this.tkbAlpha.SmallChange = 10;
            this.tkbAlpha.TabIndex = 19;
            this.tkbAlpha.TickFrequency = 10;
            this.tkbAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tkbAlpha.Value = 255;
            this.tkbAlpha.Visible = false;
            // 
            // pnlStyle
            // 
            this.pnlStyle.Controls.Add(this.chkUnderLine);
            this.pnlStyle.Controls.Add(this.chkDelLine);
            this.pnlStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStyle.Location = new System.Drawing.Point(38, 78);
            this.pnlStyle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlStyle.Name = "pnlStyle";
            this.pnlStyle.Size = new System.Drawing.Size(139, 22);
            this.pnlStyle.TabIndex = 26;
            this.pnlStyle.Visible = false;
            // 
            // chkUnderLine
            // 
            this.chkUnderLine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUnderLine.AutoSize = true;
            this.chkUnderLine.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkUnderLine.Location = new System.Drawing.Point(0, 1);
            this.chkUnderLine.Name = "chkUnderLine";
            this.chkUnderLine.Size = new System.Drawing.Size(63, 21);
            this.chkUnderLine.TabIndex = 1;
            this.chkUnderLine.Text = "下划线";
            this.chkUnderLine.UseVisualStyleBackColor = true;
            this.chkUnderLine.CheckedChanged += new System.EventHandler(this.CmbFontStyleChanged);
            // 
            // chkDelLine
            // 
            this.chkDelLine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDelLine.AutoSize = true;
            this.chkDelLine.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDelLine.Location = new System.Drawing.Point(79, 1);
            this.chkDelLine.Name = "chkDelLine";
            this.chkDelLine.Size = new System.Drawing.Size(63, 21);
            this.chkDelLine.TabIndex = 0;
            this.chkDelLine.Text = "删除线";
            this.chkDelLine.UseVisualStyleBackColor = true;
            this.chkDelLine.CheckedChanged += new System.EventHandler(this.ChkDelLine_CheckedChanged);
            // 
            // lblAlign
            // 
            this.lblAlign.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAlign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAlign.Location = new System.Drawing.Point(3, 57);
            this.lblAlign.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.Size = new System.Drawing.Size(32, 17);
            this.lblAlign.TabIndex = 24;
            this.lblAlign.Text = "对齐";
            // 
            // cmbAlign
            // 
            this.cmbAlign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAlign.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.cmbAlign.FormattingEnabled = true;
            this.cmbAlign.Location = new System.Drawing.Point(38, 53);
            this.cmbAlign.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbAlign.Name = "cmbAlign";
            this.cmbAlign.Size = new System.Drawing.Size(139, 24);
            this.cmbAlign.TabIndex = 25;
            // 
            // lblColor
            // 
            this.lblColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColor.Location = new System.Drawing.Point(3, 31);
            this.lblColor.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(32, 17);
            this.lblColor.TabIndex = 9;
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
            this.cmbColor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.IntegralHeight = false;
            this.cmbColor.ItemHeight = 16;
            this.cmbColor.Items.AddRange(new object[] {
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
            this.cmbColor.Location = new System.Drawing.Point(38, 29);
            this.cmbColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(139, 22);
            this.cmbColor.TabIndex = 21;
            // 
            // cmbFontStyle
            // 
            this.cmbFontStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFontStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbFontStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFontStyle.FormattingEnabled = true;
            this.cmbFontStyle.ItemHeight = 19;
            this.cmbFontStyle.Location = new System.Drawing.Point(279, 1);
            this.cmbFontStyle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.cmbFontStyle.Name = "cmbFontStyle";
            this.cmbFontStyle.Size = new System.Drawing.Size(144, 25);
            this.cmbFontStyle.TabIndex = 30;
            // 
            // cmbSize
            // 
            this.cmbSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.ItemHeight = 15;
            this.cmbSize.Location = new System.Drawing.Point(279, 28);
            this.cmbSize.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(144, 23);
            this.cmbSize.TabIndex = 14;
            // 
            // StringStylePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpFont);
            this.Name = "StringStylePanel";
            this.Size = new System.Drawing.Size(430, 130);
            this.tlpFont.ResumeLayout(false);
            this.tlpFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbAlpha)).EndInit();
            this.pnlStyle.ResumeLayout(false);
            this.pnlStyle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpFont;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.TrackBar tkbAlpha;
        private System.Windows.Forms.Label lblAlpha;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.CheckBox chkAutoSize;
        private System.Windows.Forms.CheckBox chkDelLine;
        private System.Windows.Forms.CheckBox chkUnderLine;
        private System.Windows.Forms.Label lblAlign;
        private System.Windows.Forms.ComboBox cmbAlpha;
        private ComboBoxExAlignStyle cmbAlign;
        private System.Windows.Forms.Panel pnlStyle;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.ComboBox cmbFontStyle;
    }
}
