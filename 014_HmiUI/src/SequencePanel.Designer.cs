namespace Hmi.UI
{
    partial class SequencePanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpSequence = new System.Windows.Forms.TableLayoutPanel();
            this.chkSequenceUsed = new System.Windows.Forms.CheckBox();
            this.chkCancelSequence = new System.Windows.Forms.CheckBox();
            this.lblSequenceId = new System.Windows.Forms.Label();
            this.nudSequenceId = new System.Windows.Forms.NumericUpDown();
            this.chkGroupId = new System.Windows.Forms.CheckBox();
            this.nudGroupId = new System.Windows.Forms.NumericUpDown();
            this.tlpSequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSequenceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroupId)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpSequence
            // 
            this.tlpSequence.ColumnCount = 4;
            this.tlpSequence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpSequence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpSequence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpSequence.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSequence.Controls.Add(this.chkSequenceUsed, 0, 0);
            this.tlpSequence.Controls.Add(this.chkCancelSequence, 0, 1);
            this.tlpSequence.Controls.Add(this.lblSequenceId, 0, 2);
            this.tlpSequence.Controls.Add(this.nudSequenceId, 1, 2);
            this.tlpSequence.Controls.Add(this.chkGroupId, 2, 2);
            this.tlpSequence.Controls.Add(this.nudGroupId, 3, 2);
            this.tlpSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSequence.Location = new System.Drawing.Point(0, 0);
            this.tlpSequence.Name = "tlpSequence";
            this.tlpSequence.RowCount = 3;
            this.tlpSequence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSequence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSequence.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpSequence.Size = new System.Drawing.Size(480, 100);
            this.tlpSequence.TabIndex = 0;
            // 
            // chkSequenceUsed
            // 
            this.chkSequenceUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSequenceUsed.AutoSize = true;
            this.chkSequenceUsed.Checked = true;
            this.chkSequenceUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpSequence.SetColumnSpan(this.chkSequenceUsed, 2);
            this.chkSequenceUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSequenceUsed.Location = new System.Drawing.Point(20, 7);
            this.chkSequenceUsed.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.chkSequenceUsed.Name = "chkSequenceUsed";
            this.chkSequenceUsed.Size = new System.Drawing.Size(99, 21);
            this.chkSequenceUsed.TabIndex = 0;
            this.chkSequenceUsed.Text = "启用输入次序";
            this.chkSequenceUsed.UseVisualStyleBackColor = true;
            // 
            // chkCancelSequence
            // 
            this.chkCancelSequence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCancelSequence.AutoSize = true;
            this.tlpSequence.SetColumnSpan(this.chkCancelSequence, 2);
            this.chkCancelSequence.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCancelSequence.Location = new System.Drawing.Point(20, 40);
            this.chkCancelSequence.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.chkCancelSequence.Name = "chkCancelSequence";
            this.chkCancelSequence.Size = new System.Drawing.Size(171, 21);
            this.chkCancelSequence.TabIndex = 1;
            this.chkCancelSequence.Text = "输入完成后不再按次序输入";
            this.chkCancelSequence.UseVisualStyleBackColor = true;
            // 
            // lblSequenceId
            // 
            this.lblSequenceId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSequenceId.AutoSize = true;
            this.lblSequenceId.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSequenceId.Location = new System.Drawing.Point(60, 74);
            this.lblSequenceId.Name = "lblSequenceId";
            this.lblSequenceId.Size = new System.Drawing.Size(56, 17);
            this.lblSequenceId.TabIndex = 2;
            this.lblSequenceId.Text = "输入次序";
            // 
            // nudSequenceId
            // 
            this.nudSequenceId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudSequenceId.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudSequenceId.Location = new System.Drawing.Point(122, 71);
            this.nudSequenceId.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.nudSequenceId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSequenceId.Name = "nudSequenceId";
            this.nudSequenceId.Size = new System.Drawing.Size(90, 23);
            this.nudSequenceId.TabIndex = 3;
            this.nudSequenceId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkGroupId
            // 
            this.chkGroupId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkGroupId.AutoSize = true;
            this.chkGroupId.Checked = true;
            this.chkGroupId.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroupId.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkGroupId.Location = new System.Drawing.Point(257, 72);
            this.chkGroupId.Name = "chkGroupId";
            this.chkGroupId.Size = new System.Drawing.Size(51, 21);
            this.chkGroupId.TabIndex = 6;
            this.chkGroupId.Text = "群组";
            this.chkGroupId.UseVisualStyleBackColor = true;
            // 
            // nudGroupId
            // 
            this.nudGroupId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudGroupId.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudGroupId.Location = new System.Drawing.Point(314, 71);
            this.nudGroupId.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nudGroupId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudGroupId.Name = "nudGroupId";
            this.nudGroupId.Size = new System.Drawing.Size(90, 23);
            this.nudGroupId.TabIndex = 5;
            this.nudGroupId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // SequencePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpSequence);
            this.Name = "SequencePanel";
            this.Size = new System.Drawing.Size(480, 100);
            this.tlpSequence.ResumeLayout(false);
            this.tlpSequence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSequenceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroupId)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpSequence;
        private System.Windows.Forms.CheckBox chkSequenceUsed;
        private System.Windows.Forms.CheckBox chkCancelSequence;
        private System.Windows.Forms.Label lblSequenceId;
        private System.Windows.Forms.NumericUpDown nudSequenceId;
        private System.Windows.Forms.NumericUpDown nudGroupId;
        private System.Windows.Forms.CheckBox chkGroupId;
    }
}
