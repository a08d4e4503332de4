/*
 * Wraps a project extension config and exposes get and set access to its DisConnClear flag,
 * reading and writing straight through to the held config object.
 */
using Hmi.Project.Modules;

namespace Hmi.Project.DAO
{
    /// <summary>
    /// 工程拓展数据访问对象
    /// </summary>
    public class ProjectExtendDAO
    {
        #region 字段&属性
        /// <summary>
        /// 工程拓展模块内容
        /// </summary>
        private ProjectExtendConfig config;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectExtendDAO(ProjectExtendConfig config) 
        {
            // A null argument is replaced by a new default config, so the getter and setter below
            // never dereference null.
            if(config == null) 
            {
                config = new ProjectExtendConfig();
            }
            this.config = config;
        }
        #endregion

        #region 公开方法

        public bool GetDisConnClear()
        {
            return config.DisConnClear;
        }

        public void SetDisConnClear(bool disConnClear)
        {
            config.DisConnClear = disConnClear;
        }
        #endregion
    }
}
