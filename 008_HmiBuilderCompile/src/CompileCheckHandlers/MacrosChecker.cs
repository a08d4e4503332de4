/*
 * Macro step of the chain that adds no messages. Its helpers for logs, macro existence and
 * log-line parsing return fixed values.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class MacrosChecker : AbstractHandler
    {
        public MacrosChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            // Routes through CheckCallMacros, which always returns true, so the result
            // follows lastresult.
            return CheckMacros(lastresult);
        }

        #region 检查宏的配置信息
        /// <summary>
        /// 检查宏
        /// </summary>
        /// <param name="lastresult"></param>
        /// <returns></returns>
        private bool CheckMacros(bool lastresult)
        {
            // CheckCallMacros is evaluated first, so it runs even when lastresult is already
            // false.
            return CheckCallMacros() && lastresult;
        }

        /// <summary>
        /// 检查宏执行
        /// </summary>
        /// <returns></returns>
        private bool CheckCallMacros()
        {
            return true;
        }

        /// <summary>
        /// Returns true for any path, including null or empty.
        /// </summary>
        private bool CheckLog(string logPath)
        {
            return true;
        }

        /// <summary>
        /// Returns true for any name, so every macro counts as present.
        /// </summary>
        private bool IsMacroExist(string macroName)
        {
            return true;
        }

        /// <summary>
        /// Returns null for every line, so a caller must handle a null name.
        /// </summary>
        private string ParpseMacroNameFromLogline(string line)
        { 
            return null;
        }

        #endregion
    }
}
