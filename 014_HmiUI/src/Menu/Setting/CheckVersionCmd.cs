using Hmi.BaseTool;
using Hmi.Frame.Comm;
using System;

namespace Hmi.UI.Menu.Setting
{
    public class CheckVersionCmd : IMenuCommand
    {
        /// <summary>
        /// The updater sits two folder levels above the DLL directory, under Updata.
        /// </summary>
        public void MenuClick(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // Drops the last path segment; if the path has no backslash, LastIndexOf returns
                // -1 and Substring throws.
                string dllDir = HMIBaseTool.Ins.Env.AppDllDir.Substring(0, HMIBaseTool.Ins.Env.AppDllDir.LastIndexOf("\\"));
                dllDir = dllDir.Substring(0, dllDir.LastIndexOf("\\"));
                dllDir += "\\Updata\\UpdateApp.exe";
                process.StartInfo.FileName = dllDir;
                process.Start();
            }
            catch (Exception)
            {
            }
        }
    }
}
