using Hmi.UI;

namespace Hmi.Units.Component.GraphicRect
{
    partial class RectForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.generalLineStylePanel = new Hmi.UI.GeneralLineStylePanel();
            this.generalFillinPanel = new Hmi.UI.GeneralFillinPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCirDiameter = new System.Windows.Forms.Label();
            this.nudCirDiameter = new System.Windows.Forms.NumericUpDown();
            this.locationPanel = new Hmi.UI.UserControls.LocationPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCirDiameter)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.locationPanel);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "位置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.securityPanel);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "安全";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.generalLineStylePanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.generalFillinPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.TabIndex = 0;
            // 
            // generalLineStylePanel
            // 
            this.generalLineStylePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalLineStylePanel.Name = "generalLineStylePanel";
            this.generalLineStylePanel.TabIndex = 1;
            this.generalLineStylePanel.CheckedChanged += new Hmi.UI.GeneralLineStylePanel.CheckChangedDelegate(this.generalLineStylePanel_CheckedChanged);
            // 
            // generalFillinPanel
            // 
            this.generalFillinPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalFillinPanel.Name = "generalFillinPanel";
            this.generalFillinPanel.TabIndex = 2;
            this.generalFillinPanel.UseFill_CheckedChangedEvent += new Hmi.UI.GeneralFillinPanel.ValueChangedDelegate(this.generalFillinPanel_UseFill_CheckedChangedEvent);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblCirDiameter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.nudCirDiameter, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // lblCirDiameter
            // 
            this.lblCirDiameter.AutoSize = true;
            this.lblCirDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCirDiameter.Name = "lblCirDiameter";
            this.lblCirDiameter.Text = "圆角直径";
            // 
            // nudCirDiameter
            // 
            this.nudCirDiameter.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudCirDiameter.Name = "nudCirDiameter";
            this.nudCirDiameter.TabIndex = 1;
            // 
            // locationPanel
            // 
            this.locationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel.Name = "locationPanel";
            this.locationPanel.TabIndex = 0;
            // 
            // securityPanel
            // 
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.TabIndex = 0;
            // 
            // RectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 560);
            this.Controls.Add(this.tabControl1);
            this.Name = "RectForm";
            this.Text = "矩形";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCirDiameter)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ControlDescPanel ctrlDescPanel;
        private GeneralLineStylePanel generalLineStylePanel;
        private GeneralFillinPanel generalFillinPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblCirDiameter;
        private System.Windows.Forms.NumericUpDown nudCirDiameter;
        private Hmi.UI.UserControls.LocationPanel locationPanel;
        private SecurityPanel securityPanel;
    }
}
