/*
 * Turns a four-part build version into the three-part string shown to users, through a fixed
 * static table from build versions to displayed versions. The revision is ignored and a missing
 * build number counts as zero before the lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Hmi.BaseTool
{
    /// <summary>
    /// 软件版本帮助类 2015.08.18
    /// </summary>
    public class SoftVersionHelper
    {
        /// <summary>
        /// Lookups use Version equality, so a key only matches with revision 0 and a non-negative
        /// build; several builds share one shown version.
        /// </summary>
        private static Dictionary<Version, Version> versionMap = new Dictionary<Version, Version>()
        {
            { new Version(1,1,1,0),new Version(1,0,2,0) },
            { new Version(1,1,2,0),new Version(1,1,0,0) },
            { new Version(1,1,3,0),new Version(1,1,0,0) },
            { new Version(1,1,4,0),new Version(1,1,0,0) },
            { new Version(1,1,5,0),new Version(1,1,1,0) },
            { new Version(1,1,6,0),new Version(1,1,2,0) },
            { new Version(1,1,7,0),new Version(2,2,0,0) },
            { new Version(2,2,0,0),new Version(2,2,0,0) },
            { new Version(1,3,0,0),new Version(1,3,0,0) },
            { new Version(2,3,0,0),new Version(2,3,0,0) },

        };

        /// <summary>
        /// The version shown for a build: versionMap's entry for it, else the build's own, as
        /// major.minor.build (e.g. 1.1.7.0 shows as 2.2.0).
        /// </summary>
        public static string GetShowVersion(Version version)
        {
            Version key = new Version(version.Major, version.Minor, Math.Max(version.Build, 0), 0);
            Version shown = versionMap.TryGetValue(key, out Version mapped) ? mapped : key;
            return string.Format("{0}.{1}.{2}", shown.Major, shown.Minor, shown.Build);
        }
    }
}
