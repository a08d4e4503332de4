using System.Windows.Forms;

namespace Hmi.Core.UI.Menu
{
    /// <summary>
    /// Tool strip label that MenuMgr can enable.
    /// </summary>
    public class XJToolStripLabel : ToolStripLabel, IMenu
    {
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
