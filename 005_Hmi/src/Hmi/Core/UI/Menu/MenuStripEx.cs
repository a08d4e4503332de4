using System.Windows.Forms;

namespace Hmi.Core.UI.Menu
{
    /// <summary>
    /// The main window's menu bar.
    /// </summary>
    public class MenuStripEx : MenuStrip
    {
        /// <summary>
        /// Adds a top-level menu; one with the same name is replaced in place.
        /// </summary>
        public void InsertItem(ToolStripItem item)
        {
            int index = string.IsNullOrEmpty(item.Name) ? -1 : Items.IndexOfKey(item.Name);
            if (index < 0)
            {
                Items.Add(item);
                return;
            }
            Items.RemoveAt(index);
            Items.Insert(index, item);
        }
    }
}
