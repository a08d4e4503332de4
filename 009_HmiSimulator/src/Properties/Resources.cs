using System.ComponentModel;
using System.Drawing;

namespace Hmi.Simulator.Properties
{
    /// <summary>
    /// The simulator dialogs' icon, the one ExportFlashFileForm's resources hold.
    /// </summary>
    internal static class Resources
    {
        internal static Icon HMIcon => (Icon)new ComponentResourceManager(typeof(ExportFlashFileForm)).GetObject("$this.Icon");
    }
}
