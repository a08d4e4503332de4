using Hmi.Project.Enums;

namespace Hmi.UI
{
    partial class ManualOrVarPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Panel pnlVar;
        private System.Windows.Forms.CheckBox chkVar;
        private System.Windows.Forms.Button btnVar;
        private DigitalInputBox txtManual;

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
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.pnlVar = new System.Windows.Forms.Panel();
            this.btnVar = new System.Windows.Forms.Button();
            this.chkVar = new System.Windows.Forms.CheckBox();
            this.txtManual = new DigitalInputBox(this.components);
            this.tlpBase.SuspendLayout();
            this.pnlVar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpBase.ColumnCount = 2;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.pnlVar, 1, 0);
            this.tlpBase.Controls.Add(this.txtManual, 0, 0);
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 1;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(165, 30);
            this.tlpBase.TabIndex = 0;
            // 
            // pnlVar
            // 
            this.pnlVar.Controls.Add(this.btnVar);
            this.pnlVar.Controls.Add(this.chkVar);
            this.pnlVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVar.Location = new System.Drawing.Point(69, 3);
            this.pnlVar.Name = "pnlVar";
            this.pnlVar.Size = new System.Drawing.Size(93, 24);
            this.pnlVar.TabIndex = 1;
            // 
            // btnVar
            // 
            this.btnVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVar.Location = new System.Drawing.Point(20, 0);
            this.btnVar.Name = "btnVar";
            this.btnVar.Size = new System.Drawing.Size(70, 24);
            this.btnVar.TabIndex = 1;
            this.btnVar.UseVisualStyleBackColor = true;
            this.btnVar.Visible = false;
            // 
            // chkVar
            // 
            this.chkVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkVar.AutoSize = true;
            this.chkVar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkVar.Location = new System.Drawing.Point(3, 2);
            this.chkVar.Name = "chkVar";
            this.chkVar.Size = new System.Drawing.Size(87, 21);
            this.chkVar.TabIndex = 0;
            this.chkVar.Text = "使用寄存器";
            this.chkVar.UseVisualStyleBackColor = true;
            // 
            // txtManual
            // 
            this.txtManual.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtManual.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtManual.Location = new System.Drawing.Point(3, 3);
            this.txtManual.Name = "txtManual";
            this.txtManual.Number = 0D;
            this.txtManual.Size = new System.Drawing.Size(60, 23);
            this.txtManual.SupportType = DigitalTypes.Signed_32Bit;
            this.txtManual.TabIndex = 2;
            this.txtManual.Text = "0";
            // 
            // ManualOrVarPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpBase);
            this.Name = "ManualOrVarPanel";
            this.Size = new System.Drawing.Size(165, 30);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.pnlVar.ResumeLayout(false);
            this.pnlVar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
