namespace Hmi.UI.UI.UserControls
{
    partial class RegSearchPanel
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.lblReg = new System.Windows.Forms.Label();
            this.cmbReg = new System.Windows.Forms.ComboBox();
            this.txtStation = new System.Windows.Forms.TextBox();
            this.nudMinOffset = new System.Windows.Forms.NumericUpDown();
            this.chkSysLabel = new System.Windows.Forms.CheckBox();
            this.chkUsrLabel = new System.Windows.Forms.CheckBox();
            this.labelSearchRange = new System.Windows.Forms.Label();
            this.lblStation = new System.Windows.Forms.Label();
            this.nudMaxOffset = new System.Windows.Forms.NumericUpDown();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.chkRange = new System.Windows.Forms.CheckBox();
            this.regAddrMin = new Hmi.UI.UI.CustomControls.RegisterAddressBox(this.components);
            this.regAddrMax = new Hmi.UI.UI.CustomControls.RegisterAddressBox(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxOffset)).BeginInit();
            this.pnlRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFormat, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDevice, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbDevice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblReg, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbReg, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtStation, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.nudMinOffset, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkSysLabel, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUsrLabel, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSearchRange, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblStation, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.nudMaxOffset, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlRange, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.regAddrMin, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.regAddrMax, 4, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(436, 115);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblFormat
            // 
            this.lblFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFormat.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblFormat, 5);
            this.lblFormat.Location = new System.Drawing.Point(3, 94);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(269, 17);
            this.lblFormat.TabIndex = 31;
            this.lblFormat.Text = "格式(范围):DDDD[范围:0-4095]";
            // 
            // lblDevice
            // 
            this.lblDevice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(3, 6);
            this.lblDevice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(56, 17);
            this.lblDevice.TabIndex = 14;
            this.lblDevice.Text = "设      备";
            // 
            // cmbDevice
            // 
            this.cmbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cmbDevice, 5);
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.FormattingEnabled = true;
            this.cmbDevice.Location = new System.Drawing.Point(62, 3);
            this.cmbDevice.MaxDropDownItems = 100;
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(278, 25);
            this.cmbDevice.TabIndex = 16;
            // 
            // lblReg
            // 
            this.lblReg.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReg.AutoSize = true;
            this.lblReg.Location = new System.Drawing.Point(3, 36);
            this.lblReg.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new System.Drawing.Size(56, 17);
            this.lblReg.TabIndex = 22;
            this.lblReg.Text = "地址类型";
            // 
            // cmbReg
            // 
            this.cmbReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cmbReg, 2);
            this.cmbReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReg.FormattingEnabled = true;
            this.cmbReg.Location = new System.Drawing.Point(62, 32);
            this.cmbReg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.cmbReg.MaxDropDownItems = 100;
            this.cmbReg.Name = "cmbReg";
            this.cmbReg.Size = new System.Drawing.Size(150, 25);
            this.cmbReg.TabIndex = 23;
            // 
            // txtStation
            // 
            this.txtStation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStation.Location = new System.Drawing.Point(278, 33);
            this.txtStation.Name = "txtStation";
            this.txtStation.ReadOnly = true;
            this.txtStation.Size = new System.Drawing.Size(62, 23);
            this.txtStation.TabIndex = 25;
            // 
            // nudMinOffset
            // 
            this.nudMinOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMinOffset.Location = new System.Drawing.Point(162, 63);
            this.nudMinOffset.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.nudMinOffset.Name = "nudMinOffset";
            this.nudMinOffset.Size = new System.Drawing.Size(50, 23);
            this.nudMinOffset.TabIndex = 32;
            // 
            // chkSysLabel
            // 
            this.chkSysLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSysLabel.AutoSize = true;
            this.chkSysLabel.Location = new System.Drawing.Point(346, 5);
            this.chkSysLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkSysLabel.Name = "chkSysLabel";
            this.chkSysLabel.Size = new System.Drawing.Size(87, 21);
            this.chkSysLabel.TabIndex = 20;
            this.chkSysLabel.Text = "系统寄存器";
            this.chkSysLabel.UseVisualStyleBackColor = true;
            // 
            // chkUsrLabel
            // 
            this.chkUsrLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUsrLabel.AutoSize = true;
            this.chkUsrLabel.Location = new System.Drawing.Point(346, 35);
            this.chkUsrLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkUsrLabel.Name = "chkUsrLabel";
            this.chkUsrLabel.Size = new System.Drawing.Size(87, 21);
            this.chkUsrLabel.TabIndex = 21;
            this.chkUsrLabel.Text = "自定义标签";
            this.chkUsrLabel.UseVisualStyleBackColor = true;
            // 
            // labelSearchRange
            // 
            this.labelSearchRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSearchRange.AutoSize = true;
            this.labelSearchRange.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchRange.Location = new System.Drawing.Point(218, 65);
            this.labelSearchRange.Name = "labelSearchRange";
            this.labelSearchRange.Size = new System.Drawing.Size(22, 20);
            this.labelSearchRange.TabIndex = 28;
            this.labelSearchRange.Text = "~";
            this.labelSearchRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSearchRange.Visible = false;
            // 
            // lblStation
            // 
            this.lblStation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStation.AutoSize = true;
            this.lblStation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStation.Location = new System.Drawing.Point(243, 36);
            this.lblStation.Margin = new System.Windows.Forms.Padding(0);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(32, 17);
            this.lblStation.TabIndex = 24;
            this.lblStation.Text = "站号";
            // 
            // nudMaxOffset
            // 
            this.nudMaxOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudMaxOffset.Location = new System.Drawing.Point(346, 63);
            this.nudMaxOffset.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.nudMaxOffset.Name = "nudMaxOffset";
            this.nudMaxOffset.Size = new System.Drawing.Size(50, 23);
            this.nudMaxOffset.TabIndex = 33;
            this.nudMaxOffset.Visible = false;
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.chkRange);
            this.pnlRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRange.Location = new System.Drawing.Point(0, 60);
            this.pnlRange.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(59, 30);
            this.pnlRange.TabIndex = 34;
            // 
            // chkRange
            // 
            this.chkRange.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRange.AutoSize = true;
            this.chkRange.Location = new System.Drawing.Point(7, 5);
            this.chkRange.Margin = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.chkRange.Name = "chkRange";
            this.chkRange.Size = new System.Drawing.Size(55, 21);
            this.chkRange.TabIndex = 30;
            this.chkRange.Text = "范 围";
            this.chkRange.UseVisualStyleBackColor = true;
            // 
            // regAddrMin
            // 
            this.regAddrMin.Address = ((long)(0));
            this.regAddrMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.regAddrMin.Location = new System.Drawing.Point(62, 63);
            this.regAddrMin.Name = "regAddrMin";
            this.regAddrMin.Size = new System.Drawing.Size(94, 23);
            this.regAddrMin.TabIndex = 35;
            this.regAddrMin.Text = "0";
            // 
            // regAddrMax
            // 
            this.regAddrMax.Address = ((long)(0));
            this.regAddrMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.regAddrMax, 2);
            this.regAddrMax.Location = new System.Drawing.Point(246, 63);
            this.regAddrMax.Name = "regAddrMax";
            this.regAddrMax.Size = new System.Drawing.Size(94, 23);
            this.regAddrMax.TabIndex = 36;
            this.regAddrMax.Text = "0";
            this.regAddrMax.Visible = false;
            // 
            // RegSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RegSearchPanel";
            this.Size = new System.Drawing.Size(436, 115);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxOffset)).EndInit();
            this.pnlRange.ResumeLayout(false);
            this.pnlRange.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.CheckBox chkSysLabel;
        private System.Windows.Forms.CheckBox chkUsrLabel;
        private System.Windows.Forms.Label lblReg;
        private System.Windows.Forms.ComboBox cmbReg;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.TextBox txtStation;
        private System.Windows.Forms.Label labelSearchRange;
        private System.Windows.Forms.CheckBox chkRange;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.NumericUpDown nudMinOffset;
        private System.Windows.Forms.NumericUpDown nudMaxOffset;
        private System.Windows.Forms.Panel pnlRange;
        private Hmi.UI.UI.CustomControls.RegisterAddressBox regAddrMin;
        private Hmi.UI.UI.CustomControls.RegisterAddressBox regAddrMax;
    }
}
