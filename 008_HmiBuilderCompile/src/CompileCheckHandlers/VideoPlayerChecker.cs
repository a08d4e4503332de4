using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.UI;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;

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
