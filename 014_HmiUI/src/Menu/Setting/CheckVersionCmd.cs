/*
 * Starts the separate update program kept in the Updata folder above the application's DLL
 * directory.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using System;
using System.IO;

namespace Hmi.UI.Menu.Setting
{
    public class CheckVersionCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception while building the path or starting the process is caught, and
                // nothing is shown.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // Two folder levels are stripped before Updata\UpdateApp.exe is appended, so X\Y\Z
                // gives X\Updata\UpdateApp.exe.
                string dllDir = Path.GetDirectoryName(Path.GetDirectoryName(HMIBaseTool.Ins.Env.AppDllDir));
                dllDir = Path.Combine(dllDir, "Updata", "UpdateApp.exe");
                process.StartInfo.FileName = dllDir;
                process.Start();
            }
            catch (Exception)
            {
            }
        }
    }
}
