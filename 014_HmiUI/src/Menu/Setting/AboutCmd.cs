/*
 * Shows the About window modally and disposes it when it closes.
 */
using DotNet.Utilities;

using Hmi.Frame.Comm;
using Hmi.UI.General.NewProject;
using Hmi.UI.Window;
using System;

namespace Hmi.UI.Menu.Setting
{
    class AboutCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {

            using (AboutWin dialog = new AboutWin())
            {
                dialog.ShowDialog();
            }
        }
    }
}
