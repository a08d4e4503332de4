using System.Collections.Generic;
using System.Windows.Forms;
using Hmi.Core.UI.Menu;

namespace Hmi.Frame.Kit
{
    /// <summary>
    /// The menu bar and tool strips that the main window shows.
    /// </summary>
    public static class UIKit
    {
        public static MenuStripEx MenuStrip { get; set; }

        public static List<ToolStrip> ToolStrip { get; set; }
    }
}
