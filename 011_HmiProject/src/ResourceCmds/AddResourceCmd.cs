/*
 * Undoable command that adds one image resource, either an SVG from a path or an in-memory bitmap,
 * to the project's live resource tables and binds the resulting key to a ResIdRef. The first
 * Excute calls ProjectResourceControl.AddRes and keeps the returned key. Undo either lowers the
 * original file's RefCount when that file is shared, or removes the item and parks it and its
 * original file in the resource cache. A later Excute replays by restoring from that cache or by
 * raising the count again, steered by the HasUndo and IsChached flags that Undo leaves behind. The
 * type is marked Obsolete with error set to true, so any code that names it fails to build.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.UndoRedo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// 新增资源的命令
    /// </summary>
    [Serializable]
    [Obsolete("子命令已经被弃用", true)]
    public class AddResourceCmd : UndoRedoCmd
    {
        /// <summary>
        /// 需要新增的资源Svg路径
        /// </summary>
        private string svgpath;
        /// <summary>
        /// Image parameters handed to AddRes; the SVG constructor requires its Path to be
        /// non-empty.
        /// </summary>
        private ResImageConfig ImageConfig;
        /// <summary>
        /// 绑定资源的引用
        /// </summary>
        private ResIdRef resIdRef;
        /// <summary>
        /// 资源项KEY，这会根据原始资源的哈希值生成
        /// </summary>
        private string keybuff;

        /// <summary>
        /// Picks which AddRes overload the first Excute calls: true from the path constructor,
        /// false from the Image constructor.
        /// </summary>
        private bool issvg;

        /// <summary>
        /// 是否进行过撤销操作
        /// </summary>
        private bool HasUndo;
        /// <summary>
        /// 如果是位图资源将缓存
        /// </summary>
        private Image Image;
        /// <summary>
        /// 是否已经将资源从ProjectResourceControl中缓存取出
        /// </summary>
        private bool IsChached;
        /// <summary>
        /// 添加资源命令构造函数
        /// </summary>
        /// <param name="path">资源路径</param>
        /// <param name="imageConfig">资源参数</param>
        /// <param name="residref">绑定资源引用</param>
        public AddResourceCmd(string path, ResImageConfig imageConfig, ResIdRef residref)
        {
            svgpath = path;
            ImageConfig = imageConfig;
            // Validation is on imageConfig.Path: a null or empty Path throws here, before anything
            // is added to the project.
            if (String.IsNullOrEmpty(ImageConfig.Path))
            {
                throw new Exception(LanguageHelper.Ins.GetValueFromText("设置svg资源是必须设置路径。"));
            }
            resIdRef = residref;
            issvg = true;
            HMIService.Logging.Info(String.Format("创建新增资源命令:SVG:{0},路径:{1}", issvg, svgpath));
        }
        /// <summary>
        /// 添加资源命令构造函数
        /// </summary>
        /// <param name="image">位图资源</param>
        /// <param name="imageConfig">资源参数</param>
        /// <param name="residref">绑定资源引用</param>
        public AddResourceCmd(Image image, ResImageConfig imageConfig, ResIdRef residref)
        {
            // Bitmap variant: the Image is held by reference until Excute passes it to AddRes, and
            // no path check is made.
            Image = image;
            ImageConfig = imageConfig;
            resIdRef = residref;
            issvg = false;
            HMIService.Logging.Info(String.Format("创建新增资源命令:SVG:{0}", issvg));
        }
        /// <summary>
        /// 执行新增资源
        /// </summary>
        public override void Excute()
        {
            try
            {
                // Redo path: the resource was added once already, so AddRes is not called again
                // and the key saved in keybuff by the first run is reused.
                if (HasUndo)  //之前进行过撤销
                {
                    // IsChached is true only when the last Undo moved the item and its original
                    // file into the cache, which Undo does when the file's RefCount was 1 or less.
                    if (IsChached)    //被撤销的资源已经从ProjectResourceControl中缓存取出
                    {
                        // Both lookups index the cache dictionaries directly, so they throw
                        // KeyNotFoundException if keybuff or the file hash is no longer cached.
                        ProjectResourceItem projectResourceItem = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses[keybuff];

                        OriginalFile originalFile = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[projectResourceItem.FileHash];
                        // If an item with the same key is already live, the cached copies are
                        // discarded and only the live original file's count is raised.
                        if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.ContainsKey(keybuff))
                        {
                            resIdRef.KeyVal = keybuff;
                            ProjectResourceItem liveItem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(resIdRef);
                            OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(liveItem.FileHash);
                            originalfile.RefCount += 1;
                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Remove(projectResourceItem.Key);
                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Remove(originalFile.Hash);
                            HMIService.Logging.Info(String.Format("重做新增资源命令:SVG{0},Key:{1},Hash:{2},Chached:{3}\r\n                                                    从缓存区拿取时发现资源中已经有相同的key值", issvg, keybuff, originalfile.Hash, IsChached));
                        }
                        else
                        {
                            // Otherwise the cached item goes back into the live table, and its
                            // original file is either shared with an already-live file of the same
                            // hash or restored from the cache.
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(keybuff, projectResourceItem);
                            if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(originalFile.Hash))
                            {
                                projectResourceItem.FileHash = originalFile.Hash;
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(originalFile.Hash).RefCount += 1;
                                HMIService.Logging.Info(String.Format("重做新增资源命令:SVG{0},Key:{1},Hash:{2},Chached:{3}\r\n                                                        原始文件已经存在，使用已有原始文件", issvg, keybuff, originalFile.Hash, IsChached));

                            }
                            else
                            {
                                // Either way the file gains exactly one reference on top of
                                // whatever RefCount it carried when it was cached.
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(originalFile.Hash, originalFile);
                                originalFile.RefCount += 1;
                                HMIService.Logging.Info(String.Format("重做新增资源命令:SVG{0},Key:{1},Hash:{2},Chached:{3}\r\n                                                        从缓存区添加原始文件", issvg, keybuff, originalFile.Hash, IsChached));
                            }
                            resIdRef.KeyVal = projectResourceItem.Key;
                        }
                        // Cleared so that the next Undo decides afresh whether the item has to be
                        // cached.
                        IsChached = false;
                    }
                    else              //撤销的资源没有从ProjectResourceControl中缓存取出
                    {
                        // Uncached redo: the item never left the live table, because Undo only
                        // lowered a shared file's count, so restoring the key and adding one
                        // reverses it; e.g. RefCount 1 after Undo becomes 2 again.
                        resIdRef.KeyVal = keybuff;
                        ProjectResourceItem projectresourceitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(resIdRef);
                        OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectresourceitem.FileHash);
                        originalfile.RefCount += 1;
                        HMIService.Logging.Info(String.Format("重做新增资源命令:SVG{0},Key:{1},Hash:{2},Chached:{3}\r\n                                                        未从缓存区获取内容", issvg, keybuff, originalfile.Hash, IsChached));

                    }

                }
                else    //没有进行过撤销操作
                {
                    // First run: AddRes creates the item and returns its key, which is kept in
                    // keybuff for every later redo and written into the bound reference.
                    if (issvg)  //添加Svg资源
                    {
                        keybuff = ProjectControl.Instance.ProjectResourceControl.AddRes(svgpath, ImageConfig);
                        resIdRef.KeyVal = keybuff;
                        HMIService.Logging.Info(String.Format("执行新增资源命令:SVG{0},Key:{1}", issvg, keybuff));

                    }
                    else   //添加位图资源
                    {
                        keybuff = ProjectControl.Instance.ProjectResourceControl.AddRes(Image, ImageConfig);
                        resIdRef.KeyVal = keybuff;
                        HMIService.Logging.Info(String.Format("执行新增资源命令:SVG{0},Key:{1}", issvg, keybuff));
                    }
                }
                // Reset after a successful run; Undo sets it back to true before doing anything
                // else.
                HasUndo = false;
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
                // Set first, so the next Excute treats the command as already added even if a
                // lookup below throws.
                HasUndo = true;
                ProjectResourceItem projectresourceitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(resIdRef);
                OriginalFile originalfile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(projectresourceitem.FileHash);
                // A file referenced more than once stays live: only the count drops and the
                // reference's key is cleared, leaving the item in the live table for a redo to
                // re-bind; e.g. RefCount 2 becomes 1.
                if (originalfile.RefCount > 1)
                {
                    originalfile.RefCount -= 1;
                    resIdRef.KeyVal = string.Empty;
                    IsChached = false;
                    HMIService.Logging.Info(String.Format("撤销新增资源命令:SVG{0},Key:{1},Hash:{2},\r\n                                        原始文件被多次引用", issvg, projectresourceitem.Key, originalfile.Hash));

                    return;
                }
                // Last reference: the item is removed through ProjectResourceControl, then the
                // item and original file captured before removal are stored in the cache, each
                // only if its key is not already there.
                ProjectControl.Instance.ProjectResourceControl.Remove(resIdRef);

                if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.ContainsKey(projectresourceitem.Key))
                {
                    ProjectControl.Instance.ProjectResourceControl.GetCacheResource().Reses.Add(projectresourceitem.Key, projectresourceitem);
                }
                if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(originalfile.Hash))
                {
                    ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(originalfile.Hash, originalfile);
                }
                // Tells the next Excute to pull the item and file back from the cache.
                IsChached = true;

                HMIService.Logging.Info(String.Format("撤销新增资源命令:SVG{0},Key:{1},Hash:{2},\r\n                                            原始文件引用一次，加入缓存", issvg,projectresourceitem.Key,originalfile.Hash));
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
