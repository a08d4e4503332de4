using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.Project.Modules.Device;
using Hmi.Project.Modules.Plc;
using Hmi.UI;
using Hmi.UI.DataVar;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Selection;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;
using Hmi.Core.Util.Text;
using Hmi.Project.Modules.Units.VideoPlayer;
using Hmi.Project.Units.VideoPlayer;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    class VideoPlayerChecker : AbstractCheracker<Hmi.Units.Component.VideoPlayer.VideoPlayerControl>
    {
        #region 方法
        /// <summary>
        /// This returns default, meaning Result false with no message, for every video player
        /// control.
        /// </summary>
        public override SubCheckResult Check(Hmi.Units.Component.VideoPlayer.VideoPlayerControl shape)
        {
            return default;
        }

        public override void Init()
        {
        }
        #endregion
    }
}
