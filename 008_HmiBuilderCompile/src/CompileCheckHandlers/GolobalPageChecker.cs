/*
 * Resets the global-page configuration held on CheckXmlUtil.Instance instead of checking it, then
 * returns the result it was given.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Core.Comm.BuildContent;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Hmi.Builder.Compile.Util;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class GolobalPageChecker : AbstractHandler
    {
        public GolobalPageChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckGolobalPage(lastresult);
        }

        #region 检查全局页的配置信息
        /// <summary>
        /// 检查全局页
        /// </summary>
        /// <param name="lastResult"></param>
        /// <returns></returns>
        private bool CheckGolobalPage(bool lastResult)
        {
            // A new empty list replaces the old one, so any items added before this handler runs
            // are dropped.
            CheckXmlUtil.Instance.GolobalPageCon.GolobalPageItemList = new List<GolobalPageItem>();
            // Both in-type fields take CurrentWindowFloatWindow and the source window takes
            // CurrentWindow. The source object and window numbers are set to the string "0".
            CheckXmlUtil.Instance.GolobalPageCon.GolobalPageSetValue.CurrentWinInTypeObjID = CompileConst.CurrentWindowFloatWindow;
            CheckXmlUtil.Instance.GolobalPageCon.GolobalPageSetValue.CurrentWinInTypeWinNo = CompileConst.CurrentWindowFloatWindow;
            CheckXmlUtil.Instance.GolobalPageCon.GolobalPageSetValue.CurrentWinFrom = CompileConst.CurrentWindow;
            CheckXmlUtil.Instance.GolobalPageCon.GolobalPageSetValue.CurrentWinFromObjID = "0";
            CheckXmlUtil.Instance.GolobalPageCon.GolobalPageSetValue.CurrentWinFromWinNO = "0";
            return lastResult;
        }
        #endregion
    }
}
