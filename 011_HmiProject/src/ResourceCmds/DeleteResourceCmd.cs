/*
 * Undoable command that unbinds one or more resource references and moves what they pointed to out
 * of the live resource tables. At construction each reference is paired with its current key in
 * idrefAndKeyDic. Excute lowers the original file's RefCount when that file is shared, otherwise
 * removes the item through ProjectResourceControl, and in both cases keeps the item in the
 * resource cache. Undo walks the same pairs and uses the stored key and the Iscache flag to put
 * items back and raise the counts again.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.UndoRedo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// 删除资源的命令
    /// </summary>
    [Serializable]
    [Obsolete("子命令已经被弃用", true)]
    public class DeleteResourceCmd : UndoRedoCmd
    {
        /// <summary>
        /// 是否将资源缓存
        /// </summary>
        private bool IsChached;

        private List<HelpKeyValuePair> idrefAndKeyDic = new List<HelpKeyValuePair>();
        /// <summary>
        /// 删除资源构造函数
        /// </summary>
        /// <param name="resIdRef">需要删除的资源引用</param>
        public DeleteResourceCmd(ResIdRef resIdRef)
        {
            // The key is captured now, so Undo can restore it after Excute has cleared the
            // reference's KeyVal.
            idrefAndKeyDic.Add(new HelpKeyValuePair(resIdRef, new DeleteHelpStruct() { Key = resIdRef.KeyVal }));
            HMIService.Logging.Info("创建删除资源命令");
        }

        /// <summary>
        /// Batch form: one pair per reference, in list order; an empty list yields a command whose
        /// Excute and Undo change nothing.
        /// </summary>
        public DeleteResourceCmd(List<ResIdRef> resIdRefs)
        {
            foreach (var resIdRef in resIdRefs)
            {
                idrefAndKeyDic.Add(new HelpKeyValuePair(resIdRef, new DeleteHelpStruct() { Key = resIdRef.KeyVal }));
            }
            HMIService.Logging.Info("创建删除资源命令");
        }

        public override void Excute()
        {
            try
            {
                HMIService.Logging.Info(String.Format("执行删除资源命令:删除数目{0}", idrefAndKeyDic.Count));
                foreach (var item in idrefAndKeyDic)
                {
                    // References that are already empty when Excute runs are skipped.
                    if (!item.Key.IsEmpty)
                    {
                        ProjectResourceItem projectresourceitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(item.Key);
                        OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectresourceitem.FileHash);
                        // Shared file (RefCount above 1): the file stays live with one reference
                        // fewer, and only this item moves to the cache; e.g. RefCount 3 becomes 2.
                        if (originalfile.RefCount > 1)
                        {
                            originalfile.RefCount -= 1;
                            // The item's Key is aligned with the reference's key before removal,
                            // so the live removal and the cache entry both use the key that Undo
                            // later looks up.
                            if (projectresourceitem.Key != item.Key.KeyVal)
                            {
                                projectresourceitem.Key = item.Key.KeyVal;
                            }
                            item.Key.KeyVal = string.Empty;
                            // Iscache stays false for this entry, which Undo reads as "item in
                            // cache, file still live".
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(projectresourceitem.Key);
                            if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.ContainsKey(projectresourceitem.Key))
                            {
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Add(projectresourceitem.Key, projectresourceitem);
                            }
                            HMIService.Logging.Info("删除资源:Key" + projectresourceitem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                    原始文件引用数大于一,未真正删除");
                        }
                        else
                        {
                            // Last reference: ProjectResourceControl.Remove drops it, and the item
                            // and file captured beforehand go to the cache, each only when its key
                            // is not already there.
                            ProjectControl.Instance.ProjectResourceControl.Remove(item.Key);
                            if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.ContainsKey(projectresourceitem.Key))
                            {
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Add(projectresourceitem.Key, projectresourceitem);
                            }
                            if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(originalfile.Hash))
                            {
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(originalfile.Hash, originalfile);
                            }
                            // Tells Undo to bring both the item and the file back from the cache.
                            item.Value.Iscache = true;
                            HMIService.Logging.Info("删除资源:Key" + projectresourceitem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                    原始文件引用数小于等于1，删除");
                        }
                    }

                }
                HMIService.Logging.Info("执行删除资源命令:完毕");
            }
            finally
            { }
        }

        public override void Undo()
        {
            try
            {
                HMIService.Logging.Info(String.Format("撤销删除资源命令:撤销数目{0}", idrefAndKeyDic.Count));
                foreach (var item in idrefAndKeyDic)
                {
                    // Entries whose reference had no key at construction have nothing to restore.
                    if (!String.IsNullOrEmpty(item.Value.Key))
                    {
                        // This case covers Excute's shared-file branch: the item sits in the cache
                        // but its file stayed live.
                        if (!item.Value.Iscache)          // 没有被缓存
                        {
                            item.Key.KeyVal = item.Value.Key;  //重新设置资源ResIdref
                            //放回资源项
                            if (ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.ContainsKey(item.Key.KeyVal))
                            {
                                ProjectResourceItem cachedItem = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses[item.Key.KeyVal];
                                // The cached item is copied back only if no live item has that
                                // key, since Dictionary.Add would throw on a duplicate key.
                                if (!ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.ContainsKey(cachedItem.Key))
                                {
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(cachedItem.Key, cachedItem);
                                }
                            }

                            // The item is then looked up through the restored reference and its
                            // file's count is raised by one, reversing the decrement; e.g. 2
                            // becomes 3.
                            ProjectResourceItem projectresourceitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(item.Key);  //获取资源
                            OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectresourceitem.FileHash);
                            originalfile.RefCount += 1;
                            HMIService.Logging.Info("撤销删除资源:Key" + projectresourceitem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                    未缓存资源。");
                        }
                        else                              // 资源项被缓存
                        {
                            // Cached case: direct indexing throws KeyNotFoundException if the key
                            // or the file hash has left the cache.
                            ProjectResourceItem projectResourceItem =
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses[
                                    item.Value.Key];

                            OriginalFile originalFile = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[projectResourceItem.FileHash];
                            // An item already live under that key takes precedence: the cached
                            // copies are discarded and only the live file's count is raised.
                            if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.ContainsKey(item.Value.Key))
                            {
                                item.Key.KeyVal = item.Value.Key;
                                ProjectResourceItem liveItem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(item.Key);
                                OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(liveItem.FileHash);
                                originalfile.RefCount += 1;
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Remove(projectResourceItem.Key);
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Remove(originalFile.Hash);
                                HMIService.Logging.Info("撤销删除资源:Key" + projectResourceItem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                    从缓存区拿取发现已经存在Item");

                            }
                            else
                            {
                                // Otherwise the cached item returns to the live table, and its
                                // file is either shared with a live file of the same hash or moved
                                // back from the cache, gaining one reference either way.
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(
                                       projectResourceItem.Key, projectResourceItem);
                                if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(originalFile.Hash))
                                {
                                    projectResourceItem.FileHash = originalFile.Hash;
                                    OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(originalFile.Hash);
                                    originalfile.RefCount += 1;
                                    HMIService.Logging.Info("撤销删除资源:Key" + projectResourceItem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                    从缓存区添加Item，原始文件已经存在");


                                }
                                else
                                {
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(originalFile.Hash, originalFile);
                                    originalFile.RefCount += 1;
                                    HMIService.Logging.Info("撤销删除资源:Key" + projectResourceItem.Key + ",Hash:" + originalFile.Hash + ",\r\n                                                        从缓存区添加Item，从缓存区添加原始文件");

                                }
                                item.Key.KeyVal = projectResourceItem.Key;
                                // Marks the entry live so that a repeated Excute treats it as a
                                // fresh delete.
                                item.Value.Iscache = false;
                            }
                        }

                    }

                }
                HMIService.Logging.Info("撤销删除资源命令:完毕");
            }
            finally
            {
            }
        }

        public override void Dispose(int disposemode)
        {

        }
    }
}
