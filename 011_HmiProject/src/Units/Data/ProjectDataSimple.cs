/*
 * Wraps the sampling configuration in a single SimpleConfig, created empty along with this object.
 */
using System;

namespace Hmi.Project.Units.Data
{
    /// <summary>
    /// 数据采样的配置
    /// </summary>
    [Serializable]
    public class ProjectDataSimple
    {
        public SimpleConfig SimpleConfigProperty { get; set; } = new SimpleConfig();
    }
}
