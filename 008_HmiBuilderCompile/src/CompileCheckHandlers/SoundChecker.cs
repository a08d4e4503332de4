/*
 * Voice-check step: CheckSound returns lastresult as given and adds no messages, and GetWavFiles
 * returns null for any shape.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.UI;
using Hmi.Project.Modules.Units.Alarm;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project.Units.Resource;
using NAudio.Wave;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class SoundChecker : AbstractHandler
    {
        /// <summary>
        /// The constructor does not assign it, so it holds null.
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

        /// <summary>
        /// Returns null rather than an empty list, so a caller looping over the result needs a null
        /// test.
        /// </summary>
        private List<string> GetWavFiles(BaseSelectedControl shape)
        {
            return null;
        }
        #endregion
    }
}
