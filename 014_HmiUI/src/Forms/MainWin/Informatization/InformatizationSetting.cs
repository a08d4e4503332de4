/*
 * Form hosting the VNC configuration panel in a tab, translated and centred on screen.
 */
using Hmi.BaseTool;
using System.Windows.Forms;

namespace Hmi.UI.Forms.MainWin.Informatization
{
    public partial class InformatizationSetting : Form
    {
        public InformatizationSetting()
        {
            // Builds the controls first, so the language helper has control text to translate.
            InitializeComponent();
            //设置语言
            LanguageHelper.Ins.SetControlLaunguage(this);

            //设置位置,屏幕中间
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
