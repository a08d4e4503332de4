/*
 * Sorts each project image into the list for its format by file extension, ignoring case. Images
 * with no path or an unknown extension go to the others list.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Sorts images by format before they are saved.
    /// </summary>
    public static class JPGImageSaveToDownFile
    {
        /// <summary>
        /// Appends to the lists without clearing them, so each list must be non-null and may
        /// already hold images.
        /// </summary>
        public static void GetIsNeedCopyImage(List<PrjImage> all, List<PrjImage> png, List<PrjImage> jpg, List<PrjImage> bmp, List<PrjImage> others, List<PrjImage> gif)
        {
            foreach (var i in all)
            {
                // For example, "Logo.JPEG" gives ".jpeg" and lands in jpg.
                var ext = System.IO.Path.GetExtension(i.Path ?? "").ToLowerInvariant();
                (ext == ".png" ? png : ext == ".jpg" || ext == ".jpeg" ? jpg : ext == ".bmp" ? bmp : ext == ".gif" ? gif : others).Add(i);
            }
        }
    }
}
