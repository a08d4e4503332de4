namespace Hmi.Units.Component.Graphic.GraphicGifPic
{
    partial class ProgressFrm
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
            this.panProgress = new System.Windows.Forms.Panel();
            this.labProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // panProgress
            // 
            this.panProgress.Controls.Add(this.labProgress);
            this.panProgress.Controls.Add(this.progressBar);
            this.panProgress.Location = new System.Drawing.Point(0, 7);
            this.panProgress.Name = "panProgress";
            this.panProgress.Size = new System.Drawing.Size(240, 30);
            this.panProgress.TabIndex = 14;
            // 
            // labProgress
            // 
            this.labProgress.AutoSize = true;
            this.labProgress.Location = new System.Drawing.Point(184, 10);
            this.labProgress.Name = "labProgress";
            this.labProgress.Size = new System.Drawing.Size(53, 12);
            this.labProgress.TabIndex = 10;
            this.labProgress.Text = "正在加载";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 5);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(170, 21);
            this.progressBar.TabIndex = 9;
            // 
            // ProgressFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 43);
            this.ControlBox = false;
            this.Controls.Add(this.panProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgressFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressFrm_FormClosing);
            this.panProgress.ResumeLayout(false);
            this.panProgress.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panProgress;
        private System.Windows.Forms.Label labProgress;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
