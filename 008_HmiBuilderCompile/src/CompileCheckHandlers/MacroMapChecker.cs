/*
 * Marked obsolete; duplicate macro-map canvas numbers are reported by MacroMapSubChecker through
 * ShapesChecker. Handle returns true whatever it receives and adds no messages.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;
using Hmi.UI;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    [System.Obsolete("此类功能与shapeschecker功能重复")]
    public class MacroMapChecker : AbstractHandler
    {
        public MacroMapChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckMacroMap(lastresult);
        }

        #region 检查宏映射块的配置信息
        /// <summary>
        /// 检查宏映射信息
        /// </summary>
        /// <param name="lastresult"></param>
        /// <returns></returns>
        private bool CheckMacroMap(bool lastresult)
        {
            // True without reading lastresult.
            return true;
        }
        #endregion
    }
}
