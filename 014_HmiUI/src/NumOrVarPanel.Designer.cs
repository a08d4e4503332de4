using Hmi.Project.Enums;

namespace Hmi.UI
{
    partial class NumOrVarPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.tlpNov = new System.Windows.Forms.TableLayoutPanel();
            this.btnVar = new System.Windows.Forms.Button();
            this.chkVar = new System.Windows.Forms.CheckBox();
            this.txtNum = new Hmi.UI.DigitalInputBox(this.components);
            this.tlpNov.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpNov
            // 
            this.tlpNov.ColumnCount = 2;
            this.tlpNov.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpNov.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNov.Controls.Add(this.btnVar, 1, 1);
            this.tlpNov.Controls.Add(this.chkVar, 0, 1);
            this.tlpNov.Controls.Add(this.txtNum, 0, 0);
            this.tlpNov.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNov.Location = new System.Drawing.Point(0, 0);
            this.tlpNov.Name = "tlpNov";
            this.tlpNov.RowCount = 2;
            this.tlpNov.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpNov.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNov.Size = new System.Drawing.Size(150, 56);
            this.tlpNov.TabIndex = 0;
            // 
            // btnVar
            // 
            this.btnVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVar.Location = new System.Drawing.Point(66, 28);
            this.btnVar.Margin = new System.Windows.Forms.Padding(0, 0, 2, 1);
            this.btnVar.Name = "btnVar";
            this.btnVar.Size = new System.Drawing.Size(82, 27);
            this.btnVar.TabIndex = 2;
            this.btnVar.UseVisualStyleBackColor = true;
            // 
            // chkVar
            // 
            this.chkVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVar.AutoSize = true;
            this.chkVar.Location = new System.Drawing.Point(3, 32);
            this.chkVar.Margin = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.chkVar.Name = "chkVar";
            this.chkVar.Size = new System.Drawing.Size(63, 21);
            this.chkVar.TabIndex = 3;
            this.chkVar.Text = "寄存器";
            this.chkVar.UseVisualStyleBackColor = true;
            // 
            // txtNum
            // 
            this.txtNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpNov.SetColumnSpan(this.txtNum, 2);
            this.txtNum.Location = new System.Drawing.Point(3, 3);
            this.txtNum.Name = "txtNum";
            this.txtNum.Number = 0D;
            this.txtNum.Size = new System.Drawing.Size(144, 23);
            this.txtNum.SupportType = DigitalTypes.ALL;
            this.txtNum.TabIndex = 4;
            this.txtNum.Text = "0";
            // 
            // NumOrVarPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpNov);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "NumOrVarPanel";
            this.Size = new System.Drawing.Size(150, 56);
            this.tlpNov.ResumeLayout(false);
            this.tlpNov.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpNov;
        private System.Windows.Forms.Button btnVar;
        private System.Windows.Forms.CheckBox chkVar;
        private Hmi.UI.DigitalInputBox txtNum;
    }
}
