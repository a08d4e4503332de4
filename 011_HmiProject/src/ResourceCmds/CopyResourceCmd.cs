/*
 * Undoable command that gives a copied shape its own resource items: for each non-empty resource
 * reference of the source, it creates a new item with a new key and points the matching entry of
 * the new reference list at it. Sources that are still live are copied through
 * ProjectResourceControl.CopyResource; sources found only in the resource cache are deep-cloned
 * under a fresh GUID key, and their original file's RefCount is raised. Every created reference
 * and its key are recorded in idrefAndKeyDic. Undo and every later Excute replay that list instead
 * of copying again, moving items between the live tables and the cache depending on the original
 * file's RefCount.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// 复制资源的命令，用于图形复制的重做与撤销
    /// </summary>
    [Serializable]
    [Obsolete("子命令已经被弃用", true)]
    public class CopyResourceCmd : UndoRedoCmd
    {
        /// <summary>
        /// 复制前图符的资源引用
        /// </summary>
        private List<ResIdRef> oldReses;
        /// <summary>
        /// 新图符的资源引用
        /// </summary>
        private List<ResIdRef> resIdRefs;
        /// <summary>
        /// 存储旧KEY与新KEY值得对应表格
        /// </summary>
        private List<HelpKeyValuePair> idrefAndKeyDic = new List<HelpKeyValuePair>();//资源引用与资源项对应表格

        /// <summary>
        /// 图符缩放后的大小
        /// </summary>
        private Size newSize;// 用于拖动缩放图符时记录图符大小
        /// <summary>
        /// 是否进行过撤销操作
        /// </summary>
        private bool hasundo;
        /// <summary>
        /// 当前图符
        /// </summary>
        private BaseShape baseShape;

        /// <summary>
        /// 复制资源命令的构造函数
        /// </summary>
        /// <param name="reses">新资源引用</param>
        /// <param name="oldreses">复制前资源引用</param>
        /// <param name="newsize">新图符大小</param>
        public CopyResourceCmd(List<ResIdRef> reses, List<ResIdRef> oldreses,Size newsize)
        {
            // The old references are deep-cloned so that later edits to the source cannot change
            // which keys Excute copies from, while reses is kept by reference because Excute
            // writes the new references into that same list.
            oldReses = oldreses.DeepClone();
            resIdRefs = reses;
            // newSize is passed to CopyResource for live sources; the shape constructor never sets
            // it, so there it stays at the default Size of zero width and height.
            newSize = newsize;
            HMIService.Logging.Info("创建拷贝资源命令");
        }

        /// <summary>
        /// 复制资源命令的构造函数
        /// </summary>
        /// <param name="shape">图符</param>
        public CopyResourceCmd(BaseShape shape)
        {
            // Reflection: the shape must expose a public ResGroupInfo property whose value has a
            // public instance field named Reses; otherwise GetProperty or GetField returns null
            // and the following call throws NullReferenceException, and a field of another type
            // makes the as-cast yield null.
            object obj = shape.GetType().GetProperty("ResGroupInfo").GetValue(shape);
            FieldInfo field = obj.GetType().GetField("Reses");
            resIdRefs = field.GetValue(obj) as List<ResIdRef>;
            // Here the new list is the shape's own list and the old one its snapshot, so Excute
            // overwrites the shape's references with the copies at the same indices.
            oldReses = resIdRefs.DeepClone();
            baseShape = shape;
            HMIService.Logging.Info("创建拷贝资源命令");
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        public override void Excute()
        {
            try
            {
                #region 重做部分
                // Redo: hasundo is never cleared once Undo has run, so every Excute after the
                // first replays idrefAndKeyDic rather than creating further copies.
                if (hasundo)
                {
                    foreach (var item in idrefAndKeyDic)
                    {
                        // An entry's stored key survives Undo even when Undo clears the
                        // reference's KeyVal, which is what lets a redo rebind it.
                        if (!String.IsNullOrEmpty(item.Value.Key))
                        {
                            // Iscache false means Undo only lowered a shared original file's
                            // count, so the item is still live, and restoring the key plus one
                            // increment reverses that.
                            if (!item.Value.Iscache)          // 资源项以及被移除
                            {
                                item.Key.KeyVal = item.Value.Key;  //重新设置资源ResIdref

                                ProjectResourceItem projectresourceitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(item.Key);  //获取资源
                                OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectresourceitem.FileHash);
                                originalfile.RefCount += 1;
                                HMIService.Logging.Info("重做拷贝资源命令:Key:"+projectresourceitem.Key+",Hash:"+originalfile.Hash+",\r\n                                                    未经过缓存");

                            }
                            else
                            {
                                // Cached entry: direct indexing throws KeyNotFoundException if the
                                // key or the file hash is no longer in the cache.
                                ProjectResourceItem projectResourceItem =
                                   ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses[
                                       item.Value.Key];

                                OriginalFile originalFile = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[projectResourceItem.FileHash];
                                // If the key is live again, the cached copies are dropped and only
                                // the live file's count goes up.
                                if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.ContainsKey(item.Value.Key))
                                {
                                    item.Key.KeyVal = item.Value.Key;
                                    ProjectResourceItem liveItem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(item.Key);
                                    OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(liveItem.FileHash);
                                    originalfile.RefCount += 1;
                                    ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Remove(projectResourceItem.Key);
                                    ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Remove(originalFile.Hash);
                                    item.Value.Iscache = false;
                                    HMIService.Logging.Info("重做拷贝资源命令:Key:" + liveItem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                        Item已经存在,原始文件已经存在");

                                }
                                else
                                {
                                    // Otherwise the cached item returns to the live table, sharing
                                    // a live original file with the same hash if one exists, or
                                    // else bringing the cached file back.
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(
                                           projectResourceItem.Key, projectResourceItem);
                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(originalFile.Hash))
                                    {
                                        projectResourceItem.FileHash = originalFile.Hash;
                                        OriginalFile originalfile= ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(originalFile.Hash);
                                        originalfile.RefCount += 1;
                                        HMIService.Logging.Info("重做拷贝资源命令:Key:" + projectResourceItem.Key + ",Hash:" + originalfile.Hash + ",\r\n                                                        Item从缓存区添加,原始文件已经存在");

                                    }
                                    else
                                    {
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(originalFile.Hash, originalFile);
                                        originalFile.RefCount += 1;
                                        HMIService.Logging.Info("重做拷贝资源命令:Key:" + projectResourceItem.Key + ",Hash:" + originalFile.Hash + ",\r\n                                                        Item从缓存区添加,原始文件从缓存区添加");

                                    }
                                    item.Key.KeyVal = projectResourceItem.Key;
                                    // Marks the entry live so the next Undo evaluates it afresh.
                                    item.Value.Iscache = false;
                                }

                            }
                        }
                    }
                }
                #endregion
                #region 新增部分
                else
                {
                    HMIService.Logging.Info(String.Format("执行拷贝资源命令，数目:{0}", oldReses.Count));
                    // Positions pair up: oldReses[i] is the source for resIdRefs[i], so resIdRefs
                    // must have at least oldReses.Count entries; empty references are skipped and
                    // add nothing to idrefAndKeyDic.
                    for (int i = 0; i < oldReses.Count; i++)
                    {
                        if (!oldReses[i].IsEmpty)
                        {
                            // Live source: CopyResource returns a new reference that replaces the
                            // list element, rather than changing the existing ResIdRef object.
                            if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.ContainsKey(oldReses[i].KeyVal))//如果资源已经显示加载
                            {
                                resIdRefs[i] = ProjectControl.Instance.ProjectResourceControl.CopyResource(oldReses[i], newSize);
                                // The pair stores the reference object together with its key as a
                                // string, so Undo can clear KeyVal and a redo can restore it.
                                idrefAndKeyDic.Add(new HelpKeyValuePair(resIdRefs[i], new DeleteHelpStruct() { Key = resIdRefs[i].KeyVal }));
                                HMIService.Logging.Info("执行拷贝资源命令,原始Key:" + oldReses[i].KeyVal + ",新Key" + resIdRefs[i].KeyVal + ",\r\n                                                  从使用中的资源拷贝。");
                            }
                            else//从缓存区拷贝,原始文件和projectresitem两个对象分离
                            {
                                // Cached source: the item is deep-cloned so the new item shares no
                                // state with the cached one, and the cached entry itself stays in
                                // the cache.
                                ProjectResourceItem projectResourceItem = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses[oldReses[i].KeyVal].DeepClone();
                                // A new GUID string becomes the key, so the copy cannot collide
                                // with the source key; e.g. a source with key K found only in the
                                // cache yields a live item with key G and the same FileHash.
                                Guid nguid = Guid.NewGuid();
                                string str = nguid.ToString();
                                // Both branches add the item under the new key and raise the
                                // original file's RefCount by one; they differ only in whether the
                                // file is already live or has to be brought over from the cache.
                                if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(projectResourceItem.FileHash))
                                {
                                    // Here the existing ResIdRef object in the list is changed in
                                    // place, unlike in the live-source branch.
                                    resIdRefs[i].KeyVal = str;
                                    projectResourceItem.Key = str;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(projectResourceItem.Key, projectResourceItem);
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[projectResourceItem.FileHash].RefCount += 1;
                                    HMIService.Logging.Info("执行拷贝资源命令,原始Key:" + oldReses[i].KeyVal + ",新Key" + resIdRefs[i].KeyVal + ",\r\n                                                    原始资源已经被移除，从缓存区中拷贝。使用现有的OriginalFile");
                                }
                                else
                                {
                                    resIdRefs[i].KeyVal = str;
                                    projectResourceItem.Key = str;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(projectResourceItem.Key, projectResourceItem);
                                    OriginalFile originalFile =
                                        ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[
                                            projectResourceItem.FileHash];
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(originalFile.Hash, originalFile);
                                    originalFile.RefCount += 1;
                                    HMIService.Logging.Info("执行拷贝资源命令,原始Key:" + oldReses[i].KeyVal + ",新Key" + resIdRefs[i].KeyVal + ",\r\n                                                    原始资源已经被移除，从缓存区中拷贝。使用缓存区中的OriginalFile");
                                }
                                idrefAndKeyDic.Add(new HelpKeyValuePair(resIdRefs[i], new DeleteHelpStruct() { Key = resIdRefs[i].KeyVal }));
                                
                            }
                        }
                    }
                }
                #endregion
            }
            finally
            {
            }

        }

        /// <summary>
        /// 撤销命令
        /// </summary>
        public override void Undo()
        {
            try
            {
                HMIService.Logging.Info(String.Format("撤销资源拷贝命令，数目:{0}", idrefAndKeyDic.Count));
                // Entries are undone from last to first, the reverse of the order in which Excute
                // recorded them.
                for (int i = idrefAndKeyDic.Count - 1; i >= 0; i--)
                {
                    // A reference whose KeyVal is already empty is skipped, and its entry keeps
                    // its Iscache value.
                    if (!idrefAndKeyDic[i].Key.IsEmpty)
                    {
                        ProjectResourceItem projectresourceitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(idrefAndKeyDic[i].Key);
                        OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectresourceitem.FileHash);
                        // Shared file: only the count drops and KeyVal is cleared, leaving the
                        // item live; e.g. two copies of one file go from RefCount 2 to 1.
                        if (originalfile.RefCount > 1)
                        {
                            originalfile.RefCount--;
                            idrefAndKeyDic[i].Key.KeyVal = string.Empty;
                            HMIService.Logging.Info("撤销拷贝资源命令,Key:" + projectresourceitem.Key + ",Hash" + originalfile.Hash + ",\r\n                                              原始文件引用数大于1");
                        }
                        else
                        {
                            // Last reference: the item is removed through ProjectResourceControl,
                            // then the item and its file are kept in the cache for a redo, each
                            // only if it is not already cached.
                            ProjectControl.Instance.ProjectResourceControl.Remove(idrefAndKeyDic[i].Key);
                            if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.ContainsKey(projectresourceitem.Key))
                            {
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Add(projectresourceitem.Key, projectresourceitem);
                            }
                            if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(originalfile.Hash))
                            {
                                ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(originalfile.Hash, originalfile);
                            }
                            idrefAndKeyDic[i].Value.Iscache = true;
                            HMIService.Logging.Info("撤销拷贝资源命令,Key:" + projectresourceitem.Key + ",Hash" + originalfile.Hash + ",\r\n                                              原始文件引用数小于等于1，将删除originalfile，加入到缓存区。");
                        }
                    }

                }
                // Set after the loop; from here on, Excute takes the redo branch.
                hasundo = true;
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
