/*
 * Exposes the SimpleConfig held in the global window's DataSimple through a ProjectSimpleDAO,
 * supporting read, whole-object replacement and reflection-based single-attribute writes.
 */
using Hmi.Project.DAO;
using Hmi.Project.Units;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.Tools;

namespace Hmi.Project.Control
{
    public class ProjectSimpleControl
    {
        /// <summary>
        /// ProjectSimpleDAO的数据访问对象
        /// </summary>
        ProjectSimpleDAO ProjectSimpleDAO { get; set; }

        public ProjectSimpleControl(HMIProject hMIProject)
        {
            // Reads hMIProject.Pages.GlobalWindow.DataSimple once, at construction, so Pages and
            // GlobalWindow must already exist then.
            ProjectSimpleDAO = new ProjectSimpleDAO(hMIProject.Pages.GlobalWindow.DataSimple);
        }

        public SimpleConfig GetSimpleConfig()
        {
            return ProjectSimpleDAO.GetSimpleConfig();
        }

        public void SetSimpleConfig(SimpleConfig simpleConfig)
        {
            ProjectSimpleDAO.SetSimpleConfig(simpleConfig);
        }

        /// <summary>
        /// 使用反射设置SimpleConfig的属性
        /// </summary>
        /// <param name="attributename"></param>
        /// <param name="value"></param>
        public void SetAttribute(string attributename, object value)
        {
            // The named member is set on the object that GetSimpleConfig returns at call time.
            ControlHelper.SetObjectAttribute(ProjectSimpleDAO.GetSimpleConfig(), attributename, value);
        }
    }
}
