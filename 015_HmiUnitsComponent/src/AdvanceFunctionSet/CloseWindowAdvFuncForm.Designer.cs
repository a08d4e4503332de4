namespace Hmi.Units.Component.AdvanceFunctionSet
{
    partial class CloseWindowAdvFuncForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.advanceFunctionTrigPanel1 = new Hmi.UI.UI.UserControls.AdvanceFunctionTrigPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbCloseAllWindow = new System.Windows.Forms.RadioButton();
            this.rdbCloseWindow = new System.Windows.Forms.RadioButton();
            this.xjInputWindowNumber = new Hmi.UI.UserControls.XJInput();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.advanceFunctionTrigPanel1);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 121);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "动作模式";
            // 
            // advanceFunctionTrigPanel1
            // 
            this.advanceFunctionTrigPanel1.Location = new System.Drawing.Point(32, 12);
            this.advanceFunctionTrigPanel1.Name = "advanceFunctionTrigPanel1";
            this.advanceFunctionTrigPanel1.Size = new System.Drawing.Size(340, 103);
            this.advanceFunctionTrigPanel1.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.xjInputWindowNumber);
            this.groupBox2.Controls.Add(this.rdbCloseWindow);
            this.groupBox2.Controls.Add(this.rdbCloseAllWindow);
            this.groupBox2.Location = new System.Drawing.Point(10, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 156);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "关闭窗口设置";
            // 
            // rdbCloseAllWindow
            // 
            this.rdbCloseAllWindow.AutoSize = true;
            this.rdbCloseAllWindow.Location = new System.Drawing.Point(44, 35);
            this.rdbCloseAllWindow.Name = "rdbCloseAllWindow";
            this.rdbCloseAllWindow.Size = new System.Drawing.Size(95, 16);
            this.rdbCloseAllWindow.TabIndex = 0;
            this.rdbCloseAllWindow.TabStop = true;
            this.rdbCloseAllWindow.Text = "关闭所有窗口";
            this.rdbCloseAllWindow.UseVisualStyleBackColor = true;
            // 
            // rdbCloseWindow
            // 
            this.rdbCloseWindow.AutoSize = true;
            this.rdbCloseWindow.Location = new System.Drawing.Point(44, 89);
            this.rdbCloseWindow.Name = "rdbCloseWindow";
            this.rdbCloseWindow.Size = new System.Drawing.Size(71, 16);
            this.rdbCloseWindow.TabIndex = 1;
            this.rdbCloseWindow.TabStop = true;
            this.rdbCloseWindow.Text = "关闭窗口";
            this.rdbCloseWindow.UseVisualStyleBackColor = true;
            // 
            // xjInputWindowNumber
            // 
            this.xjInputWindowNumber.Location = new System.Drawing.Point(145, 89);
            this.xjInputWindowNumber.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputWindowNumber.Name = "xjInputWindowNumber";
            this.xjInputWindowNumber.Size = new System.Drawing.Size(179, 27);
            this.xjInputWindowNumber.TabIndex = 9;
            this.xjInputWindowNumber.XJAllowEmpty = true;
            this.xjInputWindowNumber.XJColor = System.Drawing.Color.Black;
            this.xjInputWindowNumber.XJDataSource = "";
            this.xjInputWindowNumber.XJDecimalPlaces = 0;
            this.xjInputWindowNumber.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputWindowNumber.XJInputBoxStyle = Hmi.UI.InputBoxStyle.LabelLeft;
            this.xjInputWindowNumber.XJInputValue = "";
            this.xjInputWindowNumber.XJlbDescribe = "窗口编号";
            this.xjInputWindowNumber.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputWindowNumber.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputWindowNumber.XJVerfityMode = Hmi.UI.Verfity.数字;
            this.xjInputWindowNumber.XJVerifyMax = false;
            // 
            // CloseWindowAdvFuncForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 341);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CloseWindowAdvFuncForm";
            this.Text = "关闭窗口";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private UI.UI.UserControls.AdvanceFunctionTrigPanel advanceFunctionTrigPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdbCloseWindow;
        private System.Windows.Forms.RadioButton rdbCloseAllWindow;
        private UI.UserControls.XJInput xjInputWindowNumber;
    }
}
