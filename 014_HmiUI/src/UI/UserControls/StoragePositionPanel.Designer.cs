namespace Hmi.UI.UI.UserControls
{
    partial class StoragePositionPanel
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
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tlpStorage = new System.Windows.Forms.TableLayoutPanel();
            this.rdoHMI = new System.Windows.Forms.RadioButton();
            this.lblStorageDesc = new System.Windows.Forms.Label();
            this.rdoSDCard = new System.Windows.Forms.RadioButton();
            this.btnStorageReg = new System.Windows.Forms.Button();
            this.rdoUDisk = new System.Windows.Forms.RadioButton();
            this.rdoStorageReg = new System.Windows.Forms.RadioButton();
            this.pnlHMIExport = new System.Windows.Forms.Panel();
            this.chkHMIExport = new System.Windows.Forms.CheckBox();
            this.btnHMIExport = new System.Windows.Forms.Button();
            this.lblHMIExport = new System.Windows.Forms.Label();
            this.tlpStorage.SuspendLayout();
            this.pnlHMIExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpStorage
            // 
            this.tlpStorage.ColumnCount = 6;
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpStorage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStorage.Controls.Add(this.rdoHMI, 0, 0);
            this.tlpStorage.Controls.Add(this.lblStorageDesc, 5, 0);
            this.tlpStorage.Controls.Add(this.rdoSDCard, 1, 0);
            this.tlpStorage.Controls.Add(this.btnStorageReg, 4, 0);
            this.tlpStorage.Controls.Add(this.rdoUDisk, 2, 0);
            this.tlpStorage.Controls.Add(this.pnlHMIExport, 0, 1);
            this.tlpStorage.Controls.Add(this.rdoStorageReg, 3, 0);
            this.tlpStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStorage.Location = new System.Drawing.Point(0, 0);
            this.tlpStorage.Name = "tlpStorage";
            this.tlpStorage.RowCount = 2;
            this.tlpStorage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStorage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpStorage.Size = new System.Drawing.Size(540, 60);
            this.tlpStorage.TabIndex = 14;
            // 
            // rdoHMI
            // 
            this.rdoHMI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoHMI.AutoSize = true;
            this.rdoHMI.Checked = true;
            this.rdoHMI.Location = new System.Drawing.Point(3, 4);
            this.rdoHMI.Name = "rdoHMI";
            this.rdoHMI.Size = new System.Drawing.Size(51, 21);
            this.rdoHMI.TabIndex = 1;
            this.rdoHMI.TabStop = true;
            this.rdoHMI.Text = "HMI";
            this.rdoHMI.UseVisualStyleBackColor = true;
            // 
            // lblStorageDesc
            // 
            this.lblStorageDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStorageDesc.AutoSize = true;
            this.lblStorageDesc.Location = new System.Drawing.Point(403, 6);
            this.lblStorageDesc.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblStorageDesc.Name = "lblStorageDesc";
            this.lblStorageDesc.Size = new System.Drawing.Size(134, 17);
            this.lblStorageDesc.TabIndex = 11;
            this.lblStorageDesc.Text = "1: HMI 2: SD卡 3: U盘";
            this.lblStorageDesc.Visible = false;
            // 
            // rdoSDCard
            // 
            this.rdoSDCard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSDCard.AutoSize = true;
            this.rdoSDCard.Location = new System.Drawing.Point(65, 4);
            this.rdoSDCard.Name = "rdoSDCard";
            this.rdoSDCard.Size = new System.Drawing.Size(54, 21);
            this.rdoSDCard.TabIndex = 2;
            this.rdoSDCard.Text = "SD卡";
            this.rdoSDCard.UseVisualStyleBackColor = true;
            // 
            // btnStorageReg
            // 
            this.btnStorageReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorageReg.Location = new System.Drawing.Point(323, 2);
            this.btnStorageReg.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnStorageReg.Name = "btnStorageReg";
            this.btnStorageReg.Size = new System.Drawing.Size(80, 26);
            this.btnStorageReg.TabIndex = 10;
            this.btnStorageReg.UseVisualStyleBackColor = true;
            this.btnStorageReg.Visible = false;
            // 
            // rdoUDisk
            // 
            this.rdoUDisk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoUDisk.AutoSize = true;
            this.rdoUDisk.Location = new System.Drawing.Point(127, 4);
            this.rdoUDisk.Name = "rdoUDisk";
            this.rdoUDisk.Size = new System.Drawing.Size(47, 21);
            this.rdoUDisk.TabIndex = 3;
            this.rdoUDisk.Text = "U盘";
            this.rdoUDisk.UseVisualStyleBackColor = false;
            // 
            // rdoStorageReg
            // 
            this.rdoStorageReg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoStorageReg.AutoSize = true;
            this.rdoStorageReg.Location = new System.Drawing.Point(189, 4);
            this.rdoStorageReg.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.rdoStorageReg.Name = "rdoStorageReg";
            this.rdoStorageReg.Size = new System.Drawing.Size(134, 21);
            this.rdoStorageReg.TabIndex = 3;
            this.rdoStorageReg.Text = "寄存器指定存储位置";
            this.rdoStorageReg.UseVisualStyleBackColor = true;
            // 
            // pnlHMIExport
            // 
            this.tlpStorage.SetColumnSpan(this.pnlHMIExport, 6);
            this.pnlHMIExport.Controls.Add(this.chkHMIExport);
            this.pnlHMIExport.Controls.Add(this.btnHMIExport);
            this.pnlHMIExport.Controls.Add(this.lblHMIExport);
            this.pnlHMIExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHMIExport.Location = new System.Drawing.Point(0, 30);
            this.pnlHMIExport.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHMIExport.Name = "pnlHMIExport";
            this.pnlHMIExport.Size = new System.Drawing.Size(540, 30);
            this.pnlHMIExport.TabIndex = 15;
            // 
            // chkHMIExport
            // 
            this.chkHMIExport.AutoSize = true;
            this.chkHMIExport.Location = new System.Drawing.Point(3, 4);
            this.chkHMIExport.Name = "chkHMIExport";
            this.chkHMIExport.Size = new System.Drawing.Size(75, 21);
            this.chkHMIExport.TabIndex = 12;
            this.chkHMIExport.Text = "导出控制";
            this.chkHMIExport.UseVisualStyleBackColor = true;
            // 
            // btnHMIExport
            // 
            this.btnHMIExport.Location = new System.Drawing.Point(84, 1);
            this.btnHMIExport.Name = "btnHMIExport";
            this.btnHMIExport.Size = new System.Drawing.Size(100, 26);
            this.btnHMIExport.TabIndex = 13;
            this.btnHMIExport.UseVisualStyleBackColor = true;
            this.btnHMIExport.Visible = false;
            // 
            // lblHMIExport
            // 
            this.lblHMIExport.AutoSize = true;
            this.lblHMIExport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHMIExport.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblHMIExport.Location = new System.Drawing.Point(190, 6);
            this.lblHMIExport.Name = "lblHMIExport";
            this.lblHMIExport.Size = new System.Drawing.Size(80, 17);
            this.lblHMIExport.TabIndex = 14;
            this.lblHMIExport.Text = "控制地址信息";
            this.lblHMIExport.Visible = false;
            // 
            // StoragePositionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpStorage);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "StoragePositionPanel";
            this.Size = new System.Drawing.Size(540, 60);
            this.tlpStorage.ResumeLayout(false);
            this.tlpStorage.PerformLayout();
            this.pnlHMIExport.ResumeLayout(false);
            this.pnlHMIExport.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpStorage;
        private System.Windows.Forms.RadioButton rdoHMI;
        private System.Windows.Forms.Label lblStorageDesc;
        private System.Windows.Forms.RadioButton rdoSDCard;
        private System.Windows.Forms.Button btnStorageReg;
        private System.Windows.Forms.RadioButton rdoUDisk;
        private System.Windows.Forms.RadioButton rdoStorageReg;
        private System.Windows.Forms.CheckBox chkHMIExport;
        private System.Windows.Forms.Button btnHMIExport;
        private System.Windows.Forms.Label lblHMIExport;
        private System.Windows.Forms.Panel pnlHMIExport;
    }
}
