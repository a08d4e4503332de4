/*
 * Indexes the download images by file path in one static map shared by all instances.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The images that go to the panel.
    /// </summary>
    public class DownloadImageManager
    {
        /// <summary>
        /// Static, so every DownloadImageManager reads and rebuilds the same map.
        /// </summary>
        public static Dictionary<string, PrjImage> ImageIds { get; } = new Dictionary<string, PrjImage>();
        /// <summary>
        /// Clears first, then keys by path; when two images share a path, the later one wins.
        /// </summary>
        public void GetImageList(List<PrjImage> images) { ImageIds.Clear(); foreach (var i in images) ImageIds[i.Path] = i; }
    }
}
