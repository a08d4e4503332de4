/*
 * Gives read access to the SystemSetUnit held by one ProjectSystemSet, either as the stored object
 * itself or as an independent copy made with DeepCopyByBinary.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Units;

namespace Hmi.Project.DAO
{
    /// <summary>
    /// 系统设置接口类没有set方法
    /// </summary>
    public class ProjectSystemSetDAO
    {
        private ProjectSystemSet ProjectSystemSet { get; set; }

        public ProjectSystemSetDAO(ProjectSystemSet set)
        {
            this.ProjectSystemSet = set;
        }

        /// <summary>
        /// 获取系统设置单元
        /// </summary>
        /// <returns></returns>
        public SystemSetUnit GetSystemSetUnit()
        {
            return this.ProjectSystemSet.SystemSetProperty;
        }

        public SystemSetUnit GetSystemSetUnitClone()
        {
            SystemSetUnit systemSet = this.ProjectSystemSet.SystemSetProperty;
            // The copy can be changed freely; nothing here writes it back to ProjectSystemSet.
            return systemSet.DeepCopyByBinary();
        }
    }
}
