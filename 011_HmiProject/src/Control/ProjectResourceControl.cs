/*
 * Manages a project's image, sound and video resources by pairing a ProjectResourceDAO over the
 * project's resource collection with per-item image settings (ResImageConfig) stored on SVG, BMP
 * and GIF items. Callers add files or in-memory images through the DAO and get back a ResIdRef,
 * either as a new object or by filling one they pass in. Later calls use that ResIdRef to resize,
 * reconfigure, copy or remove the item, or to render it. Rendering loads the original bytes
 * through the DAO and passes them, with a config, to SvgDraw or BmpDraw, which use
 * HMIService.Reses. Most failures are logged through LoggingService and return null rather than
 * throwing.
 */
using Hmi.BaseTool;
using Hmi.Project.DAO;
using Hmi.Project.Units.Resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Hmi.Project.Control
{
    public class ProjectResourceControl
    {
        /// <summary>
        /// Built from the project's Resources in the constructor; all adding, removing and
        /// original-file lookups go through it.
        /// </summary>
        public ProjectResourceDAO ResourceDAO { get; set; }

        /// <summary>
        /// Holds the same CacheResource object as the HMIProject passed to the constructor;
        /// GetCacheResource hands back this shared reference.
        /// </summary>
        public CacheResource CacheResource;


        public ProjectResourceControl(HMIProject hMIProject)
        {
            ResourceDAO = new ProjectResourceDAO(hMIProject.Resources);
            this.CacheResource = hMIProject.CacheResource;
        }

        /// <summary>
        /// Adds the file at path and returns a new ResIdRef to the stored item, or null when path
        /// is empty or the DAO adds nothing. Only SVG and BMP items get the config attached; other
        /// item types are wrapped without one.
        /// </summary>
        public ResIdRef AddImageRes(string path, ResImageConfig cfg)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error("资源文件不存在");
                return null;
            }

            var item = ResourceDAO.AddResourceItem(path);
            if (item == null)
            {
                return null;
            }

            if (cfg == null)
            {
                // With no config given, one is built from the file's own layers at a default 60x60
                // size.
                cfg = CreateConfig(path, new Size(60, 60));
            }

            // The config's Path is forced to match the added file, so a config passed by the
            // caller is changed in place.
            if (cfg.Path != path)
            {
                cfg.Path = path;
            }

            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig = cfg;
            }
            else if (item is BmpProjectResourceItem)
            {
                (item as BmpProjectResourceItem).ImageConfig = cfg;
            }
            return new ResIdRef(item);
        }

        /// <summary>
        /// Does the same as the returning overload, but stores the item in the caller's resIdRef.
        /// On an empty path or a failed add, resIdRef is left untouched.
        /// </summary>
        public void AddImageRes(string path, ResImageConfig cfg, ResIdRef resIdRef)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error("资源文件不存在");
                return;
            }

            var item = ResourceDAO.AddResourceItem(path);
            if (item == null)
            {
                return;
            }
            if (cfg == null)
            {
                cfg = CreateConfig(path, new Size(60, 60));
            }

            if (cfg.Path != path)
            {
                cfg.Path = path;
            }

            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig = cfg;
            }
            else if (item is BmpProjectResourceItem)
            {
                (item as BmpProjectResourceItem).ImageConfig = cfg;
            }
            // The caller's ResIdRef now points at the newly added item; nothing is returned.
            resIdRef.Item=(item);//新加入资源到owner的资源对象，供返回
        }

        /// <summary>
        /// Older form of AddImageRes that returns the item's Key string instead of a ResIdRef.
        /// Unlike AddImageRes, it does not check path or the added item, and it does not build a
        /// default config.
        /// </summary>
        [Obsolete("此方法已经废弃,请使用AddImageRes", false)]
        public string AddRes(string path, ResImageConfig cfg)
        {
            ProjectResourceItem item = ResourceDAO.AddResourceItem(path);
            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig = cfg;
            }
            else if (item is BmpProjectResourceItem)
            {
                (item as BmpProjectResourceItem).ImageConfig = cfg;
            }
            return item.Key;
        }

        /// <summary>
        /// Adds an in-memory image. The config is set on the returned item directly, whatever its
        /// concrete type, and may be null.
        /// </summary>
        public ResIdRef AddImageRes(Image img, ResImageConfig cfg)
        {
            var item = ResourceDAO.AddResourceItem(img);
            if (item == null)
            {
                return null;
            }

            item.ImageConfig = cfg;

            return new ResIdRef(item);
        }

        /// <summary>
        /// Fills the caller's resIdRef instead of returning one. SVG and GIF items get the config
        /// through their typed property; any other item gets it through the base ImageConfig
        /// property.
        /// </summary>
        public void AddImageRes(Image img, ResImageConfig cfg, ResIdRef resIdRef)
        {
            var item = ResourceDAO.AddResourceItem(img);
            if (item == null)
            {
                return;
            }

            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig = cfg;
            }
            else if (item is GifProjectResourceItem)
            {
                (item as GifProjectResourceItem).ImageConfig = cfg;
            }
            else
            if (item != null)
            {
                item.ImageConfig = cfg;
            }
            resIdRef.Item= (item);
        }

        /// <summary>
        /// Older in-memory form that returns the item's Key, or null when the DAO adds nothing.
        /// </summary>
        [Obsolete("此方法已经废弃,请使用AddImageRes", false)]
        public string AddRes(Image img, ResImageConfig cfg)
        {
            var item = ResourceDAO.AddResourceItem(img);
            if (item == null)
            {
                return null;
            }

            item.ImageConfig = cfg;

            return item.Key;
        }

        /// <summary>
        /// Adds a sound file. Both branches wrap the same item, so an item that is not a
        /// WavProjectResourceItem is still returned as a ResIdRef.
        /// </summary>
        public ResIdRef AddSoundRes(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error("资源文件不存在");
                return null;
            }

            var item = ResourceDAO.AddResourceItem(path);
            if (item == null)
            {
                return null;
            }

            var soundItem = item as WavProjectResourceItem;
            if (soundItem != null)
            {
                return new ResIdRef(soundItem);
            }

            return new ResIdRef(item);
        }

        /// <summary>
        /// Adds a video file. As with sounds, an item that is not an MP4ProjectResourceItem is
        /// still wrapped and returned.
        /// </summary>
        public ResIdRef AddVideoRes(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error("资源文件不存在");
                return null;
            }

            var item = ResourceDAO.AddResourceItem(path);
            if (item == null)
            {
                return null;
            }

            var videoItem = item as MP4ProjectResourceItem;
            if (videoItem != null)
            {
                return new ResIdRef(videoItem);
            }

            return new ResIdRef(item);
        }

        /// <summary>
        /// Removes the referenced item from the DAO by its FileHash, then clears KeyVal so the same
        /// ResIdRef reads as empty afterwards. An empty reference does nothing.
        /// </summary>
        public void Remove(ResIdRef resIdRef)
        {
            if (resIdRef.IsEmpty)
            {
                return;
            }
            ResourceDAO.RemoveResourceItem(resIdRef.Item.FileHash);
            resIdRef.KeyVal = string.Empty;
        }

        /// <summary>
        /// Removes by the given key string; a null or empty key is ignored.
        /// </summary>
        public void Remove(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            ResourceDAO.RemoveResourceItem(key);
        }

        /// <summary>
        /// Calls Remove for each entry in turn; empty references are skipped inside Remove.
        /// </summary>
        public void Remove(List<ResIdRef> reses)
        {
            foreach (var r in reses)
            {
                Remove(r);
            }
        }


        /// <summary>
        /// Replaces a resource in two steps: the old entry is removed by its KeyVal, then a new one
        /// is added from path. The caller's variable is overwritten through ref. If the add fails,
        /// oldKey becomes null even though the old entry is already gone.
        /// </summary>
        public void ChangeImageRes(ref ResIdRef oldKey, string path, ResImageConfig cfg)
        {
            ResourceDAO.RemoveResourceItem(oldKey.KeyVal);
            oldKey = AddImageRes(path, cfg);

            return;
        }

        /// <summary>
        /// Changes the stored config's Size in place and calls Invalid on the item. A null or empty
        /// ref returns null. A width or height of zero or less, for example (0, 40), is logged and
        /// the same ref is returned unchanged.
        /// </summary>
        public ResIdRef ResizeImage(ResIdRef resIdRef, Size size)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                LoggingService.Error("资源文件为空");
                return null;
            }
            if (size.Width <= 0 || size.Height <= 0)
            {
                LoggingService.Error("资源文件大小有误");
                return resIdRef;
            }

            var item = resIdRef.Item;

            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig.Size = size;
            }
            else if (item is BmpProjectResourceItem)
            {
                (item as BmpProjectResourceItem).ImageConfig.Size = size;
            }

            // Invalid is called for every item type, including ones whose size was not set above.
            item.Invalid();
            return resIdRef;
        }

        /// <summary>
        /// Replaces the whole ImageConfig on SVG and BMP items; other item types and empty
        /// references are left unchanged.
        /// </summary>
        public void ReConfigImage(ResIdRef resIdRef, ResImageConfig resImageConfig)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                LoggingService.Error("资源文件为空");
                return;
            }

            var item = resIdRef.Item;

            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig = resImageConfig;
            }
            else if (item is BmpProjectResourceItem)
            {
                (item as BmpProjectResourceItem).ImageConfig = resImageConfig;
            }
        }

        /// <summary>
        /// Clones the item and sets the clone's config Size, for SVG and BMP only. The clone is
        /// wrapped in a new ResIdRef; an empty input gives null.
        /// </summary>
        public ResIdRef CopyResource(ResIdRef resIdRef, Size size)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                return null;
            }

            var item = resIdRef.Item.Clone();

            if (item is SvgProjectResourceItem)
            {
                (item as SvgProjectResourceItem).ImageConfig.Size = size;
            }
            else if (item is BmpProjectResourceItem)
            {
                (item as BmpProjectResourceItem).ImageConfig.Size = size;
            }

            return new ResIdRef(item);
        }

        /// <summary>
        /// Clones the item with no config change; a null or empty ref gives null.
        /// </summary>
        public ResIdRef Copy(ResIdRef resIdRef)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                return null;
            }

            var item = resIdRef.Item.Clone();
            return new ResIdRef(item);
        }

        /// <summary>
        /// Null and empty entries are skipped rather than copied as nulls, so the returned list can
        /// be shorter than the input.
        /// </summary>
        public List<ResIdRef> Copy(List<ResIdRef> reses)
        {

            var newReses = new List<ResIdRef>();
            foreach (var r in reses)
            {
                if (r == null || r.IsEmpty)
                {
                    continue;
                }
                newReses.Add(Copy(r));
            }
            return newReses;
        }

        /// <summary>
        /// Renders a stored resource using the config saved on the item itself. The original bytes
        /// are loaded by FileHash and passed to SvgDraw or BmpDraw according to the item type. Any
        /// other type returns null.
        /// </summary>
        public Bitmap GetImage(ResIdRef resIdRef, Size size)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                LoggingService.Error("资源图片为空");
                return null;
            }

            if (size.Width <= 0 || size.Height <= 0)
            {
                LoggingService.Error("图片尺寸有误");
                return null;
            }
            var oriFile = ResourceDAO.GetOriginalFile(resIdRef.Item.FileHash);

            if (oriFile == null)
            {
                LoggingService.Error("原始资源不存在");
                return null;
            }

            try
            {
                if (resIdRef.Item is SvgProjectResourceItem)
                {
                    var item = resIdRef.Item as SvgProjectResourceItem;
                    return SvgDraw(oriFile.FileData, size, item.ImageConfig);
                }
                else if (resIdRef.Item is BmpProjectResourceItem)
                {
                    var item = resIdRef.Item as BmpProjectResourceItem;
                    return BmpDraw(oriFile.FileData, size, item.ImageConfig);
                }
            }
            catch (Exception e)
            {
                // Decode or render errors are logged at Info level and turned into a null result.
                LoggingService.Info("图片获取出错，可能格式有问题" + e.Message);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same as the overload above, but renders with the caller's cfg instead of the item's
        /// stored config, and also accepts GIF items.
        /// </summary>
        public Bitmap GetImage(ResIdRef resIdRef, Size size, ResImageConfig cfg)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                LoggingService.Error("资源图片为空");
                return null;
            }

            if (size.Width <= 0 || size.Height <= 0)
            {
                LoggingService.Error("图片尺寸有误");
                return null;
            }

            var projItem = resIdRef.Item;
            var oriFile = ResourceDAO.GetOriginalFile(projItem.FileHash);
            if (oriFile == null)
            {
                LoggingService.Error("原始资源不存在");
                return null;
            }

            try
            {
                if (projItem is SvgProjectResourceItem)
                {
                    return SvgDraw(oriFile.FileData, size, cfg);
                }
                else if (projItem is GifProjectResourceItem)
                {
                    // GIF items are rendered through the same bitmap path as BMP.
                    return BmpDraw(oriFile.FileData, size, cfg);
                }
                else if (projItem is BmpProjectResourceItem)
                {
                    return BmpDraw(oriFile.FileData, size, cfg);
                }
            }
            catch (Exception e)
            {
                LoggingService.Info("图片获取出错，可能格式有问题" + e.Message);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Renders straight from a file on disk, not from a stored resource. The whole file is read
        /// into memory; an empty file gives null. SVG files go through SvgDraw. Extensions listed
        /// in ConstValueBase.PicExtension (compared in lower case) go through BmpDraw. Any other
        /// extension returns null.
        /// </summary>
        public Bitmap GetImage(string path, Size size, ResImageConfig cfg, bool aspectratioUsed = false)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error("资源图片路径为空");
                return null;
            }

            if (size.Width <= 0 || size.Height <= 0)
            {
                LoggingService.Error("图片尺寸有误");
                return null;
            }

            FileInfo fiKey = new FileInfo(path);
            if (!fiKey.Exists)
            {
                LoggingService.Error(path + "图片不存在");
                return null;
            }

            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    int iLen = (int)fs.Length;
                    byte[] inputByteArray = new byte[iLen];
                    fs.Read(inputByteArray, 0, iLen);
                    fs.Close();
                    if (inputByteArray.Length == 0)
                    {
                        return null;
                    }

                    if (fiKey.Extension.ExtEqual(".svg"))
                    {

                        // For SVG, a fresh config is built from the file's own layers at the
                        // requested size. Only FillLayer, RotateAngle and, when both sides have
                        // one, GridLayer are copied from the caller's cfg.
                        ResImageConfig cfgSelf = CreateConfig(path, size);
                        if (cfg != null)
                        { 
                            cfgSelf.FillLayer = cfg.FillLayer;
                            if(cfg.GridLayer != null && cfgSelf.GridLayer != null)
                            { 
                                cfgSelf.GridLayer = cfg.GridLayer;
                            }
                            cfgSelf.RotateAngle = cfg.RotateAngle;

                        }

                        // aspectratioUsed is passed on to GetSvgDocument; the other GetImage
                        // overloads always use the default false.
                        return SvgDraw(inputByteArray, size, cfgSelf, aspectratioUsed);
                    }
                    else if (ConstValueBase.PicExtension.Contains(fiKey.Extension.ToLower()))
                    {
                        // Non-SVG images use the caller's cfg as is; it may be null.
                        return BmpDraw(inputByteArray, size, cfg);
                    }
                }
            }
            catch (Exception e)
            {
                LoggingService.Info("图片获取出错，可能格式有问题" + e.Message);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Builds a default config for the file at path, or returns null when path is empty or does
        /// not exist. A width or height of zero or less falls back to 60x60. The layer named 填充
        /// becomes the FillLayer and the layer named 边框 becomes the GridLayer. Each uses its first
        /// color as BeginColor and, when present, its second as EndColor.
        /// </summary>
        public ResImageConfig CreateConfig(string path, Size size)
        {
            if (string.IsNullOrEmpty(path))
            {
                LoggingService.Error("资源路径为空");
                return null;
            }

            if (!FileHelper.PathExists(path))
            {
                LoggingService.Error(path + "资源路径不存在");

                return null;
            }

            var cfg = new ResImageConfig()
            {
                Path = path,
                Size = size
            };



            if (size.Width <= 0 || size.Height <= 0)
            {
                LoggingService.Error("资源图片路径为空");

                cfg.Size = new Size(60, 60);
            }

            //加载分层
            List<string> layerNameList = new List<string>();
            List<Color[]> layerColorGroups = new List<Color[]>();
            // The two lists are filled in parallel: layerColorGroups[i] holds the colors of
            // layerNameList[i].
            HMIService.Reses.GetLayers(path, ref layerNameList, ref layerColorGroups);
            for (int i = 0; i < layerNameList.Count; i++)
            {
                // Each matched layer's color group must hold at least one color, because index 0
                // is read unconditionally.
                if (layerNameList[i].Equals("填充"))
                {
                    cfg.FillLayer = new ResImageFillLayer()
                    {
                        LayerName = layerNameList[i],
                        BeginColor = layerColorGroups[i][0]
                    };

                    if (layerColorGroups[i].Length > 1)
                        cfg.FillLayer.EndColor = layerColorGroups[i][1];
                }
                else if (layerNameList[i].Equals("边框"))
                {
                    cfg.GridLayer = new ResImageLayer()
                    {
                        LayerName = layerNameList[i],
                        BeginColor = layerColorGroups[i][0]
                    };

                    if (layerColorGroups[i].Length > 1)
                        cfg.GridLayer.EndColor = layerColorGroups[i][1];
                }
            }

            return cfg;
        }



        /// <summary>
        /// Applies the config to a parsed SVG document in a fixed order: fill layer, then border
        /// layer, then text. Then it draws at the requested size. A null cfg draws the document
        /// unchanged. Empty bytes or a document that fails to parse give null.
        /// </summary>
        private Bitmap SvgDraw(byte[] bytes, Size size, ResImageConfig cfg, bool aspectratio = false)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }


            var doc = HMIService.Reses.GetSvgDocument(bytes, aspectratio);
            if (doc == null)
            {
                return null;
            }


            //配置需要填充的分层
            if (cfg != null && cfg.FillLayer != null && cfg.FillLayer.IsFillUsed)
            {
                // FillStyle 0 fills the named layer with BeginColor alone. FillStyle 1 applies a
                // gradient from BeginColor to EndColor using the Gradient value. Any other style
                // leaves the layer as it is.
                if (cfg.FillLayer.FillStyle == 0)
                {
                    HMIService.Reses.FillLayerWithSingle(ref doc, cfg.FillLayer.LayerName, cfg.FillLayer.BeginColor);
                }
                else if (cfg.FillLayer.FillStyle == 1)
                {
                    HMIService.Reses.FillLayerWithGradient(ref doc, cfg.FillLayer.LayerName, cfg.FillLayer.Gradient, cfg.FillLayer.BeginColor, cfg.FillLayer.EndColor);
                }
            }

            if (cfg != null && cfg.GridLayer != null && cfg.GridLayer.IsFillUsed)
            {
                if (cfg.GridLayer.FillStyle == 0)
                {
                    HMIService.Reses.FillLayerWithSingle(ref doc, cfg.GridLayer.LayerName, cfg.GridLayer.BeginColor);
                }
                else if (cfg.GridLayer.FillStyle == 1)
                {
                    HMIService.Reses.FillLayerWithGradient(ref doc, cfg.GridLayer.LayerName, cfg.GridLayer.Gradient, cfg.GridLayer.BeginColor, cfg.GridLayer.EndColor);
                }
            }

            if (cfg != null && cfg.TextLayer != null)
            {
                HMIService.Reses.AddText(ref doc, cfg.TextLayer.Txt, cfg.TextLayer.Css.Fonts.Name, cfg.TextLayer.Css.Fonts.Size, cfg.TextLayer.Css.Colors.IntToColor());
            }

            // A RotateAngle of 0 uses the non-rotating Draw overload.
            if (cfg == null || cfg.RotateAngle == 0)
            {
                return HMIService.Reses.Draw(doc, size.Width, size.Height);
            }
            else
            {
                return HMIService.Reses.Draw(doc, size.Width, size.Height, cfg.RotateAngle);
            }


        }

        /// <summary>
        /// Decodes the bytes into a bitmap scaled to size through GetPicByBmpBytes and returns it.
        /// Empty input or a failed decode gives null.
        /// </summary>
        private Bitmap BmpDraw(byte[] bytes, Size size, ResImageConfig cfg)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }

            var bmp = HMIService.Reses.GetPicByBmpBytes(bytes, size.Width, size.Height);
            if (bmp == null)
            {
                return null;
            }

            using (Graphics g = Graphics.FromImage(bmp))
            {
                Point beginPoint = Point.Empty;
                Point endPoint = Point.Empty;
                Rectangle rectan = new Rectangle(0, 0, size.Width, size.Height);
                if (cfg != null && cfg.FillLayer != null && cfg.FillLayer.IsFillUsed)
                {
                    Brush brush = null;
                    if (cfg.FillLayer.FillStyle == 0)
                    {
                        brush = new SolidBrush(cfg.FillLayer.BeginColor);
                    }
                    else if (cfg.FillLayer.FillStyle == 1)
                    {
                        switch (cfg.FillLayer.Gradient)
                        {
                            case 0:
                                beginPoint = new Point(rectan.Left, rectan.Top);
                                endPoint = new Point(rectan.Right, rectan.Top);
                                break;
                            case 1:
                                beginPoint = new Point(rectan.Left, rectan.Top);
                                endPoint = new Point(rectan.Right, rectan.Top);
                                break;
                            case 2:
                                beginPoint = new Point(rectan.Left, rectan.Top);
                                endPoint = new Point(rectan.Right, rectan.Bottom);
                                break;
                            case 3:
                                beginPoint = new Point(rectan.Left, rectan.Bottom);
                                endPoint = new Point(rectan.Right, rectan.Top);
                                break;
                        }
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(beginPoint, endPoint, Color.Transparent, Color.Transparent);

                        System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend();
                        cb.Colors = new Color[] { cfg.FillLayer.BeginColor, cfg.FillLayer.EndColor };
                        cb.Positions = new float[] { 0, 1 };
                        (brush as System.Drawing.Drawing2D.LinearGradientBrush).InterpolationColors = cb;
                        (brush as System.Drawing.Drawing2D.LinearGradientBrush).WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                    }
                    else if (cfg.FillLayer.FillStyle == 2)
                    {
                        brush = new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)cfg.FillLayer.Pattern, cfg.FillLayer.PatternColor);
                    }
                    brush?.Dispose();
                }
            }

            return bmp;
        }

        /// <summary>
        /// Reports whether cfg points at a different file than the stored item's config. With an
        /// empty reference, any non-null cfg counts as changed. Item types other than SVG and BMP
        /// always count as changed. Once resIdRef holds an item, cfg must be non-null.
        /// </summary>
        public bool IsPathChanged(ResImageConfig cfg, ResIdRef resIdRef)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                return cfg != null;
            }
            if (resIdRef.Item is SvgProjectResourceItem)
            {
                return cfg.Path != (resIdRef.Item as SvgProjectResourceItem).ImageConfig.Path;
            }
            else if (resIdRef.Item is BmpProjectResourceItem)
            {
                return cfg.Path != (resIdRef.Item as BmpProjectResourceItem).ImageConfig.Path;
            }

            return true;

        }

        /// <summary>
        /// Compares the stored config with cfg using ResImageConfig.IsEqual. With an empty
        /// reference, a non-null cfg counts as modified. Item types other than SVG and BMP never
        /// count as modified.
        /// </summary>
        public bool IsModify(ResImageConfig cfg, ResIdRef resIdRef)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                return cfg != null;
            }
            if (resIdRef.Item is SvgProjectResourceItem)
            {
                return !ResImageConfig.IsEqual((resIdRef.Item as SvgProjectResourceItem).ImageConfig, cfg);
            }
            else if (resIdRef.Item is BmpProjectResourceItem)
            {
                return !ResImageConfig.IsEqual((resIdRef.Item as BmpProjectResourceItem).ImageConfig, cfg);
            }

            return false;
        }

        /// <summary>
        /// Compares path with the original file's recorded Path. An empty reference counts as
        /// modified when path is non-empty. A missing original file always counts as modified. A
        /// null or empty path means no change.
        /// </summary>
        public bool IsModify(string path, ResIdRef res)
        {
            if (res == null || res.IsEmpty)
            {
                return !string.IsNullOrEmpty(path);
            }
            var ori = ResourceDAO.GetOriginalFile(res.Item.FileHash);
            if (ori == null)
            {
                return true;
            }
            if (!string.IsNullOrEmpty(path))
            {
                if (path != ori.Path)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the original file's path with its name replaced by the hash, keeping the
        /// directory and extension. For example, Path C:\res\icon.svg with Hash abc gives
        /// C:\res\abc.svg. A path without a backslash gets no directory part. A path without a '.'
        /// makes Substring throw.
        /// </summary>
        public string GetResHashPath(ResIdRef res)
        {

            if (res.IsEmpty)
            {
                return string.Empty;
            }
            var ori = ResourceDAO.GetOriginalFile(res.Item.FileHash);
            if (ori == null)
            {
                return string.Empty;
            }
            return ori.Path.Substring(0, ori.Path.LastIndexOf('\\') + 1) + ori.Hash + ori.Path.Substring(ori.Path.LastIndexOf('.'));

        }

        /// <summary>
        /// Returns the original file's recorded path, or an empty string when the reference is
        /// empty or the original is not found.
        /// </summary>
        public string GetResOriPath(ResIdRef res)
        {

            if (res.IsEmpty)
            {
                return string.Empty;
            }
            var ori = ResourceDAO.GetOriginalFile(res.Item.FileHash);
            if (ori == null)
            {
                return string.Empty;
            }
            return ori.Path;
        }

        /// <summary>
        /// Returns the stored config only for SVG and BMP items; other types and empty references
        /// give null.
        /// </summary>
        public ResImageConfig GetResImageConfig(ResIdRef resIdRef)
        {
            if (resIdRef == null || resIdRef.IsEmpty)
            {
                return null;
            }

            if (resIdRef.Item is SvgProjectResourceItem)
            {
                return (resIdRef.Item as SvgProjectResourceItem).ImageConfig;
            }
            else if (resIdRef.Item is BmpProjectResourceItem)
            {
                return (resIdRef.Item as BmpProjectResourceItem).ImageConfig;
            }

            return null;
        }

        public ProjectResources GetProjectResources()
        {
            return ResourceDAO.GetProjectResources();
        }

        /// <summary>
        /// Reads GuidDir from the DAO's ProjectResources on each call.
        /// </summary>
        public string GetProjectResourcesGuidDir()
        {
            return ResourceDAO.GetProjectResources().GuidDir;
        }

        public ProjectResourceItem GetProjectResourceItem(ResIdRef resIdRef)
        {
            return ResourceDAO.GetResourceItem(resIdRef);
        }

        public ProjectResourceItem GetProjectResourceItem(string KeyVal)
        {
            return ResourceDAO.GetResourceItem(KeyVal);
        }

        public CacheResource GetCacheResource()
        {
            return this.CacheResource;
        }

    }
}
