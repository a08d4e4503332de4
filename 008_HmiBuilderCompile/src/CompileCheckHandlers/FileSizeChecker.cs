/*
 * Compares the panel's total size with the free space of the storage item that has the largest
 * total space. It then decides pass or fail from every message already in the shared bag.
 * lastresult is never read, so the answer depends only on the space figures and the collected
 * messages.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Hmi.Builder.Compile.Util;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class FileSizeChecker : AbstractHandler
    {
        public FileSizeChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            return CheckFileSize(lastresult);
        }

        private bool CheckFileSize(bool lastresult)
        {
            var spaceInfoReport = HmiPath.GetStorageSpaceInfoReport(ModulesManager.Prj.CreateFilePath);

            double maxFreeSize;

            var messageInfo = new List<string>();

            maxFreeSize = spaceInfoReport.MaxFreeSpaceInfo.FreeSpace;

            //双屏需要建立两个Panel
            if (ScreenUtil.IsMultiScreenModel())
            {
                // Worked example: 1,000,000 free bytes become 2,000,000 on a dual screen, so a
                // total of 1,500,000 then passes.
                maxFreeSize *= 2;
            }

            // Equal sizes pass; only a total strictly larger than the allowed space fails, with a
            // four-line error giving both sizes and the free space.
            if (spaceInfoReport.TotalSpace > maxFreeSize)
            {
                messageInfo.Add($"面板总大小：{spaceInfoReport.TotalSpace}字节");
                messageInfo.Add($"工程总大小：{spaceInfoReport.MaxFreeSpaceInfo.TotalSpace}字节");
                messageInfo.Add($"剩余空间大小：{spaceInfoReport.MaxFreeSpaceInfo.FreeSpace}字节");
                messageInfo.Add("超过工程剩余空间大小，不允许编译!");
                AddSingleMessage(ResultMessageType.Error, string.Join(Environment.NewLine, messageInfo));
                return false;
            }

            // Any error in the bag fails, including one added by an earlier handler. A warning
            // fails only while GetGblLoginState returns true.
            if (CheckMessages.Count > 0)
            {
                if (CheckMessages.Any(n => n.ResultMessageType == ResultMessageType.Error))
                {
                    return false;
                }
                else if (CheckMessages.Any(n => n.ResultMessageType == ResultMessageType.Warning) && ModulesManager.Prj.GetGblLoginState())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取存储空间中总空间最大一项的剩余空间
        /// </summary>
        /// <returns></returns>
        private double GetMaxFreeSpaceByScreenModel()
        {
            var spaceInfoList = HmiPath.GetStorageSpaceInfoList(ModulesManager.Prj.CreateFilePath);
            // First throws InvalidOperationException when the list is empty. When several items
            // tie for the largest total, the first of them is used.
            var maxFreeSpaceInfo = spaceInfoList.First(n => n.TotalSpace == spaceInfoList.Max(w => w.TotalSpace));

            return maxFreeSpaceInfo.FreeSpace;
        }
    }
}
