/*
 * Joins the screens' init files into one download file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Writes 0_Page.bin from the screens' init files.
    /// </summary>
    public static class ScreenInit0FileManager
    {
        /// <summary>
        /// Bytes go in the list's order and the file is overwritten. An empty list writes an empty
        /// file.
        /// </summary>
        public static void CreateScreenInit0File(List<string> files) => File.WriteAllBytes(Path.Combine(ProjectPath.Instance.DownloadFolder, "0_Page.bin"), files.SelectMany(File.ReadAllBytes).ToArray());
    }
}
