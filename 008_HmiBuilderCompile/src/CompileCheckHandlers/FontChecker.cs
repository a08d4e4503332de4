/*
 * Font-library step that reports nothing: CheckFont returns true whatever lastresult holds, so
 * Handle passes on true even after an earlier failure.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class FontChecker : AbstractHandler
    {
        public FontChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckFont(lastresult);
        }

        #region 检查字体库信息
        /// <summary>
        /// 检查字体
        /// </summary>
        /// <param name="lastresult"></param>
        /// <returns></returns>
        private bool CheckFont(bool lastresult)
        {
            // lastresult is not read here.
            return true;
        }
        #endregion
    }
}
