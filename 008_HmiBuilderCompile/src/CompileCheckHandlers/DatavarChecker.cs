/*
 * Data-variable step whose Handle returns true regardless of its input, so it reports nothing and
 * does not carry an earlier false forward.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project.Var;
using Hmi.UI;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class DatavarChecker : AbstractHandler
    {
        public DatavarChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return true;
        }

        #region 检查数据变量表的信息
        /// <summary>
        /// Returns true without reading its list, and Handle does not call it.
        /// </summary>
        private bool CheckDataVarInfo(List<DataVarInfo> dataVarInfos, bool lastresult)
        {
            return true;
        }

        /// <summary>
        /// Has an empty body, so calling it leaves resultMessage unchanged.
        /// </summary>
        private void SetComileResultContent(CompileResultMessage resultMessage, int winno, string ctrlname)
        {
        }
        #endregion
    }
}
