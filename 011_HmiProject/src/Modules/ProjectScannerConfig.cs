/*
 * Wraps one ScannerConfigDic, created in the constructor, so ProjectExpandApp is non-null until a
 * caller replaces it.
 */
using Hmi.Project.Units;

namespace Hmi.Project.Modules
{
    public class ProjectScannerConfig
    {
        public ScannerConfigDic ProjectExpandApp
        {
            get;
            set;
        }

        public ProjectScannerConfig()
        {
            ProjectExpandApp = new ScannerConfigDic();
        }
    }
}
