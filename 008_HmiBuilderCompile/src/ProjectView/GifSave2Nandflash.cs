/*
 * Copies project images into the download folder, with each entry point funnelling into BuildSave.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Saves images to the panel's flash.
    /// </summary>
    public class GifSave2Nandflash
    {
        public void BuildSavePng(List<PrjImage> images, FmtType type) => BuildSave(images, type);
        public void BuildSaveGifJpeg(List<PrjImage> images) => BuildSave(images, FmtType.BMP);
        public void BuildSaveJpeg(List<PrjImage> images) => BuildSave(images, FmtType.BMP);
        /// <summary>
        /// Images whose file is missing are skipped. Each copy keeps only the file name and
        /// overwrites, so two images with the same name from different folders leave the later one.
        /// </summary>
        public void BuildSave(List<PrjImage> images, FmtType type) { foreach (var i in images) if (System.IO.File.Exists(i.Path)) System.IO.File.Copy(i.Path, System.IO.Path.Combine(ProjectPath.Instance.DownloadFolder, System.IO.Path.GetFileName(i.Path)), true); }
    }
}
