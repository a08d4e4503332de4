using System.Windows.Forms;

namespace Hmi.Core.UI.Menu
{
    /// <summary>
    /// Tool strip drop-down list (font name and size, state, language) that MenuMgr can enable.
    /// </summary>
    public class XJToolStripComboBox : ToolStripComboBox, IMenu
    {
        public XJToolStripComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        string IMenu.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        public string Path { get; set; }

        public void State(bool enable)
        {
            Enabled = enable;
        }
    }
}
