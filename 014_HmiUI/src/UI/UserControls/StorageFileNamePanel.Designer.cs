namespace Hmi.UI.UI.UserControls
{
    partial class StorageFileNamePanel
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
            this.tlpFileName = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.rdoFileVar = new System.Windows.Forms.RadioButton();
            this.btnFileVar = new System.Windows.Forms.Button();
            this.rdoFileDate = new System.Windows.Forms.RadioButton();
            this.rdoFileFix = new System.Windows.Forms.RadioButton();
            this.tlpFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFileName
            // 
            this.tlpFileName.ColumnCount = 5;
            this.tlpFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tlpFileName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFileName.Controls.Add(this.label1, 0, 0);
            this.tlpFileName.Controls.Add(this.txtFileName, 1, 0);
            this.tlpFileName.Controls.Add(this.rdoFileVar, 3, 1);
            this.tlpFileName.Controls.Add(this.btnFileVar, 4, 1);
            this.tlpFileName.Controls.Add(this.rdoFileDate, 2, 1);
            this.tlpFileName.Controls.Add(this.rdoFileFix, 0, 1);
            this.tlpFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFileName.Location = new System.Drawing.Point(0, 0);
            this.tlpFileName.Name = "tlpFileName";
            this.tlpFileName.RowCount = 2;
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpFileName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFileName.Size = new System.Drawing.Size(446, 60);
            this.tlpFileName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFileName.SetColumnSpan(this.txtFileName, 3);
            this.txtFileName.Location = new System.Drawing.Point(62, 3);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(288, 23);
            this.txtFileName.TabIndex = 7;
            // 
            // rdoFileVar
            // 
            this.rdoFileVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFileVar.AutoSize = true;
            this.rdoFileVar.Location = new System.Drawing.Point(219, 34);
            this.rdoFileVar.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.rdoFileVar.Name = "rdoFileVar";
            this.rdoFileVar.Size = new System.Drawing.Size(134, 21);
            this.rdoFileVar.TabIndex = 10;
            this.rdoFileVar.TabStop = true;
            this.rdoFileVar.Text = "寄存器指定文件名称";
            this.rdoFileVar.UseVisualStyleBackColor = true;
            // 
            // btnFileVar
            // 
            this.btnFileVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFileVar.Location = new System.Drawing.Point(353, 32);
            this.btnFileVar.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btnFileVar.Name = "btnFileVar";
            this.btnFileVar.Size = new System.Drawing.Size(90, 26);
            this.btnFileVar.TabIndex = 11;
            this.btnFileVar.Text = "D0";
            this.btnFileVar.UseVisualStyleBackColor = true;
            this.btnFileVar.Visible = false;
            // 
            // rdoFileDate
            // 
            this.rdoFileDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFileDate.AutoSize = true;
            this.rdoFileDate.Location = new System.Drawing.Point(105, 34);
            this.rdoFileDate.Name = "rdoFileDate";
            this.rdoFileDate.Size = new System.Drawing.Size(108, 21);
            this.rdoFileDate.TabIndex = 9;
            this.rdoFileDate.TabStop = true;
            this.rdoFileDate.Text = "日期指定文件名";
            this.rdoFileDate.UseVisualStyleBackColor = true;
            // 
            // rdoFileFix
            // 
            this.rdoFileFix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoFileFix.AutoSize = true;
            this.tlpFileName.SetColumnSpan(this.rdoFileFix, 2);
            this.rdoFileFix.Location = new System.Drawing.Point(3, 34);
            this.rdoFileFix.Name = "rdoFileFix";
            this.rdoFileFix.Size = new System.Drawing.Size(86, 21);
            this.rdoFileFix.TabIndex = 8;
            this.rdoFileFix.TabStop = true;
            this.rdoFileFix.Text = "固定文件名";
            this.rdoFileFix.UseVisualStyleBackColor = true;
            // 
            // StorageFileNamePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpFileName);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "StorageFileNamePanel";
            this.Size = new System.Drawing.Size(446, 60);
            this.tlpFileName.ResumeLayout(false);
            this.tlpFileName.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.RadioButton rdoFileFix;
        private System.Windows.Forms.RadioButton rdoFileDate;
        private System.Windows.Forms.RadioButton rdoFileVar;
        private System.Windows.Forms.Button btnFileVar;
    }
}
