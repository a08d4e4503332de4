/*
 * Extends the second format with scanner and extended configuration parts, and holds the format
 * number.
 */
using Hmi.Project.Modules;
using System;

namespace Hmi.Project
{
    /// <summary>
    /// 第三版工程：增加扫描枪与扩展配置，资源单独保存。
    /// </summary>
    [Serializable]
    public class HMIProject_V3 : HMIProject_V2
    {
        /// <summary>
        /// This field is static and can be changed; HMIProject.New copies it into Info.FmtVer for
        /// each new project.
        /// </summary>
        public static int Version = 3;

        public ProjectScannerConfig ScannerConfig = new ProjectScannerConfig();
        public ProjectExtendConfig ExtendConfig = new ProjectExtendConfig();
    }
}
