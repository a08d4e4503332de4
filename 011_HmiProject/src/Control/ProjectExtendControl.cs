/*
 * Every call is passed to a ProjectExtendDAO built over the project's ExtendConfig.
 */
using Hmi.Project.DAO;

namespace Hmi.Project.Control
{
    /// <summary>
    /// The project's extended settings, through ProjectExtendDAO.
    /// </summary>
    public class ProjectExtendControl
    {
        private ProjectExtendDAO ProjectExtendDAO { get; set; }

        public ProjectExtendControl(HMIProject hMIProject)
        {
            ProjectExtendDAO = new ProjectExtendDAO(hMIProject.ExtendConfig);
        }

        /// <summary>
        /// Returns the DisConnClear flag as the DAO holds it; the setter writes straight through,
        /// and nothing is cached here.
        /// </summary>
        public bool GetDisConnClear()
        {
            return ProjectExtendDAO.GetDisConnClear();
        }

        public void SetDisConnClear(bool disConnClear)
        {
            ProjectExtendDAO.SetDisConnClear(disConnClear);
        }
    }
}
