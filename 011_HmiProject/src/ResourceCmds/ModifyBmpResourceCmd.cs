/*
 * An undoable command that replaces the image behind a bitmap resource and keeps the reference
 * counts of the project's original files consistent. Obsolete with error set to true, so any code
 * that names it fails to compile. The first constructor takes a finished bitmap and sets mode 0.
 * The other two take a redraw delegate, a control and a size and set mode 1, so Excute renders the
 * bitmap itself. Resources point at shared original files by FileHash, and each file carries a
 * RefCount. A file dropped from the project is parked in the cache resource so that Undo can fetch
 * it again by hash. Excute must run before Undo, because Undo reads the file snapshot and the hash
 * that Excute leaves on the item.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using System.Drawing;
using System.Drawing.Imaging;
using Svg;
using Hmi.BaseTool;
using Newtonsoft.Json;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Units.Comm;

namespace Hmi.Project.ResourceCmds
{
    /// <summary>
    /// 重绘资源图片委托
    /// </summary>
    /// <param name="unit"></param>
    /// <param name="size"></param>
    /// <returns></returns>
    public delegate Bitmap ReDrawBmpResourceDel(MoveableDisplayUnit unit, Size size);

    /// <summary>
    /// 重绘资源图片委托(重绘原始资源图片)
    /// </summary>
    /// <param name="unit"></param>
    /// <param name="size"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public delegate Bitmap ReDrawBmpResourceDel2(MoveableDisplayUnit unit, Size size, int index);
    /// <summary>
    /// 修改BMP图片
    /// </summary>
    [Serializable]
    [Obsolete("子命令已经被弃用", true)]
    public class ModifyBmpResourceCmd : UndoRedoCmd
    {
        //构造函数，指定修改类型
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="resIdRef">资源标识</param>
        /// <param name="newbitmap">新图片</param>
        /// <param name="resImageConfig">新配置</param>
        public ModifyBmpResourceCmd(
                ResIdRef resIdRef,
                Bitmap newbitmap,
                ResImageConfig resImageConfig)
            : base()
        {
            //当前方法用于在图片编辑工具中编辑图片时
            //修改资源
            idRef = resIdRef;
            // Applied to the item's ImageConfig in Excute; the old config survives only in
            // oldItemclone.
            newConfig = resImageConfig;

            // The as-cast gives null for any item that is not a BmpProjectResourceItem or a
            // subtype, so the key must name such an item for Excute and Undo to work.
            BmpProjectResourceItem tmpi =
                ProjectControl.Instance.
                ProjectResourceControl.
                GetProjectResourceItem(idRef) as BmpProjectResourceItem;
            // Snapshot taken before anything changes; Undo restores FileHash and ImageConfig from
            // it and uses its runtime type to choose the bitmap or svg path.
            oldItemclone = ObjectClone.DeepClone<BmpProjectResourceItem>(tmpi);
            // The live object that Excute mutates in place, or replaces in Reses when it is an svg
            // item.
            oldItem = tmpi;
            newBitmap = newbitmap;

            // Mode 0 makes Excute store newBitmap as given instead of calling a redraw delegate.
            ModifyMode = 0;
            HMIService.Logging.Info("创建修改BMP资源命令，在窗体中修改");
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="reDrawBmpResourceDel"></param>
        /// <param name="resIdRef">资源标识</param>
        /// <param name="resImageConfig">资源配置</param>
        /// <param name="unit">控件</param>
        /// <param name="size">新大小</param>
        public ModifyBmpResourceCmd(
            ReDrawBmpResourceDel reDrawBmpResourceDel,
            ResIdRef resIdRef,
            ResImageConfig resImageConfig,
            MoveableDisplayUnit unit,
            Size size)
        {
            //当前构造方法用于
            //当大小改变时候调用
            idRef = resIdRef;
            // Same role as in the first constructor: written to ImageConfig once the new file is
            // linked.
            newConfig = resImageConfig;
            // Only RedrawDel is set here; RedrawDel2 stays null and indexbuff keeps -1, which is
            // how Excute chooses this delegate.
            RedrawDel = reDrawBmpResourceDel;
            // Passed back to the delegate, together with newSize, when Excute redraws.
            controlUnit = unit;
            newSize = size;

            BmpProjectResourceItem tmpi =
                ProjectControl.Instance.
                ProjectResourceControl.
                GetProjectResourceItem(idRef) as BmpProjectResourceItem;
            // The snapshot is kept in this mode as well, although only the mode 0 branch of Undo
            // reads it.
            oldItemclone = ObjectClone.DeepClone<BmpProjectResourceItem>(tmpi);
            oldItem = tmpi;
            // Mode 1 sends Excute down the redraw path, which always moves the reference to the
            // file of the redrawn bitmap.
            ModifyMode = 1;
            HMIService.Logging.Info("创建修改BMP资源命令，更改大小时修改");
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="reDrawBmpResourceDel2"></param>
        /// <param name="resIdRef">资源标识</param>
        /// <param name="resImageConfig">资源配置</param>
        /// <param name="unit">控件</param>
        /// <param name="size">新大小</param>
        /// <param name="index">数组标识</param>
        public ModifyBmpResourceCmd(
            ReDrawBmpResourceDel2 reDrawBmpResourceDel2,
            ResIdRef resIdRef,
            ResImageConfig resImageConfig,
            MoveableDisplayUnit unit,
            Size size,
            int index)
        {
            //当前构造方法用于
            //当大小改变时候调用
            idRef = resIdRef;
            // Applied in Excute after the redrawn image has been stored.
            newConfig = resImageConfig;
            // RedrawDel stays null in this constructor, so Excute must reach RedrawDel2 through
            // indexbuff.
            RedrawDel2 = reDrawBmpResourceDel2;
            controlUnit = unit;
            newSize = size;

            BmpProjectResourceItem tmpi =
                ProjectControl.Instance.
                ProjectResourceControl.
                GetProjectResourceItem(idRef) as BmpProjectResourceItem;
            // Snapshot of the item before the resize, taken the same way as in the other
            // constructors.
            oldItemclone = ObjectClone.DeepClone<BmpProjectResourceItem>(tmpi);
            oldItem = tmpi;
            ModifyMode = 1;
            // Any value other than -1 makes Excute call RedrawDel2 with this index. Passing -1
            // would select RedrawDel instead, which this constructor leaves null.
            indexbuff = index;
            HMIService.Logging.Info("创建修改BMP资源命令，更改大小时修改");
        }

        /// <summary>
        /// 要修改的标识
        /// </summary>
        private ResIdRef idRef;
        /// <summary>
        /// 修改的新的配置
        /// </summary>
        private ResImageConfig newConfig;
        /// <summary>
        /// 重绘资源
        /// </summary>
        private ReDrawBmpResourceDel RedrawDel;
        /// <summary>
        /// 重绘原始资源
        /// </summary>
        private ReDrawBmpResourceDel2 RedrawDel2;
        //原始文件
        private BmpProjectResourceItem oldItemclone;
        //原始文件
        private BmpProjectResourceItem oldItem;
        //原始文件占用信息
        private OriginalFile oldoriginalFileClone;
        //新的原始文件
        private OriginalFile neworiginalFileBuff;

        /// <summary>
        /// 控件
        /// </summary>
        private MoveableDisplayUnit controlUnit;
        /// <summary>
        /// 新大小
        /// </summary>
        private Size newSize;

        /// <summary>
        /// 图片标识：表示是否为修改原始资源的方式
        /// </summary>
        private int indexbuff = -1;

        /// <summary>
        /// 新图片资源
        /// </summary>
        private Bitmap newBitmap;

        /// <summary>
        /// Set by Excute when the new bitmap hashes to the item's current file; Undo then restores
        /// only the image config and moves no counts.
        /// </summary>
        private bool originalFileNoChange;
        /// <summary>
        /// 修改方式
        /// </summary>
        private int ModifyMode;

        /// <summary>
        /// 执行
        /// </summary>
        public override void Excute()
        {
            try
            {
                // Mode 0: the bitmap was supplied by the constructor. The item is either repointed
                // in place (bitmap item) or swapped for a new bitmap item (svg item).
                if (ModifyMode == 0)
                {
                    //记录下旧的原始文件信息，以便用于撤回
                    {
                        //当修改svg图片时候，ModifyMode 也为0。
                        if (oldItem.GetType() == typeof(BmpProjectResourceItem))
                        {
                            // Original file currently behind this bitmap item, looked up by the
                            // item's FileHash.
                            OriginalFile oldFileInfo =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                            GetOriginalFile(oldItem.FileHash);
                            // Taken before any count moves. Undo branches on this snapshot's
                            // RefCount and reads its Hash to relink the item.
                            oldoriginalFileClone =
                                ObjectClone.DeepClone<OriginalFile>(oldFileInfo);
                            // More than one reference means other resources share the old file, so
                            // it stays in the project and only loses this item's reference.
                            if (oldFileInfo.RefCount > 1)
                            {

                                //将新的图片写入到项目
                                OriginalFile newOriginalFile =
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newBitmap);
                                // NewOriginalFile builds a file record for the bitmap. A hash
                                // equal to the old one means it maps to the file already linked,
                                // so only the config changes.
                                if (newOriginalFile.Hash == oldFileInfo.Hash)
                                {
                                    // Tells Undo that no file or count was touched.
                                    originalFileNoChange = true;
                                    oldItem.ImageConfig = newConfig;
                                    HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                        "修改前原始文件引用数>1," +
                                        "图片并没有修改." +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                    // This return inside the try also skips oldItem.Invalid()
                                    // further down, so this path does not mark the item modified.
                                    return;
                                }

                                // Always true at this point, since equal hashes returned above.
                                if (newOriginalFile.Hash != oldFileInfo.Hash)//hash不一致时
                                {
                                    // If the project already holds a file with this hash, the
                                    // stored instance is reused so that the count lands on the
                                    // object kept in the dictionary.
                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(newOriginalFile.Hash))
                                    {
                                        //hash不一致时，这里的新图片已经存在了，修改前的图片引用数多余1.
                                        newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                                        HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                                                "修改前原始文件引用数>1," +
                                                                "修改后的原始文件已经存在." +
                                                                "\r\n                                                            " +
                                                                  "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                    }
                                    else
                                    {
                                        //hash不一致，新的原始文件不存在.
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                                        HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                                                "修改前原始文件引用数>1," +
                                                                "修改后的原始文件不存在." +
                                                                "\r\n                                                            " +
                                                                  "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                    }
                                }
                                // Kept on the command as the file the item now points at.
                                neworiginalFileBuff = newOriginalFile;

                                // Moves one reference from the old file to the new one. Example:
                                // old count 3 and new count n become 2 and n+1. The old file keeps
                                // at least one user and stays in the project.
                                newOriginalFile.RefCount += 1;
                                oldFileInfo.RefCount -= 1;
                                // Relinks the item; Invalid is called after the outer branch
                                // finishes.
                                oldItem.FileHash = newOriginalFile.Hash;
                                oldItem.ImageConfig = newConfig;
                            }
                            else
                            {
                                //将新的图片写入到项目
                                OriginalFile newOriginalFile =
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newBitmap);

                                // The old file is used only by this item, so after the switch it
                                // leaves the project.
                                if (newOriginalFile.Hash == oldFileInfo.Hash)
                                {
                                    // Same unchanged-image case as in the shared branch: only the
                                    // config is replaced.
                                    originalFileNoChange = true;
                                    oldItem.ImageConfig = newConfig;
                                    HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                        "修改前原始文件引用数<=1," +
                                        "图片未修改." +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                    // Returns before Invalid, as in the shared-file branch.
                                    return;
                                }

                                // Always true at this point, since equal hashes returned above.
                                if (newOriginalFile.Hash != oldFileInfo.Hash)
                                {
                                    //说明新的原始文件已经存在了
                                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(newOriginalFile.Hash))
                                    {
                                        //使用已经存在的原始文件
                                        newOriginalFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                                        // The existing file gains this item as one more user.
                                        newOriginalFile.RefCount += 1;
                                        //连接资源与原始资源
                                        oldItem.FileHash = newOriginalFile.Hash;
                                        // Config is written right after the relink, because this
                                        // branch returns before the common Invalid call.
                                        oldItem.ImageConfig = newConfig;
                                        //原始文件只被修改的资源使用，需要删除
                                        if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(oldFileInfo.Hash))
                                        {
                                            // The old file is parked in the cache resource before
                                            // it leaves the project, so Undo can find it by hash
                                            // and add it back.
                                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldFileInfo.Hash, oldFileInfo);
                                        }
                                        //删除引用
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldFileInfo.Hash);
                                        //项目已修改
                                        oldItem.Invalid();
                                        // Logged after Invalid, so the entry records the completed
                                        // relink.
                                        HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                                                "修改前原始文件引用数<=1," +
                                                                "修改后的原始文件已经存在." +
                                                                "\r\n                                                            " +
                                                                  "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                        // Returns after calling Invalid itself, so the common
                                        // Invalid call below does not run twice.
                                        return;
                                    }
                                    else
                                    {
                                        // A new hash is registered in the project before it is
                                        // counted and linked.
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                                        newOriginalFile.RefCount += 1;
                                        //连接资源与原始资源
                                        oldItem.FileHash = newOriginalFile.Hash;
                                        // As in the branch above, the new config is applied before
                                        // the old file is parked and removed.
                                        oldItem.ImageConfig = newConfig;
                                        //原始文件只被修改的资源使用，需要删除
                                        if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(oldFileInfo.Hash))
                                        {
                                            // Same parking step as the existing-file branch,
                                            // guarded so a hash that is already cached is not
                                            // added twice.
                                            ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldFileInfo.Hash, oldFileInfo);
                                        }
                                        //删除引用
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldFileInfo.Hash);
                                        //项目已修改
                                        oldItem.Invalid();
                                        HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                                                "修改前原始文件引用数<=1," +
                                                                "修改后的原始文件不存在." +
                                                                "\r\n                                                            " +
                                                                  "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                        // Returns after its own Invalid call, like the branch
                                        // above.
                                        return;
                                    }
                                }
                            }
                        }

                        else if (oldItem.GetType() == typeof(SvgProjectResourceItem))
                        {
                            //原始的资源
                            OriginalFile oldFileInfo =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                            GetOriginalFile(oldItem.FileHash);
                            // Snapshot of the svg item's original file; Undo reads its RefCount to
                            // choose how to revert.
                            oldoriginalFileClone =
                                ObjectClone.DeepClone<OriginalFile>(oldFileInfo);
                            #region svg>bmp
                            // The svg item becomes a bitmap item. When its svg file is shared,
                            // that file stays in the project with one reference fewer.
                            if (oldFileInfo.RefCount > 1)
                            {
                                //将新的图片写入到项目
                                OriginalFile newOriginalFile =
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newBitmap);
                                //说明新的原始文件已经存在了
                                if (newOriginalFile.Hash != oldFileInfo.Hash &&
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(newOriginalFile.Hash))
                                {
                                    //使用已经存在的原始文件
                                    newOriginalFile =
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                                }
                                else
                                {
                                    // Reached when the hash is new to the project, or when it
                                    // equals the old file's hash.
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                                }
                                //原来的情况下，使用的是svg图形，删除这个图形，然后
                                //让这个图片名字的资源使用新的图片
                                //然后连接起来需要删除
                                neworiginalFileBuff = newOriginalFile;
                                #region 替换资源
                                {
                                    // Key captured so that the replacement bitmap item takes the
                                    // same key the svg item had.
                                    string key = oldItem.Key;
                                    // The item's type changes, so a new BmpProjectResourceItem
                                    // takes the svg item's place under the same key instead of
                                    // being edited in place.
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);
                                    // Built already linked to the new file and carrying the new
                                    // config.
                                    BmpProjectResourceItem resBmp = new BmpProjectResourceItem()
                                    {
                                        FileHash = newOriginalFile.Hash,
                                        Type = Enums.ResType.ResPic_BMP,
                                        Key = key,
                                        ImageConfig = newConfig
                                    };
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(resBmp.Key, resBmp);
                                    // From here on oldItem is the new bitmap item, so the final
                                    // Invalid call and later Undo work on it; the svg item
                                    // survives only in oldItemclone.
                                    oldItem = resBmp;
                                }
                                #endregion
                                // Example: svg file count 2 and bitmap file count n become 1 and
                                // n+1.
                                newOriginalFile.RefCount += 1;
                                //也可以实现replace，原理是一样的 先删除，再增加

                                oldFileInfo.RefCount -= 1;
                                // Reads the new hash from neworiginalFileBuff, which was set
                                // above.
                                HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                        "修改前原始文件引用数>1," +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + neworiginalFileBuff.Hash);
                            }
                            else
                            {
                                //将新的图片写入到项目
                                OriginalFile newOriginalFile =
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(newBitmap);

                                // Sole user of the svg file. The bitmap file is reused if its hash
                                // is already in the project; otherwise it is added.
                                if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(newOriginalFile.Hash))
                                {
                                    //说明新的原始文件已经存在了
                                    //使用已经存在的原始文件
                                    newOriginalFile =
                                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                                    //引用加1
                                    newOriginalFile.RefCount += 1;

                                    //原始文件只被修改的资源使用，需要删除
                                    if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(oldFileInfo.Hash))
                                    {
                                        // Parks the svg file in the cache before it is removed, so
                                        // Undo can restore it by hash.
                                        ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldFileInfo.Hash, oldFileInfo);
                                    }
                                    //删除引用,使用的是项目中已经存在的图片文件了
                                    oldFileInfo.RefCount -= 1;
                                    // Example: count 1 drops to 0 and the file leaves the project;
                                    // the parked copy in the cache is the same object, so it holds
                                    // count 0.
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldFileInfo.Hash);
                                    HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                            "修改前原始文件引用数<=1," +
                                            "新建的原始文件已经存在" +
                                            "\r\n                                                            " +
                                              "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                }
                                else
                                {
                                    //说明新的原始文件不存在
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                                    // The freshly added file gets this item's reference.
                                    newOriginalFile.RefCount += 1;

                                    //原始文件只被修改的资源使用，需要删除
                                    if (!ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.ContainsKey(oldFileInfo.Hash))
                                    {
                                        // Same parking step as the branch above.
                                        ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles.Add(oldFileInfo.Hash, oldFileInfo);
                                    }
                                    //删除引用
                                    oldFileInfo.RefCount -= 1;
                                    // Removed whichever hash branch ran; only the cache keeps the
                                    // svg file afterwards.
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldFileInfo.Hash);
                                    // Logged before the item is swapped, so Key still comes from
                                    // the svg item.
                                    HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                            "修改前原始文件引用数<=1," +
                                            "新建的原始文件不存在" +
                                            "\r\n                                                            " +
                                              "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                                }
                                //也可以实现replace，原理是一样的 先删除，再增加

                                #region 替换资源
                                {
                                    // The swap happens after the counts move; it uses the new
                                    // file's hash from whichever branch ran above.
                                    string key = oldItem.Key;
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);
                                    // Same replacement as in the shared-file case: a bitmap item
                                    // with the new file and config.
                                    BmpProjectResourceItem resBmp = new BmpProjectResourceItem()
                                    {
                                        FileHash = newOriginalFile.Hash,
                                        Type = Enums.ResType.ResPic_BMP,
                                        Key = key,
                                        ImageConfig = newConfig
                                    };
                                    ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(resBmp.Key, resBmp);
                                    // Later steps, including Invalid, now see the bitmap item.
                                    oldItem = resBmp;
                                }
                                #endregion
                            }
                                    #endregion
                        }
                    }
                    // Marks the item modified. Reached by the shared bitmap case that relinks
                    // files and by both svg cases; the other bitmap paths return before it.
                    oldItem.Invalid();
                }
                else
                {
                    //重绘
                    Bitmap bitmap;
                    // indexbuff -1 means the second constructor ran and RedrawDel is set; any
                    // other value means the third constructor ran and RedrawDel2 is set.
                    if (indexbuff == -1)
                    {
                        // The delegate renders the control at newSize; the bitmap it returns
                        // becomes the new file content.
                        bitmap = RedrawDel(controlUnit, newSize);
                    }
                    else
                    {
                        // Same as above, but the index is passed through so the delegate can
                        // redraw the original resource image.
                        bitmap = RedrawDel2(controlUnit, newSize, indexbuff);
                    }
                    //记录下旧的原始文件信息，以便用于撤回
                    OriginalFile oldFileInfo =
                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                        GetOriginalFile(oldItem.FileHash);

                    //将新的图片写入到项目
                    OriginalFile newOriginalFile =
                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.NewOriginalFile(bitmap);

                    // Reuses a file already stored under the redrawn bitmap's hash, so equal
                    // content is never stored twice.
                    if (ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(newOriginalFile.Hash))
                    {
                        // The stored instance replaces the fresh record, so the count below
                        // changes the object the project keeps.
                        newOriginalFile =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles[newOriginalFile.Hash];
                    }
                    else
                    {
                        // The redrawn image is new to the project, so its file is registered under
                        // its hash.
                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(newOriginalFile.Hash, newOriginalFile);
                    }
                    //原始文件报销信息
                    neworiginalFileBuff = newOriginalFile;

                    // Moves the reference. If the redraw gives the same hash, both lines hit the
                    // same object and the count ends where it began.
                    newOriginalFile.RefCount += 1;
                    oldFileInfo.RefCount -= 1;
                    // Example: old count 1 drops to 0 and the file is removed; count 2 drops to 1
                    // and the file stays. Unlike mode 0, the removed file is not parked in the
                    // cache.
                    if (oldFileInfo.RefCount == 0)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Remove(oldFileInfo.Hash);
                    }
                    // The item is relinked in place; the resource keeps its object and its key.
                    oldItem.FileHash = newOriginalFile.Hash;
                    oldItem.ImageConfig = newConfig;
                    // Always called here, since this path has no early return.
                    oldItem.Invalid();
                    // Logs the key and both hashes of the resize redraw.
                    HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP=>BMP," +
                                        "更改大小时重绘" +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",OldHash:" + oldFileInfo.Hash + "NewHash:" + newOriginalFile.Hash);
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// 撤回
        /// </summary>

        public override void Undo()
        {
            try
            {
                // The reversal below runs only for mode 0, the change that used a supplied bitmap.
                if (ModifyMode == 0)
                {
                    //图片通过命令撤回图片
                    if (oldItemclone.GetType() == typeof(BmpProjectResourceItem))
                    {
                        //获取最新的原始文件
                        OriginalFile neworiginalFile =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                            GetOriginalFile(oldItem.FileHash);
                        // The file the item points at now may already be out of the project; the
                        // cache resource is then used to get it.
                        if (neworiginalFile == null)
                        {
                            neworiginalFile = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[oldItem.FileHash];

                        }
                        // Uses the count from before Excute. More than one means the old file
                        // stayed in the project and only lost this item's reference.
                        if (oldoriginalFileClone.RefCount > 1)
                        {
                            // The new file loses a reference only while its count is above 1.
                            // Example: 2 becomes 1, while 1 is left unchanged.
                            if (neworiginalFile.RefCount > 1)
                            {
                                //因为当前的图片是替换了旧的图片，这里必须减去资源少的引用
                                neworiginalFile.RefCount -= 1;
                            }

                            // Restores the link and config from the snapshot taken in the
                            // constructor.
                            oldItem.FileHash = oldItemclone.FileHash;
                            oldItem.ImageConfig = oldItemclone.ImageConfig;

                            // The old file was shared, so it is still in the project and the
                            // lookup finds it by the restored hash.
                            OriginalFile oldfileinfo =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                            GetOriginalFile(oldItem.FileHash);
                            // Gives back the reference Excute took away. Example: 2 becomes 3 when
                            // restored.
                            oldfileinfo.RefCount += 1;
                            // Marks the item modified; the shared Invalid call after this if-else
                            // runs once more.
                            oldItem.Invalid();
                            HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP<=BMP," +
                                        "旧原始文件引用数>1" +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",撤回到Hash:" + oldfileinfo.Hash + "NewHash:" + neworiginalFile.Hash);
                        }
                        else
                        {
                            // Excute only changed the config in this case, so only the config is
                            // restored and the method returns before the later Invalid call.
                            if (originalFileNoChange)
                            {
                                oldItem.ImageConfig = oldItemclone.ImageConfig;
                                return;
                            }
                            // Drops the reference that Excute added to the file the item points at
                            // now.
                            neworiginalFile.RefCount -= 1;
                            // The snapshot file's hash is the hash the item had before Excute, so
                            // the item is relinked to its old file.
                            oldItem.FileHash = oldoriginalFileClone.Hash;
                            oldItem.ImageConfig = oldItemclone.ImageConfig;

                            // If Excute removed the old file from the project, it is taken back
                            // from the cache, re-added under its hash and counted again.
                            if (!ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(oldItem.FileHash))
                            {
                                OriginalFile tmp = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[oldItem.FileHash];
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(tmp.Hash, tmp);
                                tmp.RefCount += 1;
                            }
                            HMIService.Logging.Info("执行修改BMP资源命令:" + "BMP<=BMP," +
                                        "旧原始文件引用数《=1" +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",撤回到Hash:" + oldoriginalFileClone.Hash + "NewHash:" + neworiginalFile.Hash);
                        }

                        // Runs after both branches above, except the unchanged-config path, which
                        // returned earlier.
                        oldItem.Invalid();
                        // Stops here, so the svg check below runs only when the snapshot was not a
                        // plain bitmap item.
                        return;
                    }

                    //图片通过命令撤回矢量图
                    if (oldItemclone.GetType() == typeof(SvgProjectResourceItem))
                    {
                        //获取最新的原始文件
                        OriginalFile neworiginalFile =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                            GetOriginalFile(oldItem.FileHash);

                        // Undoes an svg-to-bitmap swap; again the count before Excute decides
                        // whether the svg file ever left the project.
                        if (oldoriginalFileClone.RefCount > 1)
                        {
                            // Same guarded decrement as in the bitmap path: the count changes only
                            // while it is above 1.
                            if (neworiginalFile.RefCount > 1)
                            {
                                //因为当前的图片是替换了旧的图片，这里必须减去资源少的引用
                                neworiginalFile.RefCount -= 1;
                            }
                            //前面的图片占用新的原始文件
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);

                            // A fresh deep copy of the snapshot is put back under the original
                            // key. The stored snapshot never enters Reses, and oldItem now refers
                            // to the restored item.
                            oldItem = ObjectClone.DeepClone<BmpProjectResourceItem>(oldItemclone);
                            //重新创建
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(oldItemclone.Key, oldItem);


                            OriginalFile oldfileinfo =
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.
                            GetOriginalFile(oldItem.FileHash);
                            // The shared svg file was never removed, so it is found in the project
                            // and regains this item's reference.
                            oldfileinfo.RefCount += 1;

                            // Logs the key, the restored hash and the hash being left.
                            HMIService.Logging.Info("执行修改BMP资源命令:" + "SVG<=BMP," +
                                        "旧原始文件引用数>1" +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",撤回到Hash:" + oldfileinfo.Hash + "NewHash:" + neworiginalFile.Hash);

                        }
                        else
                        {

                            // The bitmap file drops the reference Excute gave it before the svg
                            // item takes its key back.
                            neworiginalFile.RefCount -= 1;
                            //前面的图片占用新的原始文件
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Remove(oldItem.Key);

                            // Same restore as the shared branch: a copy of the snapshot replaces
                            // the bitmap item.
                            oldItem = ObjectClone.DeepClone<BmpProjectResourceItem>(oldItemclone);
                            //重新创建
                            ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.Reses.Add(oldItemclone.Key, oldItem);


                            // The sole-user svg file was removed in Excute, so it is fetched from
                            // the cache, re-added and counted again.
                            if (!ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.ContainsKey(oldItem.FileHash))
                            {

                                OriginalFile tmp = ProjectControl.Instance.ProjectResourceControl.GetCacheResource().OriginalFiles[oldItem.FileHash];
                                ProjectControl.Instance.ProjectResourceControl.ResourceDAO.SelectedProjectResources.OriginalFiles.Add(tmp.Hash, tmp);
                                tmp.RefCount += 1;
                            }
                            // Logs the restored item's hash and the hash of the file it left.
                            HMIService.Logging.Info("执行修改BMP资源命令:" + "SVG<=BMP," +
                                        "旧原始文件引用数<1" +
                                        "\r\n                                                            " +
                                          "Key:" + oldItem.Key + ",撤回到Hash:" + oldItem.FileHash + "NewHash:" + neworiginalFile.Hash);
                        }
                        // Marks the restored item modified for both svg branches.
                        oldItem.Invalid();
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposemode">释放方式</param>
        public override void Dispose(int disposemode)
        {
        }
    }
}
