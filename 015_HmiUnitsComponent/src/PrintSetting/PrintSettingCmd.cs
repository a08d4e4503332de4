/*
 * Menu handler that shows PrintSettingForm modally, ignores its result and disposes it once
 * closed.
 */
using Hmi.Frame.Comm;
using System;

namespace Hmi.Units.Component.PrintSetting
{
    public class PrintSettingCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            using (PrintSettingForm psf = new PrintSettingForm())
            {
                psf.ShowDialog();
            }
        }
    }
}
