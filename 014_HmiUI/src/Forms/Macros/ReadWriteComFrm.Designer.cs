using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.Forms.Macros
{
    partial class ReadWriteComFrm
    {
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblTimeBytes;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudTimeOut;
        private System.Windows.Forms.NumericUpDown nudTimeBytes;
        private System.Windows.Forms.Label lblReview;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            cmbDevice = new ComboBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblDevice = new Label();
            lblCount = new Label();
            nudCount = new NumericUpDown();
            lblTimeBytes = new Label();
            nudTimeBytes = new NumericUpDown();
            lblTimeOut = new Label();
            nudTimeOut = new NumericUpDown();
            label4 = new Label();
            lblReview = new Label();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTimeBytes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTimeOut).BeginInit();
            SuspendLayout();
            // 
            // cmbDevice
            // 
            cmbDevice.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            tableLayoutPanel1.SetColumnSpan(cmbDevice, 3);
            cmbDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDevice.FormattingEnabled = true;
            cmbDevice.Location = new Point(83, 6);
            cmbDevice.Name = "cmbDevice";
            cmbDevice.Size = new Size(258, 25);
            cmbDevice.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cmbDevice, 1, 0);
            tableLayoutPanel1.Controls.Add(lblDevice, 0, 0);
            tableLayoutPanel1.Controls.Add(lblCount, 0, 1);
            tableLayoutPanel1.Controls.Add(nudCount, 1, 1);
            tableLayoutPanel1.Controls.Add(lblTimeBytes, 0, 2);
            tableLayoutPanel1.Controls.Add(nudTimeBytes, 1, 2);
            tableLayoutPanel1.Controls.Add(lblTimeOut, 2, 2);
            tableLayoutPanel1.Controls.Add(nudTimeOut, 3, 2);
            tableLayoutPanel1.Controls.Add(label4, 4, 2);
            tableLayoutPanel1.Controls.Add(lblReview, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(400, 132);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // lblDevice
            // 
            lblDevice.Anchor = AnchorStyles.Right;
            lblDevice.AutoSize = true;
            lblDevice.Location = new Point(28, 8);
            lblDevice.Margin = new Padding(3, 0, 0, 0);
            lblDevice.Name = "lblDevice";
            lblDevice.Size = new Size(52, 17);
            lblDevice.TabIndex = 2;
            lblDevice.Text = "设     备";
            // 
            // lblCount
            // 
            lblCount.Anchor = AnchorStyles.Right;
            lblCount.AutoSize = true;
            lblCount.Location = new Point(28, 41);
            lblCount.Margin = new Padding(3, 0, 0, 0);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(52, 17);
            lblCount.TabIndex = 3;
            lblCount.Text = "字 节 数";
            // 
            // nudCount
            // 
            nudCount.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            tableLayoutPanel1.SetColumnSpan(nudCount, 2);
            nudCount.Location = new Point(83, 38);
            nudCount.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            nudCount.Name = "nudCount";
            nudCount.Size = new Size(162, 23);
            nudCount.TabIndex = 6;
            nudCount.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // lblTimeBytes
            // 
            lblTimeBytes.Anchor = AnchorStyles.Right;
            lblTimeBytes.AutoSize = true;
            lblTimeBytes.Location = new Point(28, 72);
            lblTimeBytes.Margin = new Padding(3, 0, 0, 0);
            lblTimeBytes.Name = "lblTimeBytes";
            lblTimeBytes.Size = new Size(52, 17);
            lblTimeBytes.TabIndex = 5;
            lblTimeBytes.Text = "帧 间 隔";
            // 
            // nudTimeBytes
            // 
            nudTimeBytes.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            nudTimeBytes.Location = new Point(83, 69);
            nudTimeBytes.Name = "nudTimeBytes";
            nudTimeBytes.Size = new Size(90, 23);
            nudTimeBytes.TabIndex = 9;
            // 
            // lblTimeOut
            // 
            lblTimeOut.Anchor = AnchorStyles.Right;
            lblTimeOut.AutoSize = true;
            lblTimeOut.Location = new Point(192, 72);
            lblTimeOut.Margin = new Padding(3, 0, 0, 0);
            lblTimeOut.Name = "lblTimeOut";
            lblTimeOut.Size = new Size(56, 17);
            lblTimeOut.TabIndex = 4;
            lblTimeOut.Text = "超时时间";
            // 
            // nudTimeOut
            // 
            nudTimeOut.Anchor = AnchorStyles.Left;
            nudTimeOut.Location = new Point(251, 69);
            nudTimeOut.Name = "nudTimeOut";
            nudTimeOut.Size = new Size(90, 23);
            nudTimeOut.TabIndex = 8;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(344, 72);
            label4.Margin = new Padding(0, 0, 3, 0);
            label4.Name = "label4";
            label4.Size = new Size(32, 17);
            label4.TabIndex = 7;
            label4.Text = "毫秒";
            // 
            // lblReview
            // 
            lblReview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblReview.BackColor = SystemColors.Window;
            lblReview.BorderStyle = BorderStyle.FixedSingle;
            tableLayoutPanel1.SetColumnSpan(lblReview, 4);
            lblReview.Location = new Point(32, 98);
            lblReview.Margin = new Padding(32, 3, 3, 3);
            lblReview.Name = "lblReview";
            lblReview.Size = new Size(309, 31);
            lblReview.TabIndex = 10;
            lblReview.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ReadWriteComFrm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 172);
            Controls.Add(tableLayoutPanel1);
            Name = "ReadWriteComFrm";
            Text = "ReadWriteComFrm";
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTimeBytes).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTimeOut).EndInit();

            ResumeLayout(false);
        }

        #endregion
    }
}
