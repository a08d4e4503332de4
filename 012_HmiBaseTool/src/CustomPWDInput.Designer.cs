namespace Hmi.BaseTool
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// 密码输入框
    /// </summary>
    public partial class CustomPWDInput : UserControl
    {
        private bool bt = true;
        private int _maxLength = 20;
        private bool _readOnly;
        private bool _enabled = true;
        private EventHandler _textChanged;
        private bool defUseSystemPasswordChar = false;
        private bool allowLookPassword = false;
        private bool allowSpecialChar = true;
        private bool range = true;
        private bool isIconShow = true;
        private string tip = "密码";

        private IContainer components = null;
        private TextBox txtPwd;
        private Button btnDisplay;
        private ImageList imageList1;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Gets or sets 密码
        /// </summary>
        public string PassWord
        {
            get
            {
                return this.txtPwd.Text.Trim();
            }

            set
            {
                this.txtPwd.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets 是否验证签名
        /// </summary>
        [DefaultValue(true)]
        public bool IsVerify
        {
            get
            {
                return bt;
            }

            set
            {
                bt = value;
            }
        }

        /// <summary>
        /// Gets or sets 最大长度
        /// </summary>
        [DefaultValue(20)]
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                _maxLength = value;
            }
        }

        /// <summary>
        /// Gets or sets 控件字体
        /// </summary>
        public override Font Font
        {
            get
            {
                return this.txtPwd.Font;
            }

            set
            {
                this.txtPwd.Font = value;
                base.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets an override of base event to relay to text box
        /// </summary>
        public override string Text
        {
            get { return txtPwd.Text; }
            set { txtPwd.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 只读
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; txtPwd.ReadOnly = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 启用禁用状态2
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                txtPwd.Enabled = value;
                _enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets 文本改变事件
        /// </summary>
        public event EventHandler TextChanged
        {
            add { _textChanged += value; }
            remove { _textChanged -= value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 是否使用系统默认显示文本方式false
        /// </summary>
        [DefaultValue(false)]
        public bool DefUseSystemPasswordChar
        {
            get
            {
                return this.defUseSystemPasswordChar;
            }

            set
            {
                this.defUseSystemPasswordChar = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 允许查看密码？false
        /// </summary>
        public bool AllowLookPassword
        {
            get
            {
                return this.allowLookPassword;
            }

            set
            {
                this.allowLookPassword = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 启用密码特殊字符 true
        /// </summary>
        [DefaultValue(true)]
        public bool AllowSpecialChar
        {
            get
            {
                return this.allowSpecialChar;
            }

            set
            {
                this.allowSpecialChar = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 范围验证
        /// </summary>
        [DefaultValue(true)]
        public bool Range
        {
            get { return this.range; }

            set { this.range = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether 是否显示最右侧按钮
        /// </summary>
        [DefaultValue(true)]
        public bool IsIconShow
        {
            get { return this.isIconShow; }

            set { this.isIconShow = value; this.SetSize(); this.btnDisplay.Visible = value; }
        }

        /// <summary>
        /// Gets or sets 提示
        /// </summary>
        [DefaultValue("密码")]
        public string Tip
        {
            get { return this.tip; }
            set { this.tip = value; }
        }

        private void TxtPwd_TextChanged(object sender, EventArgs e)
        {
            this.txtPwd.PasswordChar = '*';
            if (this._textChanged != null)
            {
                _textChanged(this, e);
            }
        }

        private void TxtPwd_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtPwd.Text.Length <= 0)
            {
                txtPwd.PasswordChar = '\0';
            }
            else
            {
                txtPwd.PasswordChar = '*';
            }
        }

        private void TxtPwd_LostFocus(object sender, EventArgs e)
        {
            this.VerifyPassword(this.txtPwd.Text.Trim());
        }

        private bool VerifyPassword(string password, bool isLostLocus = true)
        {
            if (!IsVerify)
            {
                return true;
            }

            if (password.Length <= 0)
            {
                return false;
            }

            return true;
        }

        private void CustomPWDInput_SizeChanged(object sender, EventArgs e)
        {
            this.SetSize();
        }

        private void BtnDisplay_Click(object sender, EventArgs e)
        {
            if (this.DefUseSystemPasswordChar || !this.AllowLookPassword || string.IsNullOrEmpty(this.txtPwd.Text.Trim()))
            {
                return;
            }
        }

        private void SetSize()
        {
            if (this.Width == 50 && this.isIconShow)
            {
            }
            else
            {
                this.btnDisplay.Width = this.Height;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtPwd = new TextBox();
            this.btnDisplay = new Button();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.txtPwd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDisplay, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(200, 23);
            this.tableLayoutPanel1.TabIndex = 0;

            // txtPwd
            this.txtPwd.Dock = DockStyle.Fill;
            this.txtPwd.Margin = new Padding(0);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.TabIndex = 0;
            this.txtPwd.TextChanged += new EventHandler(this.TxtPwd_TextChanged);
            this.txtPwd.KeyUp += new KeyEventHandler(this.TxtPwd_KeyUp);
            this.txtPwd.LostFocus += new EventHandler(this.TxtPwd_LostFocus);

            // btnDisplay
            this.btnDisplay.Dock = DockStyle.Fill;
            this.btnDisplay.ImageList = this.imageList1;
            this.btnDisplay.Margin = new Padding(0);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new Size(23, 23);
            this.btnDisplay.TabIndex = 1;
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new EventHandler(this.BtnDisplay_Click);

            // imageList1
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;

            // CustomPWDInput
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CustomPWDInput";
            this.Size = new Size(200, 23);
            this.SizeChanged += new EventHandler(this.CustomPWDInput_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// control no height`s windows control designer
    /// </summary>
    public class DesignerNoHeight : ControlDesigner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DesignerNoHeight"/> class.
        /// </summary>
        public DesignerNoHeight()
        {
        }

        /// <summary>
        /// Gets the selection rules offering additional information on how aligning this Control on the designer.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                return (SelectionRules)(SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
            }
        }
    }
}
