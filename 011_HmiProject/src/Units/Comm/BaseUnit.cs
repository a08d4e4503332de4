using Hmi.Project.Units.Resource;
using System;

namespace Hmi.Project.Units.Comm
{
    /// <summary>
    /// 控件配置的基类
    /// </summary>
    [Serializable]
    public class BaseUnit : Hmi.OBVITEC.Core.Comm.BaseProperty
    {
        /// <summary>
        /// 编辑中的文本资源引用
        /// </summary>
        public ResIdRef EditStringResIdRef;
    }
}
