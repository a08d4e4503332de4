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

        public static string GetShowVersion(Version version)
        {
            return null;
        }
    }
}
