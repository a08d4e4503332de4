/*
 * Opens the informatization settings dialog modally. The click returns once the dialog closes.
 */
using Hmi.Frame.Comm;
using Hmi.UI.Forms.MainWin.Informatization;
using System;

namespace Hmi.UI.Menu.File
{
    class InformatizationCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            InformatizationSetting frm = new InformatizationSetting();
            frm.ShowDialog();
        }
    }
}
