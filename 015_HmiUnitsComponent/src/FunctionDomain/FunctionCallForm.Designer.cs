namespace Hmi.Units.Component.FunctionDomain
{
    partial class FunctionCallForm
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
            this.panel = new Hmi.Units.Component.FunctionKey.FunctionCallPanel();
            this.rdoParallel = new System.Windows.Forms.RadioButton();
            this.rdoSerial = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(3, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(368, 40);
            this.panel.TabIndex = 1;
            // 
            // rdoParallel
            // 
            this.rdoParallel.AutoSize = true;
            this.rdoParallel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoParallel.Location = new System.Drawing.Point(166, 45);
            this.rdoParallel.Name = "rdoParallel";
            this.rdoParallel.Size = new System.Drawing.Size(74, 21);
            this.rdoParallel.TabIndex = 2;
            this.rdoParallel.TabStop = true;
            this.rdoParallel.Text = "并行执行";
            this.rdoParallel.UseVisualStyleBackColor = true;
            // 
            // rdoSerial
            // 
            this.rdoSerial.AutoSize = true;
            this.rdoSerial.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSerial.Location = new System.Drawing.Point(65, 45);
            this.rdoSerial.Name = "rdoSerial";
            this.rdoSerial.Size = new System.Drawing.Size(74, 21);
            this.rdoSerial.TabIndex = 3;
            this.rdoSerial.TabStop = true;
            this.rdoSerial.Text = "串行执行";
            this.rdoSerial.UseVisualStyleBackColor = true;
            // 
            // FunctionCallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(374, 118);
            this.Controls.Add(this.rdoParallel);
            this.Controls.Add(this.rdoSerial);
            this.Controls.Add(this.panel);
            this.Name = "FunctionCallForm";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Text = "函数调用";
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.rdoSerial, 0);
            this.Controls.SetChildIndex(this.rdoParallel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Hmi.Units.Component.FunctionKey.FunctionCallPanel panel;
        private System.Windows.Forms.RadioButton rdoParallel;
        private System.Windows.Forms.RadioButton rdoSerial;
    }
}
