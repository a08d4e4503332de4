/*
 * Menu command that opens the SCADA runtime export window modally whenever its menu item is
 * clicked.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.Simulator
{
    public class ExportScadaCmd: IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            ExportScadaWin win = new ExportScadaWin();
            win.ShowDialog();
        }

    }
}
