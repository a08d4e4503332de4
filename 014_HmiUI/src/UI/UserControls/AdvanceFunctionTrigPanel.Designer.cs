namespace Hmi.UI.UI.UserControls
{
    partial class AdvanceFunctionTrigPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboWordCondition = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboBitTrigCondition = new System.Windows.Forms.ComboBox();
            this.txtWordConditionValue = new NumberTextBox();
            this.xjVarInfoWord = new XJVarInfo();
            this.xjVarInfoBit = new XJVarInfo();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(463, 115);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtWordConditionValue);
            this.panel2.Controls.Add(this.cboWordCondition);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.xjVarInfoWord);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(457, 63);
            this.panel2.TabIndex = 1;
            // 
            // cboWordCondition
            // 
            this.cboWordCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWordCondition.FormattingEnabled = true;
            this.cboWordCondition.Location = new System.Drawing.Point(81, 35);
            this.cboWordCondition.Name = "cboWordCondition";
            this.cboWordCondition.Size = new System.Drawing.Size(66, 20);
            this.cboWordCondition.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "读取值";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboBitTrigCondition);
            this.panel1.Controls.Add(this.xjVarInfoBit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 40);
            this.panel1.TabIndex = 0;
            // 
            // cboBitTrigCondition
            // 
            this.cboBitTrigCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBitTrigCondition.FormattingEnabled = true;
            this.cboBitTrigCondition.Items.AddRange(new object[] {
            "下降沿",
            "上升沿",
            "边沿触发"});
            this.cboBitTrigCondition.Location = new System.Drawing.Point(196, 10);
            this.cboBitTrigCondition.Name = "cboBitTrigCondition";
            this.cboBitTrigCondition.Size = new System.Drawing.Size(93, 20);
            this.cboBitTrigCondition.TabIndex = 1;
            // 
            // txtWordConditionValue
            // 
            this.txtWordConditionValue.BInputDouble = true;
            this.txtWordConditionValue.BInputNegative = false;
            this.txtWordConditionValue.BLimitRange = false;
            this.txtWordConditionValue.Degree = 0;
            this.txtWordConditionValue.DigitValue = 0D;
            this.txtWordConditionValue.Location = new System.Drawing.Point(162, 35);
            this.txtWordConditionValue.MaxValue = 100D;
            this.txtWordConditionValue.MinValue = 0D;
            this.txtWordConditionValue.Name = "txtWordConditionValue";
            this.txtWordConditionValue.Size = new System.Drawing.Size(69, 21);
            this.txtWordConditionValue.TabIndex = 4;
            this.txtWordConditionValue.Text = "0";
            this.txtWordConditionValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // xjVarInfoWord
            // 
            this.xjVarInfoWord.ExtraLength = 0;
            this.xjVarInfoWord.Location = new System.Drawing.Point(29, 3);
            this.xjVarInfoWord.Name = "xjVarInfoWord";
            this.xjVarInfoWord.Size = new System.Drawing.Size(202, 26);
            this.xjVarInfoWord.TabIndex = 1;
            this.xjVarInfoWord.Used = false;
            this.xjVarInfoWord.XJCheckBoxEnable = true;
            this.xjVarInfoWord.XJCheckControl = CheckControl.RadioButton;
            this.xjVarInfoWord.XJSelectBoxDesc = "数值逻辑条件";
            this.xjVarInfoWord.ValueChanged += new XJVarInfo.ValueHandler(this.xjVarInfoWord_ValueChanged);
            // 
            // xjVarInfoBit
            // 
            this.xjVarInfoBit.ExtraLength = 0;
            this.xjVarInfoBit.Location = new System.Drawing.Point(29, 7);
            this.xjVarInfoBit.Name = "xjVarInfoBit";
            this.xjVarInfoBit.Size = new System.Drawing.Size(161, 26);
            this.xjVarInfoBit.TabIndex = 0;
            this.xjVarInfoBit.Used = false;
            this.xjVarInfoBit.XJCheckBoxEnable = true;
            this.xjVarInfoBit.XJCheckControl = CheckControl.RadioButton;
            this.xjVarInfoBit.XJSelectBoxDesc = "线圈触发";
            this.xjVarInfoBit.ValueChanged += new XJVarInfo.ValueHandler(this.xjVarInfoBit_ValueChanged);
            // 
            // AdvanceFunctionTrigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AdvanceFunctionTrigPanel";
            this.Size = new System.Drawing.Size(463, 115);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private XJVarInfo xjVarInfoBit;
        private NumberTextBox txtWordConditionValue;
        private System.Windows.Forms.ComboBox cboWordCondition;
        private System.Windows.Forms.Label label1;
        private XJVarInfo xjVarInfoWord;
        private System.Windows.Forms.ComboBox cboBitTrigCondition;
    }
}
