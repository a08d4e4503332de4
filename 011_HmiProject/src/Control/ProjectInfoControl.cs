/*
 * Exposes the project's Info object through a DAO, with whole-object get and set, attribute writes
 * by name through ControlHelper, and read shortcuts for the MD5 string and the font unit.
 */
namespace Hmi.Project.Control
{
    /// <summary>
    ///     工程信息控制
    /// </summary>
    public class ProjectInfoControl
    {
        /// <summary>
        ///     工程信息DAO
        /// </summary>
        private DAO.ProjectInfoDAO InfoDAO { get; set; }

        /// <summary>
        ///     初始化控制
        /// </summary>
        /// <param name="project"></param>
        public ProjectInfoControl(HMIProject project)
        {
            // The DAO is built once from project.Info as it stands at construction.
            InfoDAO = new DAO.ProjectInfoDAO(project.Info);
        }

        #region API

        /// <summary>
        ///     获取工程信息
        /// </summary>
        /// <returns></returns>
        public ProjectInfo GetProjectInfo()
        {
            return InfoDAO.GetInfo();
        }

        /// <summary>
        ///     设置工程信息
        /// </summary>
        /// <param name="projectInfo"></param>
        public void SetProjectInfo(ProjectInfo projectInfo)
        {
            InfoDAO.SetInfo(projectInfo);
        }

        /// <summary>
        ///     设置工程信息属性
        /// </summary>
        /// <param name="attributeName">属性名称</param>
        /// <param name="value">值</param>
        public void SetAttribute(string attributeName, object value)
        {
            // The target object is fetched from the DAO on each call.
            ControlHelper.SetObjectAttribute(InfoDAO.GetInfo(), attributeName, value);
        }

        public string GetMD5Str()
        {
            // Reads MD5Str from the info the DAO currently returns; a null info throws here.
            return GetProjectInfo().MD5Str;
        }

        public int GetFontUnit()
        {
            return InfoDAO.GetFontUnit();
        }
        #endregion API
    }
}
