/*
 * Modal update prompt. The ResultParam constructor shows the result's Message in a read-only text
 * box, and the two buttons answer the dialog with OK or Cancel.
 */
using Hmi.BaseTool;
using System;
using System.Windows.Forms;

namespace Hmi.Update
{
    public class UpdateFrm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox labMessage;
        private System.Windows.Forms.Button btnUpdate;
        /// <summary>
        /// The version labels keep their designer text; neither constructor sets them.
        /// </summary>
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labCurrVer;
        private System.Windows.Forms.Label label3;
        public UpdateFrm()
        {
            InitializeComponent();
        }

        public UpdateFrm(ResultParam result)
        {
            InitializeComponent();
            // A null result leaves the message box empty.
            if (result == null)
            {
                return;
            }

            labMessage.Text = result.Message;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns that
            // value to the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // OK tells the caller the user chose to update.
            DialogResult = DialogResult.OK;
        }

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labMessage = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labCurrVer = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labMessage);
            this.groupBox1.Location = new System.Drawing.Point(13, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 180);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "ignore";
            // 
            // labMessage
            // 
            this.labMessage.BackColor = System.Drawing.SystemColors.Window;
            this.labMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labMessage.Location = new System.Drawing.Point(21, 13);
            this.labMessage.Multiline = true;
            this.labMessage.Name = "labMessage";
            this.labMessage.ReadOnly = true;
            this.labMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labMessage.Size = new System.Drawing.Size(467, 159);
            this.labMessage.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(280, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "ignore";
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "当前版本：";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(161, 252);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 12;
            this.btnUpdate.Tag = "ignore";
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "最新版本：";
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.Location = new System.Drawing.Point(379, 26);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(29, 12);
            this.labVersion.TabIndex = 9;
            this.labVersion.Text = "1.0.0";
            // 
            // labCurrVer
            // 
            this.labCurrVer.AutoSize = true;
            this.labCurrVer.Location = new System.Drawing.Point(89, 26);
            this.labCurrVer.Name = "labCurrVer";
            this.labCurrVer.Size = new System.Drawing.Size(29, 12);
            this.labCurrVer.TabIndex = 7;
            this.labCurrVer.Text = "1.0.0";
            // 
            // UpdateFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 287);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labCurrVer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "升级提示";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
