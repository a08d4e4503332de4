/*
 * Undoable command that changes a project image resource, found by its ResIdRef, in one of three
 * modes chosen by the constructor: replace its ImageConfig, point it at a new source file (turning
 * a BMP item into an SVG item where needed), or change only its size. Each constructor deep-clones
 * the current item as a snapshot. Excute looks the item up again and changes it in place or swaps
 * it in Reses, and Undo reverses the change from that snapshot and from a snapshot of the old
 * OriginalFile. In the file mode, RefCount values in the selected project resources are kept
 * balanced, and an old file that drops out is parked in the cache resource so Undo can bring it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// The Obsolete attribute is set with its error flag true, so any code that references this
    /// class fails to compile.
    /// </summary>
    [Serializable]
    [Obsolete("子命令已经被弃用", true)]
    public class ModifySvgResourceCmd:UndoRedoCmd
    {
        /// <summary>
        /// Key used to look the resource item up again in Excute, because the object held in Reses
        /// can be replaced between calls.
        /// </summary>
        ResIdRef idRef;
        /// <summary>
        /// Deep-cloned snapshot of the item taken in the constructor and never modified afterwards;
        /// every Undo branch restores ImageConfig, Size, FileHash or the whole item from it, and
        /// its runtime type picks the Undo path in file mode.
        /// </summary>
        BmpProjectResourceItem oldItemclone;
        /// <summary>
        /// Live reference to the item being changed; Excute reassigns it, and in the BMP-to-SVG
        /// path it becomes the new SvgProjectResourceItem so that later Invalid and Undo calls act
        /// on the object now stored in Reses.
        /// </summary>
        BmpProjectResourceItem oldItem;
        /// <summary>
        /// Same storage as oldoriginalFileClone; Undo reads both names interchangeably.
        /// </summary>
        OriginalFile OldoriginalFileClone
        {
            get { return oldoriginalFileClone; }
            set { oldoriginalFileClone = value; }
        }
        ResImageConfig newConfig;
        /// <summary>
        /// Clone of the old OriginalFile taken before Excute decrements its RefCount, so its
        /// RefCount still holds the pre-change count; Undo tests it against 1 to take the same
        /// branch Excute took.
        /// </summary>
        OriginalFile oldoriginalFileClone;
        /// <summary>
        /// Set only in the shared-file branches (old RefCount above 1) and read only by Undo's
        /// matching else branches.
        /// </summary>
        OriginalFile neworiginalFileBuff;
        string newPath;
        /// <summary>
        /// Excute and Undo branch on this value alone; with any other value neither method changes
        /// anything.
        /// </summary>
        int modifyMode;//0 图层 1原始图片  2大小
        System.Drawing.Size newSize;
        /// <summary>
        /// Mode 0: snapshots the item and stores the replacement ImageConfig.
        /// </summary>
        public ModifySvgResourceCmd(ResIdRef resIdRef, ResImageConfig newconfig)
        {
            idRef = resIdRef;
            var tmp = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(idRef) as BmpProjectResourceItem;
            oldItemclone = ObjectClone.DeepClone(tmp);
            oldItem = tmp;
            newConfig = newconfig;
            modifyMode = 0;
            Hmi.BaseTool.HMIService.Logging.Info("创建修改svg资源命令，只修改图层");
        }
        /// <summary>
        /// Mode 1: snapshots the item and stores the path of the new source file together with the
        /// config to apply with it.
        /// </summary>
        public ModifySvgResourceCmd(ResIdRef resIdRef, string newpath, ResImageConfig newconfig)
        {
            idRef = resIdRef;
            var tmp = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(idRef) as BmpProjectResourceItem;
            oldItemclone = ObjectClone.DeepClone(tmp);
            oldItem = tmp;
            newConfig = newconfig;
            
            newPath = newpath;
            modifyMode = 1;
            Hmi.BaseTool.HMIService.Logging.Info("创建修改svg资源命令，更改资源图片");
        }
        /// <summary>
        /// Mode 2: leaves newConfig unset, because this mode only overwrites ImageConfig.Size.
        /// </summary>
        public ModifySvgResourceCmd(ResIdRef resIdRef, System.Drawing.Size newsize)
        {
            idRef = resIdRef;

            newSize = newsize;
            
            var tmp = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(idRef) as BmpProjectResourceItem;
            oldItemclone = ObjectClone.DeepClone(tmp);
            oldItem = tmp;
            modifyMode = 2;
            Hmi.BaseTool.HMIService.Logging.Info("创建修改svg资源命令，更改大小");
        }
        /// <summary>
        /// Applies the change for the chosen mode, then calls Invalid on the affected item.
        /// </summary>
        public override void Excute()
        {
            try
            {
                // Fetched again on every call because an earlier Undo may have put a fresh deep
                // clone into Reses, which would leave the reference from the constructor pointing
                // at an object no longer stored there.
                var tmp = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(idRef) as BmpProjectResourceItem;
                oldItem = tmp;
                if (modifyMode == 0)//只改变图层
                {
                    // Replaces the whole config object; Undo puts the snapshot's config object
                    // back.
                    oldItem.ImageConfig = newConfig;

                    oldItem.Invalid();
                    Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令，更改只修改图层");
                    return;
                }
                else if (modifyMode == 1)//更改资源图片
                {
                    // The file currently behind the item, found by its FileHash; if none is found,
                    // mode 1 changes nothing.
                    var oldOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(oldItem.FileHash);
                    {
                        if (oldOriginalFile != null)
                        {
                            // The branch follows the item's runtime type: an SVG item keeps its
                            // object and only changes FileHash, while a BMP item is replaced by a
                            // new SVG item.
                            if(tmp.GetType()==typeof(SvgProjectResourceItem))
                            {
                                // RefCount at most 1 means only this item uses the old file, so
                                // after the change it leaves the project's file list.
                                if (oldOriginalFile.RefCount <= 1)//直接在缓存中，修改原始资源文件。
                                {
                                    OldoriginalFileClone = ObjectClone.DeepClone(oldOriginalFile);

                                    // The new entry is built from the path first and then matched
                                    // against existing entries by Hash, so identical content is
                                    // shared instead of added twice.
                                    OriginalFile newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newPath);

                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Keys.Contains(newOriginalFile.Hash))
                                    {
                                        newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                                        // Reuses the stored entry. Example: existing new file
                                        // RefCount 2 becomes 3, while the old file goes from 1 to
                                        // 0.
                                        newOriginalFile.RefCount++;
                                        // Parks the old file in the cache resource, adding it only
                                        // when its hash is not already there, so Undo can look it
                                        // up by hash and restore it.
                                        if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Keys.Contains(oldOriginalFile.Hash))
                                        {
                                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldOriginalFile.Hash, oldOriginalFile);
                                        }

                                        oldOriginalFile.RefCount--;
                                        // If the same content was picked again, the two hashes
                                        // match and the entry now belongs to the new file;
                                        // removing it would drop the file still in use. RefCount
                                        // then goes +1 and −1, a net change of 0.
                                        if (newOriginalFile.Hash != oldOriginalFile.Hash)
                                        {
                                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldOriginalFile.Hash);
                                        }
                                        Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:SVG=>SVG,修改前原始文件引用数<=1,修改后的原始文件已经存在，使用现有。\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                            + oldOriginalFile.Hash + "NewHash:" + newOriginalFile.Hash);
                                    }
                                    else
                                    {
                                        // A new hash is registered before it is counted, so its
                                        // count starts from whatever NewOriginalFile gave it, plus
                                        // one.
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                                        newOriginalFile.RefCount++;
                                        if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Keys.Contains(oldOriginalFile.Hash))
                                        {
                                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldOriginalFile.Hash, oldOriginalFile);
                                        }
                                        oldOriginalFile.RefCount--;
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldOriginalFile.Hash);
                                        Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:SVG=>SVG,修改前原始文件引用数<=1,修改后的原始文件不存在，将其添加。\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                           + oldOriginalFile.Hash + "NewHash:" + newOriginalFile.Hash);
                                    }
                                    // Relinks the existing SVG item in place; its key and object
                                    // identity do not change.
                                    oldItem.FileHash = newOriginalFile.Hash;
                                    oldItem.ImageConfig = newConfig;

                                }
                                else
                                {
                                    // Shared case: the old file stays in the project because other
                                    // items still use it, so it is not parked in the cache.
                                    OldoriginalFileClone = ObjectClone.DeepClone(oldOriginalFile);//此Clone关系到undo

                                    OriginalFile newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newPath);

                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Keys.Contains(newOriginalFile.Hash))
                                    {
                                        newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];

                                    }
                                    else
                                    {
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);

                                    }
                                    // Kept so Undo can lower this file's count again.
                                    neworiginalFileBuff = newOriginalFile;

                                    oldItem.FileHash = newOriginalFile.Hash;

                                    oldItem.ImageConfig = newConfig;
                                    // Example: new file 0→1 (or n→n+1 if shared), old file 3→2 and
                                    // it remains listed.
                                    newOriginalFile.RefCount++;

                                    oldOriginalFile.RefCount--;
                                    Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:SVG=>SVG,修改前原始文件引用数>=1,修改后的原始文件已经存在。\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                            + oldOriginalFile.Hash + "NewHash:" + newOriginalFile.Hash);
                                }
                                oldItem.Invalid();

                            }
                            else if(tmp.GetType()==typeof(BmpProjectResourceItem))
                            {
                                // Same counting as the SVG path, but the BMP item object is
                                // swapped out below instead of being relinked.
                                if (oldOriginalFile.RefCount <= 1)//直接在缓存中，修改原始资源文件。
                                {
                                    OldoriginalFileClone = ObjectClone.DeepClone(oldOriginalFile);

                                    OriginalFile newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newPath);

                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Keys.Contains(newOriginalFile.Hash))
                                    {
                                        newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                                        newOriginalFile.RefCount++;
                                        if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Keys.Contains(oldOriginalFile.Hash))
                                        {
                                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldOriginalFile.Hash, oldOriginalFile);
                                        }

                                        oldOriginalFile.RefCount--;
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldOriginalFile.Hash);
                                        Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:BMP=>SVG,修改前原始文件引用数<=1,修改后的原始文件已经存在。\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                           + oldOriginalFile.Hash + "NewHash:" + newOriginalFile.Hash);
                                    }
                                    else
                                    {
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                                        newOriginalFile.RefCount++;
                                        if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Keys.Contains(oldOriginalFile.Hash))
                                        {
                                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldOriginalFile.Hash, oldOriginalFile);
                                        }
                                        oldOriginalFile.RefCount--;
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldOriginalFile.Hash);
                                        Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:BMP=>SVG,修改前原始文件引用数<=1,修改后的原始文件不存在，将其添加。\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                          + oldOriginalFile.Hash + "NewHash:" + newOriginalFile.Hash);
                                    }
                                    // Replaces the BMP item under the same key with a new
                                    // SvgProjectResourceItem that carries the new hash and config,
                                    // so other code that uses the key now finds the SVG item.
                                    var key = oldItem.Key;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);

                                    SvgProjectResourceItem tmpSvg = new SvgProjectResourceItem(); 
                                    tmpSvg.FileHash = newOriginalFile.Hash;
                                    tmpSvg.Type = Enums.ResType.ResPic_SVG;
                                    tmpSvg.Key = key;
                                    tmpSvg.ImageConfig = newConfig;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(tmpSvg.Key, tmpSvg);
                                    // Rebinding makes the Invalid call below and a later Undo work
                                    // on the object now in Reses.
                                    oldItem = tmpSvg;

                                }
                                else
                                {
                                    // Shared case of the BMP-to-SVG swap: the old file keeps its
                                    // entry and is only decremented.
                                    OldoriginalFileClone = ObjectClone.DeepClone(oldOriginalFile);//此Clone关系到undo

                                    OriginalFile newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newPath);

                              
                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Keys.Contains(newOriginalFile.Hash))
                                    {
                                        newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];

                                       
                                    }
                                    else
                                    {
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);

                                    }
                                    // Stored for Undo's shared-file branch to decrement.
                                    neworiginalFileBuff = newOriginalFile;

                                    var key = oldItem.Key;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);

                                    SvgProjectResourceItem tmpSvg = new SvgProjectResourceItem();
                                    tmpSvg.FileHash = newOriginalFile.Hash;
                                    tmpSvg.Type = Enums.ResType.ResPic_SVG;
                                    tmpSvg.Key = key;
                                    tmpSvg.ImageConfig = newConfig;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(tmpSvg.Key, tmpSvg);
                                    oldItem = tmpSvg;
                                    newOriginalFile.RefCount++;

                                    oldOriginalFile.RefCount--;
                                    Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:BMP=>SVG,修改前原始文件引用数>=1,\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                           + oldOriginalFile.Hash + "NewHash:" + newOriginalFile.Hash);
                                }
                                oldItem.Invalid();
                            }

                            
                        }
                    }
                }
                else if (modifyMode == 2)//修改大小
                {
                    // Changes Size inside the current config object rather than replacing the
                    // config.
                    oldItem.ImageConfig.Size = newSize;

                    oldItem.Invalid();
                    Hmi.BaseTool.HMIService.Logging.Info("执行修改svg资源命令:修改大小");
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Reverses Excute for the stored mode, using oldItemclone and the OriginalFile snapshot;
        /// it expects Excute to have run first, since mode 1 reads state that Excute set.
        /// </summary>
        public override void Undo()
        {
            try
            {
                if (modifyMode == 0)
                {
                    // Restores the snapshot's config object itself, not a copy.
                    oldItem.ImageConfig = oldItemclone.ImageConfig;


                    oldItem.Invalid();
                    Hmi.BaseTool.HMIService.Logging.Info("撤销修改svg资源命令:只修改图层");
                    return;
                }
                else if (modifyMode == 2)
                {
                    // Only Size is restored; any other config changes made since then are kept.
                    oldItem.ImageConfig.Size = oldItemclone.ImageConfig.Size;

                    oldItem.Invalid();
                    return;
                }
                else if (modifyMode == 1)
                {
                    // At this point the item's FileHash names the file Excute applied.
                    var oldOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(oldItem.FileHash);
                    if (oldOriginalFile != null)
                    {
                        // Branches on the snapshot's type, the type the item had before Excute.
                        if(oldItemclone.GetType()==typeof(SvgProjectResourceItem))
                        {
                            if (OldoriginalFileClone.RefCount <= 1)
                            {
                                // Releases this item's hold on the file Excute applied.
                                oldOriginalFile.RefCount--;

                                oldItem.FileHash = oldoriginalFileClone.Hash;

                                oldItem.ImageConfig = oldItemclone.ImageConfig;
                                // When the old file was removed from the project in Excute, it is
                                // restored from the cache under the same hash and counted again.
                                if (!ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Keys.Contains(oldItem.FileHash))
                                {
                                    OriginalFile tmpToadd = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[oldItem.FileHash];
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(tmpToadd.Hash,
                                        tmpToadd);
                                    tmpToadd.RefCount++;
                                }

                                // Same-file case. Example: count r went r+1−1=r in Excute, r−1 at
                                // the decrement above, and back to r here.
                                if (oldOriginalFile.Hash == oldItem.FileHash)
                                {
                                    oldOriginalFile.RefCount++;
                                }
                                oldItem.Invalid();
                                Hmi.BaseTool.HMIService.Logging.Info("撤销修改svg资源命令:SVG<=SVG,修改前原始文件引用数>=1,\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                           + OldoriginalFileClone.Hash + "NewHash:" + oldOriginalFile.Hash);
                            }
                            else
                            {
                                // Decrements the applied file only while its count is above 1, so
                                // this path never takes it below 1.
                                if (neworiginalFileBuff.RefCount > 1)
                                {
                                    neworiginalFileBuff.RefCount -= 1;
                                }
                                oldItem.FileHash = oldItemclone.FileHash;

                                oldItem.ImageConfig = oldItemclone.ImageConfig;
                                // Assumes the old file is still listed, which holds in the shared
                                // case because Excute never removed it.
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(oldItem.FileHash).RefCount++;
                                Hmi.BaseTool.HMIService.Logging.Info("撤销修改svg资源命令:SVG<=SVG,修改前原始文件引用数>=1,\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                           + OldoriginalFileClone.Hash + "NewHash:" + oldOriginalFile.Hash);
                            }
                            oldItem.Invalid();
                        }
                        else if(oldItemclone.GetType()==typeof(BmpProjectResourceItem))
                        {
                            // Undoes a BMP-to-SVG swap by putting a BMP item back under the same
                            // key.
                            if (OldoriginalFileClone.RefCount <= 1)
                            {
                                oldOriginalFile.RefCount--;
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);
                                // A deep clone goes into Reses so oldItemclone stays unchanged for
                                // a later Excute and Undo cycle.
                                oldItem = ObjectClone.DeepClone(oldItemclone);
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(oldItemclone.Key,
                                    oldItem);
                                // Restores the old file from the cache if Excute removed it from
                                // the project.
                                if (!ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Keys.Contains(oldItem.FileHash))
                                {
                                    OriginalFile tmpToadd = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[oldItem.FileHash];
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(tmpToadd.Hash,
                                        tmpToadd);
                                    tmpToadd.RefCount++;
                                }

                                Hmi.BaseTool.HMIService.Logging.Info("撤销修改svg资源命令:BMP<=SVG,修改前原始文件引用数<=1,\r\n                                                            Key:" + oldItem.Key + ",OldHash:"
                                           + OldoriginalFileClone.Hash + "NewHash:" + oldItem.FileHash);
                            }
                            else
                            {
                                // As in the SVG case, the applied file is decremented only while
                                // its count is above 1.
                                if (neworiginalFileBuff.RefCount > 1)
                                {
                                    neworiginalFileBuff.RefCount -= 1;
                                }

                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);
                                // Inserts a fresh clone of the BMP snapshot, so the snapshot
                                // object itself never ends up in Reses.
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(oldItemclone.Key, ObjectClone.DeepClone(oldItemclone));
                                // Looked up by the snapshot's hash, so the count restored is that
                                // of the file the BMP item used.
                                OriginalFile restoredOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(oldItemclone.FileHash);

                                restoredOriginalFile.RefCount++;
                                Hmi.BaseTool.HMIService.Logging.Info("撤销修改svg资源命令:BMP<=SVG,修改前原始文件引用数>=1,\r\n                                                            Key:" + oldItemclone.Key + ",OldHash:"
                                           + restoredOriginalFile.Hash + "NewHash:" + oldItem.FileHash);
                            }
                            oldItem.Invalid();
                        }
                    }

                }

            }
            finally
            {
               
            }

           
        }
        /// <summary>
        /// Holds no disposable resources; disposemode is ignored.
        /// </summary>
        public override void Dispose(int disposemode)
        {
        }
    }

}
