using System.Drawing;
using Hmi.BaseTool;

namespace Hmi.UI.Properties
{
    /// <summary>
    /// The pictures the editor's windows show, read through the resource service from the
    /// program's Resources folder (a blank placeholder where the file is missing).
    /// </summary>
    internal static class Resources
    {
        /// <summary>The toolbox's search button.</summary>
        internal static Bitmap 控件窗口搜索 => HMIService.Reses.GetIcon("Icon\\Tools\\控件窗口搜索.png", 0, 0);

        /// <summary>The busy animation of the waiting forms.</summary>
        internal static Bitmap Waitting => HMIService.Reses.GetPic("Waitting.gif", 0, 0);
    }
}
