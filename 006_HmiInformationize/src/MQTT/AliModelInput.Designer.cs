namespace Hmi.Informationize.MQTT
{
    partial class AliModelInput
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textJson = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInportFile = new System.Windows.Forms.Button();
            this.btnCanel = new System.Windows.Forms.Button();
            this.btnInputText = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textJson
            // 
            this.textJson.Location = new System.Drawing.Point(30, 122);
            this.textJson.Multiline = true;
            this.textJson.Name = "textJson";
            this.textJson.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textJson.Size = new System.Drawing.Size(771, 376);
            this.textJson.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "请导入阿里云物模型文件";
            // 
            // btnInportFile
            // 
            this.btnInportFile.Location = new System.Drawing.Point(577, 27);
            this.btnInportFile.Name = "btnInportFile";
            this.btnInportFile.Size = new System.Drawing.Size(107, 27);
            this.btnInportFile.TabIndex = 2;
            this.btnInportFile.Text = "快速导入";
            this.btnInportFile.UseVisualStyleBackColor = true;
            this.btnInportFile.Click += new System.EventHandler(this.btnInportFile_Click);
            // 
            // btnCanel
            // 
            this.btnCanel.Location = new System.Drawing.Point(55, 532);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.Size = new System.Drawing.Size(101, 28);
            this.btnCanel.TabIndex = 3;
            this.btnCanel.Text = "取消";
            this.btnCanel.UseVisualStyleBackColor = true;
            this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // btnInputText
            // 
            this.btnInputText.Location = new System.Drawing.Point(687, 27);
            this.btnInputText.Name = "btnInputText";
            this.btnInputText.Size = new System.Drawing.Size(114, 27);
            this.btnInputText.TabIndex = 2;
            this.btnInputText.Text = "物模型导入";
            this.btnInputText.UseVisualStyleBackColor = true;
            this.btnInputText.Click += new System.EventHandler(this.btnInputText_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(687, 532);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(114, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确认";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // AliModelInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 605);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnInputText);
            this.Controls.Add(this.btnInportFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textJson);
            this.Name = "AliModelInput";
            this.Text = "通过物模型导入阿里云物模型";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textJson;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInportFile;
        private System.Windows.Forms.Button btnCanel;
        private System.Windows.Forms.Button btnInputText;
        private System.Windows.Forms.Button btnOk;
        private string jsonText;
    }
}
