/*
 * Menu command that opens the flash-file export form as a modal dialog on each click.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.Simulator
{
    class ExportFlashFileCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            ExportFlashFileForm ep = new ExportFlashFileForm();
            ep.ShowDialog();
        }

    }
}
