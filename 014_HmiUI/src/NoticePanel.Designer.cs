namespace Hmi.UI
{
    partial class NoticePanel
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.chkBitUsed = new System.Windows.Forms.CheckBox();
            this.chkWordUsed = new System.Windows.Forms.CheckBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.rdoWriteOn = new System.Windows.Forms.RadioButton();
            this.rdoWriteOff = new System.Windows.Forms.RadioButton();
            this.dvWordNotice = new Hmi.UI.GeneralAddrPanel();
            this.dvBitNotice = new Hmi.UI.GeneralAddrPanel();
            this.txtValue = new Hmi.UI.DigitalInputBox(this.components);
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 4;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.dvWordNotice, 0, 4);
            this.tlpBase.Controls.Add(this.chkBitUsed, 0, 0);
            this.tlpBase.Controls.Add(this.chkWordUsed, 0, 3);
            this.tlpBase.Controls.Add(this.lblValue, 0, 5);
            this.tlpBase.Controls.Add(this.dvBitNotice, 0, 2);
            this.tlpBase.Controls.Add(this.rdoWriteOn, 0, 1);
            this.tlpBase.Controls.Add(this.txtValue, 1, 5);
            this.tlpBase.Controls.Add(this.rdoWriteOff, 2, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 6;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(480, 280);
            this.tlpBase.TabIndex = 0;
            // 
            // chkBitUsed
            // 
            this.chkBitUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBitUsed.AutoSize = true;
            this.chkBitUsed.Checked = true;
            this.chkBitUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpBase.SetColumnSpan(this.chkBitUsed, 4);
            this.chkBitUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkBitUsed.Location = new System.Drawing.Point(10, 4);
            this.chkBitUsed.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.chkBitUsed.Name = "chkBitUsed";
            this.chkBitUsed.Size = new System.Drawing.Size(63, 21);
            this.chkBitUsed.TabIndex = 0;
            this.chkBitUsed.Text = "通知位";
            this.chkBitUsed.UseVisualStyleBackColor = true;
            // 
            // chkWordUsed
            // 
            this.chkWordUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWordUsed.AutoSize = true;
            this.chkWordUsed.Checked = true;
            this.chkWordUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpBase.SetColumnSpan(this.chkWordUsed, 4);
            this.chkWordUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkWordUsed.Location = new System.Drawing.Point(10, 143);
            this.chkWordUsed.Margin = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.chkWordUsed.Name = "chkWordUsed";
            this.chkWordUsed.Size = new System.Drawing.Size(63, 21);
            this.chkWordUsed.TabIndex = 1;
            this.chkWordUsed.Text = "通知字";
            this.chkWordUsed.UseVisualStyleBackColor = true;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblValue.Location = new System.Drawing.Point(26, 252);
            this.lblValue.Margin = new System.Windows.Forms.Padding(26, 2, 3, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(56, 17);
            this.lblValue.TabIndex = 8;
            this.lblValue.Text = "写  入 值";
            // 
            // rdoWriteOn
            // 
            this.rdoWriteOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoWriteOn.AutoSize = true;
            this.rdoWriteOn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoWriteOn.Location = new System.Drawing.Point(26, 29);
            this.rdoWriteOn.Margin = new System.Windows.Forms.Padding(3, 3, 1, 0);
            this.rdoWriteOn.Name = "rdoWriteOn";
            this.rdoWriteOn.Size = new System.Drawing.Size(58, 21);
            this.rdoWriteOn.TabIndex = 13;
            this.rdoWriteOn.TabStop = true;
            this.rdoWriteOn.Text = "写ON";
            this.rdoWriteOn.UseVisualStyleBackColor = true;
            // 
            // rdoWriteOff
            // 
            this.rdoWriteOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoWriteOff.AutoSize = true;
            this.rdoWriteOff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoWriteOff.Location = new System.Drawing.Point(239, 29);
            this.rdoWriteOff.Margin = new System.Windows.Forms.Padding(33, 3, 3, 0);
            this.rdoWriteOff.Name = "rdoWriteOff";
            this.rdoWriteOff.Size = new System.Drawing.Size(60, 21);
            this.rdoWriteOff.TabIndex = 14;
            this.rdoWriteOff.TabStop = true;
            this.rdoWriteOff.Text = "写OFF";
            this.rdoWriteOff.UseVisualStyleBackColor = true;
            // 
            // dvWordNotice
            // 
            this.dvWordNotice.AllowBit = true;
            this.tlpBase.SetColumnSpan(this.dvWordNotice, 4);
            this.dvWordNotice.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvWordNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvWordNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWordNotice.FormatEnabled = true;
            this.dvWordNotice.IsAllowIndirect = true;
            this.dvWordNotice.IsAllowUseLabel = true;
            this.dvWordNotice.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvWordNotice.Location = new System.Drawing.Point(23, 167);
            this.dvWordNotice.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.dvWordNotice.Name = "dvWordNotice";
            this.dvWordNotice.OffsetVarInfo = null;
            this.dvWordNotice.PlcDevice = "";
            this.dvWordNotice.Size = new System.Drawing.Size(454, 80);
            this.dvWordNotice.TabIndex = 12;
            this.dvWordNotice.TypeEnabled = true;
            // 
            // dvBitNotice
            // 
            this.dvBitNotice.AllowBit = true;
            this.tlpBase.SetColumnSpan(this.dvBitNotice, 4);
            this.dvBitNotice.DataTypeAttributes = "Bit";
            this.dvBitNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvBitNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvBitNotice.FormatEnabled = true;
            this.dvBitNotice.IsAllowIndirect = true;
            this.dvBitNotice.IsAllowUseLabel = true;
            this.dvBitNotice.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvBitNotice.Location = new System.Drawing.Point(23, 53);
            this.dvBitNotice.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.dvBitNotice.Name = "dvBitNotice";
            this.dvBitNotice.OffsetVarInfo = null;
            this.dvBitNotice.PlcDevice = "";
            this.dvBitNotice.Size = new System.Drawing.Size(454, 80);
            this.dvBitNotice.TabIndex = 11;
            this.dvBitNotice.TypeEnabled = true;
            // 
            // txtValue
            // 
            this.tlpBase.SetColumnSpan(this.txtValue, 2);
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValue.Location = new System.Drawing.Point(85, 250);
            this.txtValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Number = 0D;
            this.txtValue.Size = new System.Drawing.Size(93, 23);
            this.txtValue.SupportType = Hmi.Project.Enums.DigitalTypes.String;
            this.txtValue.TabIndex = 17;
            this.txtValue.Text = "0";
            // 
            // NoticePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBase);
            this.Name = "NoticePanel";
            this.Size = new System.Drawing.Size(480, 280);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.CheckBox chkBitUsed;
        private System.Windows.Forms.CheckBox chkWordUsed;
        private System.Windows.Forms.Label lblValue;
        private GeneralAddrPanel dvBitNotice;
        private GeneralAddrPanel dvWordNotice;
        private System.Windows.Forms.RadioButton rdoWriteOff;
        private System.Windows.Forms.RadioButton rdoWriteOn;
        private DigitalInputBox txtValue;
    }
}
