/*
 * Catch-all step whose Handle returns true without calling CheckOtherThings, so lastresult is
 * dropped.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class SundryChecker : AbstractHandler
    {
        public SundryChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return true;
        }

        #region 检查其他的一些内容
        private bool CheckOtherThings(bool lastresult)
        {
            // Passes lastresult through unchanged.
            return lastresult;
        }
        #endregion
    }
}
