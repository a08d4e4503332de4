using Hmi.UI;

namespace Hmi.Units.Component.GraphicPolyline
{
    partial class GPolyLineForm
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.flpMode = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtnOpen = new System.Windows.Forms.RadioButton();
            this.rbtnClosed = new System.Windows.Forms.RadioButton();
            this.generalLineStylePanel = new Hmi.UI.GeneralLineStylePanel();
            this.generalFillinPanel = new Hmi.UI.GeneralFillinPanel();
            this.grpArrow = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ckbxStartArrow = new System.Windows.Forms.CheckBox();
            this.nudSizeHead = new System.Windows.Forms.NumericUpDown();
            this.ckbxEndArrow = new System.Windows.Forms.CheckBox();
            this.nudSizeTail = new System.Windows.Forms.NumericUpDown();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flpMode.SuspendLayout();
            this.grpArrow.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeTail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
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
            this.tabPage2.Controls.Add(this.securityPanel);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "安全";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flpMode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.generalLineStylePanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.generalFillinPanel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grpArrow, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.TabIndex = 0;
            // 
            // flpMode
            // 
            this.flpMode.Controls.Add(this.rbtnOpen);
            this.flpMode.Controls.Add(this.rbtnClosed);
            this.flpMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMode.Name = "flpMode";
            this.flpMode.TabIndex = 1;
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.AutoSize = true;
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.TabIndex = 0;
            this.rbtnOpen.Text = "折线";
            this.rbtnOpen.UseVisualStyleBackColor = true;
            // 
            // rbtnClosed
            // 
            this.rbtnClosed.AutoSize = true;
            this.rbtnClosed.Name = "rbtnClosed";
            this.rbtnClosed.TabIndex = 1;
            this.rbtnClosed.Text = "多边形";
            this.rbtnClosed.UseVisualStyleBackColor = true;
            this.rbtnClosed.CheckedChanged += new System.EventHandler(this.rbtnClosed_CheckedChanged);
            // 
            // generalLineStylePanel
            // 
            this.generalLineStylePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalLineStylePanel.Name = "generalLineStylePanel";
            this.generalLineStylePanel.TabIndex = 2;
            this.generalLineStylePanel.CheckedChanged += new Hmi.UI.GeneralLineStylePanel.CheckChangedDelegate(this.generalLineStylePanel_CheckedChanged);
            // 
            // generalFillinPanel
            // 
            this.generalFillinPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalFillinPanel.Name = "generalFillinPanel";
            this.generalFillinPanel.TabIndex = 3;
            this.generalFillinPanel.UseFill_CheckedChangedEvent += new Hmi.UI.GeneralFillinPanel.ValueChangedDelegate(this.generalFillinPanel_UseFill_CheckedChangedEvent);
            // 
            // grpArrow
            // 
            this.grpArrow.Controls.Add(this.tableLayoutPanel2);
            this.grpArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpArrow.Name = "grpArrow";
            this.grpArrow.TabIndex = 4;
            this.grpArrow.TabStop = false;
            this.grpArrow.Text = "箭头";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.ckbxStartArrow, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.nudSizeHead, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckbxEndArrow, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.nudSizeTail, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ckbxStartArrow
            // 
            this.ckbxStartArrow.AutoSize = true;
            this.ckbxStartArrow.Name = "ckbxStartArrow";
            this.ckbxStartArrow.TabIndex = 0;
            this.ckbxStartArrow.Text = "起点箭头";
            this.ckbxStartArrow.UseVisualStyleBackColor = true;
            // 
            // nudSizeHead
            // 
            this.nudSizeHead.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudSizeHead.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudSizeHead.Name = "nudSizeHead";
            this.nudSizeHead.TabIndex = 1;
            this.nudSizeHead.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // ckbxEndArrow
            // 
            this.ckbxEndArrow.AutoSize = true;
            this.ckbxEndArrow.Name = "ckbxEndArrow";
            this.ckbxEndArrow.TabIndex = 2;
            this.ckbxEndArrow.Text = "终点箭头";
            this.ckbxEndArrow.UseVisualStyleBackColor = true;
            // 
            // nudSizeTail
            // 
            this.nudSizeTail.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudSizeTail.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudSizeTail.Name = "nudSizeTail";
            this.nudSizeTail.TabIndex = 3;
            this.nudSizeTail.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // securityPanel
            // 
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.TabIndex = 0;
            // 
            // GPolyLineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 640);
            this.Controls.Add(this.tabControl1);
            this.Name = "GPolyLineForm";
            this.Text = "折线";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flpMode.ResumeLayout(false);
            this.flpMode.PerformLayout();
            this.grpArrow.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeTail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.FlowLayoutPanel flpMode;
        private System.Windows.Forms.RadioButton rbtnOpen;
        private System.Windows.Forms.RadioButton rbtnClosed;
        private GeneralLineStylePanel generalLineStylePanel;
        private GeneralFillinPanel generalFillinPanel;
        private System.Windows.Forms.GroupBox grpArrow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox ckbxStartArrow;
        private System.Windows.Forms.NumericUpDown nudSizeHead;
        private System.Windows.Forms.CheckBox ckbxEndArrow;
        private System.Windows.Forms.NumericUpDown nudSizeTail;
        private SecurityPanel securityPanel;
    }
}
