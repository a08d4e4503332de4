namespace Hmi.Units.Component.AdvanceFunctionSet
{
  partial class CallSystemCommandForm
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
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.btnLookMacros = new System.Windows.Forms.Button();
        this.xjInputSystemMacros = new Hmi.UI.UserControls.XJInput();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.advanceFunctionTrigPanel1 = new Hmi.UI.UI.UserControls.AdvanceFunctionTrigPanel();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.btnLookMacros);
        this.groupBox2.Controls.Add(this.xjInputSystemMacros);
        this.groupBox2.Location = new System.Drawing.Point(12, 139);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(433, 133);
        this.groupBox2.TabIndex = 12;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "调用函数设置";
        // 
        // btnLookMacros
        // 
        this.btnLookMacros.Location = new System.Drawing.Point(297, 29);
        this.btnLookMacros.Name = "btnLookMacros";
        this.btnLookMacros.Size = new System.Drawing.Size(75, 27);
        this.btnLookMacros.TabIndex = 1;
        this.btnLookMacros.Text = "查看";
        this.btnLookMacros.UseVisualStyleBackColor = true;
        // 
        // xjInputSystemMacros
        // 
        this.xjInputSystemMacros.Location = new System.Drawing.Point(65, 29);
        this.xjInputSystemMacros.MaximumSize = new System.Drawing.Size(5000, 27);
        this.xjInputSystemMacros.Name = "xjInputSystemMacros";
        this.xjInputSystemMacros.Size = new System.Drawing.Size(203, 27);
        this.xjInputSystemMacros.TabIndex = 0;
        this.xjInputSystemMacros.XJAllowEmpty = true;
        this.xjInputSystemMacros.XJColor = System.Drawing.Color.Black;
        this.xjInputSystemMacros.XJDataSource = "";
        this.xjInputSystemMacros.XJDecimalPlaces = 0;
        this.xjInputSystemMacros.XJDropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
        this.xjInputSystemMacros.XJInputBoxStyle = Hmi.UI.InputBoxStyle.ComboBox;
        this.xjInputSystemMacros.XJInputValue = "";
        this.xjInputSystemMacros.XJlbDescribe = "系统命令";
        this.xjInputSystemMacros.XJMaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
        this.xjInputSystemMacros.XJMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.xjInputSystemMacros.XJVerfityMode = Hmi.UI.Verfity.None;
        this.xjInputSystemMacros.XJVerifyMax = false;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.advanceFunctionTrigPanel1);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(433, 121);
        this.groupBox1.TabIndex = 11;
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
        // CallSystemCommandForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(458, 318);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox1);
        this.Name = "CallSystemCommandForm";
        this.Text = "CallSystemCommandForm";
        this.Controls.SetChildIndex(this.groupBox1, 0);
        this.Controls.SetChildIndex(this.groupBox2, 0);
        this.groupBox2.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button btnLookMacros;
    private UI.UserControls.XJInput xjInputSystemMacros;
    private System.Windows.Forms.GroupBox groupBox1;
    private UI.UI.UserControls.AdvanceFunctionTrigPanel advanceFunctionTrigPanel1;

  }
}
