namespace Hmi.Units.Component.AdvanceFunctionSet
{
    partial class CallWindowAdvFuncForm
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkOpenPasswordWindow = new System.Windows.Forms.CheckBox();
            this.rdbReturnLastWindow = new System.Windows.Forms.RadioButton();
            this.xjInputOpenWindowNumber = new Hmi.UI.UserControls.XJInput();
            this.rdbOpenWindow = new System.Windows.Forms.RadioButton();
            this.xjInputSwitchWindowNumber = new Hmi.UI.UserControls.XJInput();
            this.rdbSwitchWindow = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.advanceFunctionTrigPanel1 = new Hmi.UI.UI.UserControls.AdvanceFunctionTrigPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkOpenPasswordWindow);
            this.groupBox2.Controls.Add(this.rdbReturnLastWindow);
            this.groupBox2.Controls.Add(this.xjInputOpenWindowNumber);
            this.groupBox2.Controls.Add(this.rdbOpenWindow);
            this.groupBox2.Controls.Add(this.xjInputSwitchWindowNumber);
            this.groupBox2.Controls.Add(this.rdbSwitchWindow);
            this.groupBox2.Location = new System.Drawing.Point(12, 133);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 212);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "调用设置";
            // 
            // chkOpenPasswordWindow
            // 
            this.chkOpenPasswordWindow.AutoSize = true;
            this.chkOpenPasswordWindow.Location = new System.Drawing.Point(66, 157);
            this.chkOpenPasswordWindow.Name = "chkOpenPasswordWindow";
            this.chkOpenPasswordWindow.Size = new System.Drawing.Size(300, 16);
            this.chkOpenPasswordWindow.TabIndex = 12;
            this.chkOpenPasswordWindow.Text = "自动弹出密码窗口(如果目标窗口需要更高权限范围)";
            this.chkOpenPasswordWindow.UseVisualStyleBackColor = true;
            // 
            // rdbReturnLastWindow
            // 
            this.rdbReturnLastWindow.AutoSize = true;
            this.rdbReturnLastWindow.Location = new System.Drawing.Point(66, 119);
            this.rdbReturnLastWindow.Name = "rdbReturnLastWindow";
            this.rdbReturnLastWindow.Size = new System.Drawing.Size(95, 16);
            this.rdbReturnLastWindow.TabIndex = 11;
            this.rdbReturnLastWindow.TabStop = true;
            this.rdbReturnLastWindow.Text = "返回上一窗口";
            this.rdbReturnLastWindow.UseVisualStyleBackColor = true;
            // 
            // xjInputOpenWindowNumber
            // 
            this.xjInputOpenWindowNumber.Location = new System.Drawing.Point(159, 76);
            this.xjInputOpenWindowNumber.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputOpenWindowNumber.Name = "xjInputOpenWindowNumber";
            this.xjInputOpenWindowNumber.Size = new System.Drawing.Size(179, 27);
            this.xjInputOpenWindowNumber.TabIndex = 10;
            this.xjInputOpenWindowNumber.XJAllowEmpty = true;
            this.xjInputOpenWindowNumber.XJColor = System.Drawing.Color.Black;
            this.xjInputOpenWindowNumber.XJDataSource = "";
            this.xjInputOpenWindowNumber.XJDecimalPlaces = 0;
            this.xjInputOpenWindowNumber.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputOpenWindowNumber.XJInputBoxStyle = Hmi.UI.InputBoxStyle.LabelLeft;
            this.xjInputOpenWindowNumber.XJInputValue = "";
            this.xjInputOpenWindowNumber.XJlbDescribe = "窗口编号";
            this.xjInputOpenWindowNumber.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputOpenWindowNumber.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputOpenWindowNumber.XJVerfityMode = Hmi.UI.Verfity.数字;
            this.xjInputOpenWindowNumber.XJVerifyMax = false;
            // 
            // rdbOpenWindow
            // 
            this.rdbOpenWindow.AutoSize = true;
            this.rdbOpenWindow.Location = new System.Drawing.Point(66, 76);
            this.rdbOpenWindow.Name = "rdbOpenWindow";
            this.rdbOpenWindow.Size = new System.Drawing.Size(71, 16);
            this.rdbOpenWindow.TabIndex = 9;
            this.rdbOpenWindow.TabStop = true;
            this.rdbOpenWindow.Text = "弹出窗口";
            this.rdbOpenWindow.UseVisualStyleBackColor = true;
            // 
            // xjInputSwitchWindowNumber
            // 
            this.xjInputSwitchWindowNumber.Location = new System.Drawing.Point(159, 39);
            this.xjInputSwitchWindowNumber.MaximumSize = new System.Drawing.Size(5000, 27);
            this.xjInputSwitchWindowNumber.Name = "xjInputSwitchWindowNumber";
            this.xjInputSwitchWindowNumber.Size = new System.Drawing.Size(179, 27);
            this.xjInputSwitchWindowNumber.TabIndex = 8;
            this.xjInputSwitchWindowNumber.XJAllowEmpty = true;
            this.xjInputSwitchWindowNumber.XJColor = System.Drawing.Color.Black;
            this.xjInputSwitchWindowNumber.XJDataSource = "";
            this.xjInputSwitchWindowNumber.XJDecimalPlaces = 0;
            this.xjInputSwitchWindowNumber.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xjInputSwitchWindowNumber.XJInputBoxStyle = Hmi.UI.InputBoxStyle.LabelLeft;
            this.xjInputSwitchWindowNumber.XJInputValue = "";
            this.xjInputSwitchWindowNumber.XJlbDescribe = "窗口编号";
            this.xjInputSwitchWindowNumber.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.xjInputSwitchWindowNumber.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xjInputSwitchWindowNumber.XJVerfityMode = Hmi.UI.Verfity.数字;
            this.xjInputSwitchWindowNumber.XJVerifyMax = false;
            // 
            // rdbSwitchWindow
            // 
            this.rdbSwitchWindow.AutoSize = true;
            this.rdbSwitchWindow.Location = new System.Drawing.Point(66, 39);
            this.rdbSwitchWindow.Name = "rdbSwitchWindow";
            this.rdbSwitchWindow.Size = new System.Drawing.Size(71, 16);
            this.rdbSwitchWindow.TabIndex = 7;
            this.rdbSwitchWindow.TabStop = true;
            this.rdbSwitchWindow.Text = "切换窗口";
            this.rdbSwitchWindow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.advanceFunctionTrigPanel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 121);
            this.groupBox1.TabIndex = 8;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 360);
            this.panel1.TabIndex = 1;
            // 
            // CallWindowAdvFuncForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 400);
            this.Controls.Add(this.panel1);
            this.Name = "CallWindowAdvFuncForm";
            this.Text = "调用窗口";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkOpenPasswordWindow;
        private System.Windows.Forms.RadioButton rdbReturnLastWindow;
        private UI.UserControls.XJInput xjInputOpenWindowNumber;
        private System.Windows.Forms.RadioButton rdbOpenWindow;
        private UI.UserControls.XJInput xjInputSwitchWindowNumber;
        private System.Windows.Forms.RadioButton rdbSwitchWindow;
        private System.Windows.Forms.GroupBox groupBox1;
        private UI.UI.UserControls.AdvanceFunctionTrigPanel advanceFunctionTrigPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
