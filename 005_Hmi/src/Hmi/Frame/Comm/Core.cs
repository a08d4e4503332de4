using Hmi.Core;
using Hmi.Project;

namespace Hmi.Frame.Comm
{
    /// <summary>
    /// The open project's pieces that the frame's dialogs read.
    /// </summary>
    public static class Core
    {
        /// <summary>
        /// The open project's settings (its screen model among them), null when none is open.
        /// </summary>
        public static ProjectSetting GetPrjSet()
        {
            return (HMICore.Ins.Project as HMIProject)?.Setting;
        }
    }
}
