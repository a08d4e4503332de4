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
    /// Copies application-logic folders.
    /// </summary>
    public static class AppLogicHelp
    {
        public static void CopyDirectory(string source, string target, bool overwrite)
        {
            if (!Directory.Exists(source)) return;
            // Only the files directly in source are copied, not subfolders. target is created only
            // when source has a file, and without overwrite existing files are kept.
            foreach (var f in Directory.GetFiles(source)) { Directory.CreateDirectory(target); var t = Path.Combine(target, Path.GetFileName(f)); if (overwrite || !File.Exists(t)) File.Copy(f, t, true); }
        }
    }
}
