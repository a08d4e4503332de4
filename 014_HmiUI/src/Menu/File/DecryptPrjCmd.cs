/*
 * Forwards the menu click to PrjHelper.Dencrypt with no further handling.
 */
using Hmi.Frame.Comm;
using Hmi.UI.Forms.General.NewProject.PrjHelper;

using System;

namespace Hmi.UI.Menu.File
{
    class DecryptPrjCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            PrjHelper.Ins.Dencrypt();
        }
    }
}
