using Hmi.Builder.Compile;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Menu.File
{
    public class ProCompileCmd : IMenuCommand
    {
        /// <summary>
        /// 编译: the full compile of 编译工程 (CompileCmd), shared by the menu and the tool strip.
        /// </summary>
        private static readonly CompileCmd compile = new CompileCmd();

        public void MenuClick(object sender, EventArgs e)
        {
            compile.MenuClick(sender, e);
        }
    }
}
