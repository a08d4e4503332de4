/*
 * Collects value checks from the communication library rather than judging them. CheckProtocol
 * scans each receive-direction communication function in CheckXmlUtil.Instance.CommLib. For every
 * Equal or NotEqual check entry it appends a CheckResult, holding the check name, protocol name
 * and value, to CheckXmlUtil.Instance.checkResult. It adds no messages and returns the result it
 * was given unchanged.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm;
using Hmi.Project;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class CommLibChacker : AbstractHandler
    {
        public CommLibChacker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckProtocol(lastresult);
        }

        #region 检查通讯协议块有些误差
        private bool CheckProtocol(bool lastresult)
        {
            // With no library loaded, nothing is collected.
            if (CheckXmlUtil.Instance.CommLib != null)
            {
                foreach (ElementInfo elementinfo in CheckXmlUtil.Instance.CommLib.List)
                {
                    if (elementinfo is CommFunctionInfo)
                    {
                        // Only functions whose direction is Receive are scanned; the others are
                        // passed over.
                        if (((CommFunctionInfo)(elementinfo)).CommDirect == CommDirectEnum.Receive)//检查收报文
                        {
                            foreach (ElementInfo childelementinfo in ((CommFunctionInfo)(elementinfo)).List)
                            {
                                if (childelementinfo is CheckInfo)//检查条目
                                {
                                    CheckInfo checkinfo = (CheckInfo)childelementinfo;
                                    // Check entries of any other type are not collected.
                                    if (checkinfo.Type == CheckType.Equal || checkinfo.Type == CheckType.NotEqual)
                                    {
                                        CheckResult checkResult = new CheckResult();
                                        checkResult.Name = checkinfo.Name;
                                        checkResult.ProtocolName = ((CommFunctionInfo)(elementinfo)).Name;
                                        // Both branches copy checkinfo.Type, so CheckType always
                                        // matches the entry, Equal or NotEqual.
                                        if (checkinfo.Type == CheckType.Equal)
                                        {
                                            checkResult.CheckType = checkinfo.Type;
                                        }
                                        else
                                        {
                                            checkResult.CheckType = checkinfo.Type;
                                        }
                                        checkResult.Value = checkinfo.Value;
                                        // Appends to a list on the singleton, so the entries of
                                        // each run are added to whatever the list already holds.
                                        CheckXmlUtil.Instance.checkResult.Add(checkResult);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return lastresult;
        }
        #endregion
    }
}
