namespace Hmi.Units.Component.Alarm.AlarmBar
    {
    partial class AlarmBar_SafePage
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.securityPanel1 = new Hmi.UI.SecurityPanel();
            this.SuspendLayout();
            // 
            // securityPanel1
            // 
            this.securityPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel1.HideConfirmTime = false;
            this.securityPanel1.Location = new System.Drawing.Point(0, 8);
            this.securityPanel1.Name = "securityPanel1";
            this.securityPanel1.Size = new System.Drawing.Size(486, 607);
            this.securityPanel1.TabIndex = 0;
            // 
            // AlarmBar_SafePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.securityPanel1);
            this.Name = "AlarmBar_SafePage";
            this.Size = new System.Drawing.Size(486, 615);
            this.ResumeLayout(false);

            }

        #endregion

        private Hmi.UI.SecurityPanel securityPanel1;
        }
    }
