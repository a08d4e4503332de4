/*
 * Menu command that opens the font search-and-replace form modally and disposes it when the dialog
 * closes.
 */
using Hmi.Frame.Comm;
using System;
namespace Hmi.Units.Component.SpecialCtrl.SearchAndReplaceFonts
{
    public class FontReplaceCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            using (FontReplaceForm form = new FontReplaceForm())
            {
                form.ShowDialog();
            }


        }
    }
}
