namespace Hmi.UI.UI.UserControls
{
    partial class RegReplacePanel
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.lblReg = new System.Windows.Forms.Label();
            this.cmbReg = new System.Windows.Forms.ComboBox();
            this.lblStation = new System.Windows.Forms.Label();
            this.txtStation = new System.Windows.Forms.TextBox();
            this.chkSysLabel = new System.Windows.Forms.CheckBox();
            this.chkUsrLabel = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.regAddr = new Hmi.UI.UI.CustomControls.RegisterAddressBox(this.components);
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.chkOffset = new System.Windows.Forms.CheckBox();
            this.txtOffset = new DigitalInputBox(this.components);
            this.tlpBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 6;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.lblFormat, 0, 3);
            this.tlpBase.Controls.Add(this.lblDevice, 0, 0);
            this.tlpBase.Controls.Add(this.cmbDevice, 1, 0);
            this.tlpBase.Controls.Add(this.lblReg, 0, 1);
            this.tlpBase.Controls.Add(this.cmbReg, 1, 1);
            this.tlpBase.Controls.Add(this.lblStation, 3, 1);
            this.tlpBase.Controls.Add(this.txtStation, 4, 1);
            this.tlpBase.Controls.Add(this.chkSysLabel, 5, 0);
            this.tlpBase.Controls.Add(this.chkUsrLabel, 5, 1);
            this.tlpBase.Controls.Add(this.label7, 0, 2);
            this.tlpBase.Controls.Add(this.regAddr, 1, 2);
            this.tlpBase.Controls.Add(this.nudOffset, 2, 2);
            this.tlpBase.Controls.Add(this.chkOffset, 3, 2);
            this.tlpBase.Controls.Add(this.txtOffset, 5, 2);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 4;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(436, 115);
            this.tlpBase.TabIndex = 1;
            // 
            // lblFormat
            // 
            this.lblFormat.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFormat.AutoSize = true;
            this.tlpBase.SetColumnSpan(this.lblFormat, 5);
            this.lblFormat.Location = new System.Drawing.Point(3, 94);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(337, 17);
            this.lblFormat.TabIndex = 32;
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
            this.tlpBase.SetColumnSpan(this.cmbDevice, 4);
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
            this.tlpBase.SetColumnSpan(this.cmbReg, 2);
            this.cmbReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReg.FormattingEnabled = true;
            this.cmbReg.Location = new System.Drawing.Point(62, 33);
            this.cmbReg.MaxDropDownItems = 100;
            this.cmbReg.Name = "cmbReg";
            this.cmbReg.Size = new System.Drawing.Size(150, 25);
            this.cmbReg.TabIndex = 23;
            // 
            // lblStation
            // 
            this.lblStation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStation.AutoSize = true;
            this.lblStation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStation.Location = new System.Drawing.Point(243, 36);
            this.lblStation.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(32, 17);
            this.lblStation.TabIndex = 24;
            this.lblStation.Text = "站号";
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
            // chkSysLabel
            // 
            this.chkSysLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSysLabel.AutoSize = true;
            this.chkSysLabel.Location = new System.Drawing.Point(346, 6);
            this.chkSysLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 4);
            this.chkSysLabel.Name = "chkSysLabel";
            this.chkSysLabel.Size = new System.Drawing.Size(87, 20);
            this.chkSysLabel.TabIndex = 20;
            this.chkSysLabel.Text = "系统寄存器";
            this.chkSysLabel.UseVisualStyleBackColor = true;
            // 
            // chkUsrLabel
            // 
            this.chkUsrLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUsrLabel.AutoSize = true;
            this.chkUsrLabel.Location = new System.Drawing.Point(346, 36);
            this.chkUsrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 4);
            this.chkUsrLabel.Name = "chkUsrLabel";
            this.chkUsrLabel.Size = new System.Drawing.Size(87, 20);
            this.chkUsrLabel.TabIndex = 21;
            this.chkUsrLabel.Text = "自定义标签";
            this.chkUsrLabel.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(3, 66);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 26;
            this.label7.Text = "地      址";
            // 
            // regAddr
            // 
            this.regAddr.Address = 0;
            this.regAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.regAddr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.regAddr.Location = new System.Drawing.Point(62, 63);
            this.regAddr.Name = "regAddr";
            this.regAddr.Size = new System.Drawing.Size(94, 23);
            this.regAddr.TabIndex = 27;
            this.regAddr.Text = "0";
            // 
            // nudOffset
            // 
            this.nudOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudOffset.Location = new System.Drawing.Point(162, 63);
            this.nudOffset.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.Size = new System.Drawing.Size(50, 23);
            this.nudOffset.TabIndex = 28;
            // 
            // chkOffset
            // 
            this.chkOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOffset.AutoSize = true;
            this.tlpBase.SetColumnSpan(this.chkOffset, 2);
            this.chkOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkOffset.Location = new System.Drawing.Point(218, 65);
            this.chkOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkOffset.Name = "chkOffset";
            this.chkOffset.Size = new System.Drawing.Size(99, 21);
            this.chkOffset.TabIndex = 29;
            this.chkOffset.Text = "地址同步偏移";
            this.chkOffset.UseVisualStyleBackColor = true;
            // 
            // txtOffset
            // 
            this.txtOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOffset.Location = new System.Drawing.Point(346, 63);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Number = 0D;
            this.txtOffset.Size = new System.Drawing.Size(87, 23);
            this.txtOffset.SupportType = ((Hmi.Project.Enums.DigitalTypes)(10));
            this.txtOffset.TabIndex = 33;
            this.txtOffset.Text = "0";
            this.txtOffset.Visible = false;
            // 
            // RegReplacePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBase);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RegReplacePanel";
            this.Size = new System.Drawing.Size(436, 115);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.Label lblReg;
        private System.Windows.Forms.ComboBox cmbReg;
        private System.Windows.Forms.TextBox txtStation;
        private System.Windows.Forms.CheckBox chkSysLabel;
        private System.Windows.Forms.CheckBox chkUsrLabel;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.Label label7;
        private Hmi.UI.UI.CustomControls.RegisterAddressBox regAddr;
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.CheckBox chkOffset;
        private System.Windows.Forms.Label lblFormat;
        private DigitalInputBox txtOffset;
    }
}
