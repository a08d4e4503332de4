namespace Hmi.UI.UI.UserControls
{
    partial class TableStringStyle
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
            this.tlpFont = new System.Windows.Forms.TableLayoutPanel();
            this.lblData = new System.Windows.Forms.Label();
            this.lblColTitle = new System.Windows.Forms.Label();
            this.chkSameStyle = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlRowHeight = new System.Windows.Forms.Panel();
            this.nudRowHeight = new System.Windows.Forms.NumericUpDown();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblRowHeight = new System.Windows.Forms.Label();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.tlpFont.SuspendLayout();
            this.pnlRowHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpFont
            // 
            this.tlpFont.ColumnCount = 4;
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFont.Controls.Add(this.lblData, 2, 0);
            this.tlpFont.Controls.Add(this.lblColTitle, 1, 0);
            this.tlpFont.Controls.Add(this.chkSameStyle, 3, 0);
            this.tlpFont.Controls.Add(this.lblTitle, 0, 0);
            this.tlpFont.Controls.Add(this.pnlRowHeight, 0, 1);
            this.tlpFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFont.Location = new System.Drawing.Point(0, 0);
            this.tlpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.tlpFont.Name = "tlpFont";
            this.tlpFont.RowCount = 2;
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpFont.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFont.Size = new System.Drawing.Size(440, 135);
            this.tlpFont.TabIndex = 15;
            // 
            // lblData
            // 
            this.lblData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblData.AutoSize = true;
            this.lblData.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblData.Location = new System.Drawing.Point(190, 4);
            this.lblData.Margin = new System.Windows.Forms.Padding(6, 1, 3, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(80, 17);
            this.lblData.TabIndex = 2;
            this.lblData.Text = "列表数据设置";
            // 
            // lblColTitle
            // 
            this.lblColTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColTitle.AutoSize = true;
            this.lblColTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColTitle.Location = new System.Drawing.Point(98, 4);
            this.lblColTitle.Margin = new System.Windows.Forms.Padding(6, 1, 3, 0);
            this.lblColTitle.Name = "lblColTitle";
            this.lblColTitle.Size = new System.Drawing.Size(80, 17);
            this.lblColTitle.TabIndex = 1;
            this.lblColTitle.Text = "列表标题设置";
            // 
            // chkSameStyle
            // 
            this.chkSameStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSameStyle.AutoSize = true;
            this.chkSameStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSameStyle.Location = new System.Drawing.Point(282, 3);
            this.chkSameStyle.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkSameStyle.Name = "chkSameStyle";
            this.chkSameStyle.Size = new System.Drawing.Size(123, 18);
            this.chkSameStyle.TabIndex = 3;
            this.chkSameStyle.Text = "同步语言字体样式";
            this.chkSameStyle.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(6, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(6, 1, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(80, 17);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "表格标题设置";
            // 
            // pnlRowHeight
            // 
            this.tlpFont.SetColumnSpan(this.pnlRowHeight, 4);
            this.pnlRowHeight.Controls.Add(this.nudRowHeight);
            this.pnlRowHeight.Controls.Add(this.cmbLanguage);
            this.pnlRowHeight.Controls.Add(this.lblLanguage);
            this.pnlRowHeight.Controls.Add(this.lblRowHeight);
            this.pnlRowHeight.Controls.Add(this.stringPanel);
            this.pnlRowHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRowHeight.Location = new System.Drawing.Point(3, 27);
            this.pnlRowHeight.Name = "pnlRowHeight";
            this.pnlRowHeight.Size = new System.Drawing.Size(434, 105);
            this.pnlRowHeight.TabIndex = 4;
            // 
            // nudRowHeight
            // 
            this.nudRowHeight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudRowHeight.Location = new System.Drawing.Point(279, 53);
            this.nudRowHeight.Name = "nudRowHeight";
            this.nudRowHeight.Size = new System.Drawing.Size(144, 23);
            this.nudRowHeight.TabIndex = 4;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(279, 78);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(144, 22);
            this.cmbLanguage.TabIndex = 3;
            this.cmbLanguage.Visible = false;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLanguage.Location = new System.Drawing.Point(195, 81);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(75, 17);
            this.lblLanguage.TabIndex = 2;
            this.lblLanguage.Text = "语言";
            this.lblLanguage.Visible = false;
            // 
            // lblRowHeight
            // 
            this.lblRowHeight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRowHeight.Location = new System.Drawing.Point(195, 56);
            this.lblRowHeight.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblRowHeight.Name = "lblRowHeight";
            this.lblRowHeight.Size = new System.Drawing.Size(80, 17);
            this.lblRowHeight.TabIndex = 0;
            this.lblRowHeight.Text = "行高";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = false;
            this.stringPanel.Customer = true;
            this.stringPanel.CustomSize = "45, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.IsFontShow = true;
            this.stringPanel.Location = new System.Drawing.Point(0, 0);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(434, 105);
            this.stringPanel.TabIndex = 0;
            // 
            // TableStringStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpFont);
            this.Name = "TableStringStyle";
            this.Size = new System.Drawing.Size(440, 135);
            this.tlpFont.ResumeLayout(false);
            this.tlpFont.PerformLayout();
            this.pnlRowHeight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudRowHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpFont;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblColTitle;
        private System.Windows.Forms.CheckBox chkSameStyle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlRowHeight;
        private System.Windows.Forms.Label lblRowHeight;
        private StringStylePanel stringPanel;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.NumericUpDown nudRowHeight;
    }
}
