/*
 * Resource-table step that passes on the result it receives, without checking anything or adding
 * messages.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
using Hmi.Project.Units.Resource;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class ResourceChecker : AbstractHandler
    {
        public ResourceChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckResource(lastresult);
        }

        #region 检查资源表的信息
        private bool CheckResource(bool lastresult)
        {
            // A false from an earlier handler stays false here.
            return lastresult;
        }
        #endregion
    }
}
