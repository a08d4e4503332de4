namespace Hmi.UI.UI.UserControls
{
    partial class SoundSetPanel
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
            this.tlpSound = new System.Windows.Forms.TableLayoutPanel();
            this.chkSoundUsed = new System.Windows.Forms.CheckBox();
            this.btnSound = new System.Windows.Forms.Button();
            this.tlpSound.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpSound
            // 
            this.tlpSound.ColumnCount = 2;
            this.tlpSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpSound.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSound.Controls.Add(this.chkSoundUsed, 0, 0);
            this.tlpSound.Controls.Add(this.btnSound, 1, 0);
            this.tlpSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSound.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpSound.Location = new System.Drawing.Point(0, 0);
            this.tlpSound.Name = "tlpSound";
            this.tlpSound.RowCount = 1;
            this.tlpSound.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSound.Size = new System.Drawing.Size(180, 33);
            this.tlpSound.TabIndex = 0;
            // 
            // chkSoundUsed
            // 
            this.chkSoundUsed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSoundUsed.AutoSize = true;
            this.chkSoundUsed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSoundUsed.Location = new System.Drawing.Point(3, 6);
            this.chkSoundUsed.Name = "chkSoundUsed";
            this.chkSoundUsed.Size = new System.Drawing.Size(75, 21);
            this.chkSoundUsed.TabIndex = 0;
            this.chkSoundUsed.Text = "启动声音";
            this.chkSoundUsed.UseVisualStyleBackColor = true;
            // 
            // btnSound
            // 
            this.btnSound.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSound.Enabled = false;
            this.btnSound.Location = new System.Drawing.Point(84, 3);
            this.btnSound.Name = "btnSound";
            this.btnSound.Size = new System.Drawing.Size(85, 27);
            this.btnSound.TabIndex = 1;
            this.btnSound.UseVisualStyleBackColor = true;
            // 
            // SoundSetPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpSound);
            this.Name = "SoundSetPanel";
            this.Size = new System.Drawing.Size(180, 33);
            this.tlpSound.ResumeLayout(false);
            this.tlpSound.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpSound;
        private System.Windows.Forms.CheckBox chkSoundUsed;
        private System.Windows.Forms.Button btnSound;
    }
}
