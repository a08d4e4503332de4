/*
 * Every call is passed to a ProjectScannerDAO created over the project's ScannerConfig when this
 * object is built.
 */
using Hmi.Project.DAO;
using Hmi.Project.Units;

namespace Hmi.Project.Control
{
    /// <summary>
    /// The scanner report settings, through ProjectScannerDAO.
    /// </summary>
    public class ProjectScannerControl
    {
        private ProjectScannerDAO ProjectScannerDAO { get; set; }

        public ProjectScannerControl(HMIProject hMIProject)
        {
            ProjectScannerDAO = new ProjectScannerDAO(hMIProject.ScannerConfig);
        }

        /// <summary>
        /// The object the DAO returns is handed back as is; no copy is made here.
        /// </summary>
        public ScannerConfig GetScannerConfig()
        {
            return ProjectScannerDAO.GetScannerConfig();
        }

        public void SetScannerConfig(ScannerConfig config)
        {
            ProjectScannerDAO.SetScannerConfig(config);
        }
    }
}
