/*
 * Chart-manager step that returns the result it receives and adds no messages.
 */
using Hmi.Builder.Compile.CheckerModel;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class SampleChecker : AbstractHandler
    {
        public SampleChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckSample(lastresult);
        }

        #region 检查图表管理器的配置信息
        /// <summary>
        /// 检查图表管理器
        /// </summary>
        /// <param name="lastResult"></param>
        /// <returns></returns>
        private bool CheckSample(bool lastResult)
        {            
            // No check runs, so the output always equals lastResult: true stays true and false
            // stays false.
            return lastResult;
        }
        #endregion
    }
}
