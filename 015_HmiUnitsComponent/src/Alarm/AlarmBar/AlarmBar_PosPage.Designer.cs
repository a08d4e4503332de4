namespace Hmi.Units.Component.Alarm.AlarmBar
    {
    partial class AlarmBar_PosPage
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
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.SuspendLayout();
            // 
            // locationPanel1
            // 
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 8);
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Size = new System.Drawing.Size(371, 596);
            this.locationPanel1.TabIndex = 0;
            // 
            // AlarmBar_PosPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.locationPanel1);
            this.Name = "AlarmBar_PosPage";
            this.Size = new System.Drawing.Size(371, 604);
            this.ResumeLayout(false);

            }

        #endregion

        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        }
    }
