/*
 * Defines WinForms strip types. ToolStripEx takes keyboard focus when clicked while unfocused.
 * XJToolStripButton and XJToolStripMenuItem expose Name, Path and an enable switch through IMenu,
 * so both can be handled through that interface.
 */
using System.Windows.Forms;

namespace Hmi.Core.UI.Menu
{
    /// <summary>
    /// 鼠标激活时获取焦点的ToolStrip
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        protected override void WndProc(ref Message m)
        {
            // WM_MOUSEACTIVATE (0x21) arrives when the mouse activates the window, so the strip
            // takes focus before the click is handled; base.WndProc still runs, so the message is
            // processed normally.
            const int WM_MOUSEACTIVATE = 0x0021;
            if (m.Msg == WM_MOUSEACTIVATE &&
                CanFocus && !Focused)
            {
                Focus();
            }
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// 菜单Button
    /// </summary>
    public class XJToolStripButton : ToolStripButton, IMenu
    {
        /// <summary>
        /// The explicit IMenu.Name implementation reads and writes the control's own Name.
        /// </summary>
        string IMenu.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        public string Path
        {
            get;
            set;
        }

        /// <summary>
        /// State only toggles Enabled; Path is stored but not read by this class.
        /// </summary>
        public void State(bool enable)
        {
            this.Enabled = enable;
        }
    }
    
    /// <summary>
    /// XJToolStripMenuItem
    /// </summary>
    public class XJToolStripMenuItem : ToolStripMenuItem,IMenu
    {
        string IMenu.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
        public string Path
        {
            get;
            set;
        }

        public void State(bool enable)
        {
            this.Enabled = enable;
        }
    }
}
