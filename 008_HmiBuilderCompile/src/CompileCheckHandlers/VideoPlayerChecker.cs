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
        /// A video player on a panel without video playing (the model was changed after it was
        /// placed) is an error, with the notice that its tool box command gives.
        /// </summary>
        public override SubCheckResult Check(Hmi.Units.Component.VideoPlayer.VideoPlayerControl shape)
        {
            if (Hmi.Project.Control.ProjectControl.Instance.ProjectSettingControl.ContainFeature(Hmi.Project.Modules.Enums.HMIFeature.ShowVideoCtl))
                return new SubCheckResult { Result = true };
            return new SubCheckResult
            {
                Message = "TS5D" + Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("及以上机型支持视频播放功能"),
                MessageType = ResultMessageType.Error
            };
        }

        public override void Init()
        {
        }
        #endregion
    }
}
