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
        }
    }
}
