using Hmi.UI;
namespace Hmi.Informationize.MQTT
{
    partial class AddLabelDialog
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbString = new System.Windows.Forms.RadioButton();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbWordMode = new System.Windows.Forms.RadioButton();
            this.rdbBitMode = new System.Windows.Forms.RadioButton();
            this.txtLabelName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.generalAddrPanel = new Hmi.UI.GeneralAddrPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.generalAddrPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56.29921F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.70079F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(469, 227);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbString);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.rdbWordMode);
            this.panel1.Controls.Add(this.rdbBitMode);
            this.panel1.Controls.Add(this.txtLabelName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 121);
            this.panel1.TabIndex = 1;
            // 
            // rdbString
            // 
            this.rdbString.AutoSize = true;
            this.rdbString.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdbString.Location = new System.Drawing.Point(237, 40);
            this.rdbString.Name = "rdbString";
            this.rdbString.Size = new System.Drawing.Size(62, 21);
            this.rdbString.TabIndex = 7;
            this.rdbString.TabStop = true;
            this.rdbString.Text = "字符串";
            this.rdbString.UseVisualStyleBackColor = true;
            this.rdbString.Visible = false;
            this.rdbString.CheckedChanged += new System.EventHandler(this.rdbString_CheckedChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(68, 66);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(352, 43);
            this.txtDescription.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(9, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "描述";
            // 
            // rdbWordMode
            // 
            this.rdbWordMode.AutoSize = true;
            this.rdbWordMode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdbWordMode.Location = new System.Drawing.Point(158, 40);
            this.rdbWordMode.Name = "rdbWordMode";
            this.rdbWordMode.Size = new System.Drawing.Size(38, 21);
            this.rdbWordMode.TabIndex = 4;
            this.rdbWordMode.TabStop = true;
            this.rdbWordMode.Text = "字";
            this.rdbWordMode.UseVisualStyleBackColor = true;
            this.rdbWordMode.CheckedChanged += new System.EventHandler(this.rdbWordMode_CheckedChanged);
            // 
            // rdbBitMode
            // 
            this.rdbBitMode.AutoSize = true;
            this.rdbBitMode.Checked = true;
            this.rdbBitMode.Location = new System.Drawing.Point(68, 41);
            this.rdbBitMode.Name = "rdbBitMode";
            this.rdbBitMode.Size = new System.Drawing.Size(35, 16);
            this.rdbBitMode.TabIndex = 3;
            this.rdbBitMode.TabStop = true;
            this.rdbBitMode.Text = "位";
            this.rdbBitMode.UseVisualStyleBackColor = true;
            this.rdbBitMode.CheckedChanged += new System.EventHandler(this.rdbBitMode_CheckedChanged);
            // 
            // txtLabelName
            // 
            this.txtLabelName.Location = new System.Drawing.Point(68, 12);
            this.txtLabelName.Name = "txtLabelName";
            this.txtLabelName.Size = new System.Drawing.Size(100, 21);
            this.txtLabelName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(9, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "地址模式";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "变量名称";
            // 
            // generalAddrPanel
            // 
            this.generalAddrPanel.AllowBit = true;
            this.generalAddrPanel.DataTypeAttributes = null;
            this.generalAddrPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.generalAddrPanel.FormatEnabled = true;
            this.generalAddrPanel.IsAllowIndirect = true;
            this.generalAddrPanel.IsAllowUseLabel = true;
            this.generalAddrPanel.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.generalAddrPanel.Location = new System.Drawing.Point(3, 130);
            this.generalAddrPanel.Name = "generalAddrPanel";
            this.generalAddrPanel.OffsetVarInfo = null;
            this.generalAddrPanel.PlcDevice = "";
            this.generalAddrPanel.Size = new System.Drawing.Size(448, 80);
            this.generalAddrPanel.TabIndex = 0;
            this.generalAddrPanel.TypeEnabled = true;
            // 
            // AddLabelDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 267);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AddLabelDialog";
            this.Text = "新增地址标签";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Hmi.UI.GeneralAddrPanel generalAddrPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbWordMode;
        private System.Windows.Forms.RadioButton rdbBitMode;
        private System.Windows.Forms.TextBox txtLabelName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdbString;
    }
}
