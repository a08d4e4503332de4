using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Download.Manage;
using Hmi.Frame.Comm;
using System;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Diagnose
{
    /// <summary>
    /// Class Diagnose.
    /// Implements the <see cref="Hmi.Frame.Comm.IMenuCommand" />
    /// </summary>
    /// <seealso cref="Hmi.Frame.Comm.IMenuCommand" />
    class Diagnose : IMenuCommand
    {
        /// <summary>
        /// Menus the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MenuClick(object sender, EventArgs e)
        {
            // Puts the panel into diagnose mode over the way of downloading and the address asked.
            BaseUpDownLoad loader = Hmi.Download.Menu.UpDownLoadForm.Ask(false);
            if (loader != null)
            {
                Hmi.Download.Menu.UpDownLoadForm.Report(loader.SendCommand(CmdEnum.DiagnoseMode).evReault ? "诊断成功" : "诊断失败");
            }
        }
    }
}
