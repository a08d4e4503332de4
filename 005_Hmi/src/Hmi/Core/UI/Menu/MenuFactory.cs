using System.Windows.Forms;

namespace Hmi.Core.UI.Menu
{
    /// <summary>
    /// Central place for creating toolbar and menu items so all of them share the MILELIA-styled
    /// control types.
    /// </summary>
    public class MenuFactory
    {
        public static ToolStripMenuItem NewMenuItem()
        {
            return new XJToolStripMenuItem();
        }
        /// <summary>
        /// The style argument is currently ignored; the result is the same as the parameterless
        /// overload.
        /// </summary>
        public static ToolStripItem NewStripItem(string style)
        {                 
            return new XJToolStripButton();
        }

        public static ToolStripItem NewStripItem()
        {
            return new XJToolStripButton();
        }
        public static ToolStripItem ComboBoxStripItem()
        {
            return new XJToolStripComboBox();
        }
        public static ToolStripItem LabelStripItem()
        {
            return new XJToolStripLabel();
        }
    }
}
