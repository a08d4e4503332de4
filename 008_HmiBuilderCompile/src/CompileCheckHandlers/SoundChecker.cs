using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Core.Util.String;
using Hmi.Project;
using Hmi.Project.Functions.Sound;
using Hmi.Project.Modules.Defination.Font;
using Hmi.Project.Units.Plc;
using Hmi.UI;
using Hmi.UI.Util;
using Hmi.Addin.Common.Model.ScreenUnitProj;
using Hmi.Project.Modules.GlsResLib;
using Hmi.Project.Modules.MultilingualDisplay;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Units.String;
using Hmi.UI.Util.Tree;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Hmi.Addin.ScreenUnitCtrl;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project.Modules.Device;
using Hmi.Project.Units.Alarm;
using Hmi.Project.Units.Resource;
using NAudio.Wave;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class SoundChecker : AbstractHandler
    {
        /// <summary>
        /// soundPath is readonly and never assigned in the constructor, so it stays null.
        /// </summary>
        private readonly string soundPath;

        public SoundChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        #region 处理方法
        public override bool Handle(bool lastresult)
        {
            return CheckSound(lastresult);
        }
        #endregion

        #region 检查语音的信息
        /// <summary>
        /// 检查语音
        /// </summary>
        /// <param name="lastresult"></param>
        /// <returns></returns>
        private bool CheckSound(bool lastresult)
        {
            return lastresult;
        }

        private List<string> GetWavFiles(BaseSelectedControl shape)
        {
            return null;
        }
        #endregion
    }
}
