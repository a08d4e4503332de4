using System;

namespace Hmi.BaseTool
{
    /// <summary>
    /// 可编辑配置特性
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class CanEditConfigAttribute : Attribute
    {
        /// <summary>
        /// 获取或设置是否禁止编辑
        /// </summary>
        public bool Disable { get; set; }

        /// <summary>
        /// 获取或设置当控件可编辑时是否同时打开图片的大小编辑箭头
        /// </summary>
        public bool CanEditImageBox { get; set; }
    }
}
