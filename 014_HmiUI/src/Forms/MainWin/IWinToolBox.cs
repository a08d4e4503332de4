using System;

namespace Hmi.UI.Forms.MainWin
{
    /// <summary>
    /// The toolbox ("控件窗口"), as the control commands reach it through IMainForm.GetWin.
    /// </summary>
    public interface IWinToolBox
    {
        /// <summary>
        /// Adds the toolbox entry of the clicked button (sender, an ImageButton) to the recently
        /// used list.
        /// </summary>
        void AddRecently(object sender, EventArgs e);

        /// <summary>
        /// Rebuilds the palette, e.g. after the panel model and its features changed.
        /// </summary>
        void UpdateMenus();
    }
}
