namespace Hmi.UI
{
    partial class MatcheColoerUnitPanel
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
            this.SuspendLayout();
            // 
            // MatcheColoerUnitPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MatcheColoerUnitPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(130, 40);
            this.Click += new System.EventHandler(this.MatcheColoerUnitPanel_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MatcheColoerUnitPanel_Paint);
            this.ResumeLayout(false);
        }
    }
}
