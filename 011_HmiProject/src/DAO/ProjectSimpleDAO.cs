/*
 * Gives access to the SimpleConfig held by one ProjectDataSimple in three ways: the stored object
 * itself, a deep copy made by DeepCopyByBinary for editing off to the side, and a setter that
 * replaces the stored reference, which is how an edited copy gets applied.
 */
using Hmi.BaseTool;
using Hmi.Project.Units.Data;
using System;

namespace Hmi.Project.DAO
{
    [Serializable]
    public class ProjectSimpleDAO
    {
        private ProjectDataSimple ProjectDataSimple { get; set; }

        public ProjectSimpleDAO(ProjectDataSimple projectDataSimple)
        {
            this.ProjectDataSimple = projectDataSimple;
        }

        /// <summary>
        /// 获取简易配置
        /// </summary>
        /// <returns></returns>
        public SimpleConfig GetSimpleConfig()
        {
            return this.ProjectDataSimple.SimpleConfigProperty;
        }

        /// <summary>
        /// 获取配置副本对象
        /// </summary>
        /// <returns></returns>
        public SimpleConfig GetSimpleConfigClone()
        {
            SimpleConfig simpleConfig = this.ProjectDataSimple.SimpleConfigProperty;
            return simpleConfig.DeepCopyByBinary();
        }

        /// <summary>
        /// 设置简易配置
        /// </summary>
        /// <param name="simpleConfig"></param>
        public void SetSimpleConfig(SimpleConfig simpleConfig)
        {
            // Callers still holding the object returned by GetSimpleConfig keep the old one after
            // this.
            this.ProjectDataSimple.SimpleConfigProperty = simpleConfig;
        }
    }
}
