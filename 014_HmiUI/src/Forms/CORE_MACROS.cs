using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// Shared helpers of the dialogs' Load handlers.
    /// </summary>
    public static class CORE_MACROS
    {
        /// <summary>
        /// The size a dialog that runs past the primary screen takes: its own, cut to the screen's working area.
        /// </summary>
        public static Size LOADINGFORM_RETURN_CENTERSCREEN(Size size)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            return new Size(Math.Min(size.Width, area.Width), Math.Min(size.Height, area.Height));
        }
    }
}
