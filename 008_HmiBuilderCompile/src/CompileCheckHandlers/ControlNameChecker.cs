/*
 * Handle returns true whatever it receives, so a false from an earlier handler is not carried past
 * this step.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.UI;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class ControlNameChecker : AbstractHandler
    {
        public ControlNameChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return true;
        }
    }
}
