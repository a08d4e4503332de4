namespace Hmi.BaseTool
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 密码输入框
    /// </summary>
    [Designer(typeof(DesignerNoHeight))]
    public partial class CustomPWDInput : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomPWDInput"/> class.
        /// </summary>
        public CustomPWDInput()
        {
            // Creates txtPwd and btnDisplay; Text, Font, ReadOnly and IsIconShow dereference them,
            // so this must run first.
            InitializeComponent();
        }
    }
}
