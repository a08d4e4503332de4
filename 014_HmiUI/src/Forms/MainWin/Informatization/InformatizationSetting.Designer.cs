namespace Hmi.UI.Forms.MainWin.Informatization
{
    partial class InformatizationSetting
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabInformatization = new System.Windows.Forms.TabControl();
            this.tabVNC = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.vncConfigPanel = new Hmi.UI.UI.UserControls.VNC.VNCConfigPanel();
            this.tabInformatization.SuspendLayout();
            this.tabVNC.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabInformatization
            // 
            this.tabInformatization.Controls.Add(this.tabVNC);
            this.tabInformatization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInformatization.Location = new System.Drawing.Point(0, 0);
            this.tabInformatization.Name = "tabInformatization";
            this.tabInformatization.SelectedIndex = 0;
            this.tabInformatization.Size = new System.Drawing.Size(666, 579);
            this.tabInformatization.TabIndex = 0;
            // 
            // tabVNC
            // 
            this.tabVNC.Controls.Add(this.tableLayoutPanel1);
            this.tabVNC.Location = new System.Drawing.Point(4, 22);
            this.tabVNC.Name = "tabVNC";
            this.tabVNC.Padding = new System.Windows.Forms.Padding(3);
            this.tabVNC.Size = new System.Drawing.Size(658, 553);
            this.tabVNC.TabIndex = 0;
            this.tabVNC.Text = "VNC配置";
            this.tabVNC.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.vncConfigPanel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.73675F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.26325F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(652, 547);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // vncConfigPanel
            // 
            this.vncConfigPanel.IPAddr = "192.168.60.96";
            this.vncConfigPanel.Location = new System.Drawing.Point(3, 3);
            this.vncConfigPanel.Name = "vncConfigPanel";
            this.vncConfigPanel.Size = new System.Drawing.Size(644, 277);
            this.vncConfigPanel.TabIndex = 0;
            // 
            // InformatizationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 579);
            this.Controls.Add(this.tabInformatization);
            this.Name = "InformatizationSetting";
            this.Text = "信息化配置";
            this.tabInformatization.ResumeLayout(false);
            this.tabVNC.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabInformatization;
        private System.Windows.Forms.TabPage tabVNC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UI.UserControls.VNC.VNCConfigPanel vncConfigPanel;
    }
}
