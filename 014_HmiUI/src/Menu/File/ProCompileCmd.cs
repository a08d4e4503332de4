using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Menu.File
{
    public class ProCompileCmd : IMenuCommand
    {
        /// <summary>
        /// Left empty on purpose; the click does nothing.
        /// </summary>
        public void MenuClick(object sender, EventArgs e)
        {
        }
    }
}
