using System;

namespace Hmi.Units.ControlStyle
{
    /// <summary>
    /// 控件默认配置注册：控件名（UnitsConvert.xml 中 Default 节点的 name），控件类型，以及其默认配置的类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ControlDefConfigAttribute : Attribute
    {
        public ControlDefConfigAttribute(string ControlName, Type ToolUI, Type ControlConfigType)
        {
            this.ControlName = ControlName;
            this.ToolUI = ToolUI;
            this.ControlConfigType = ControlConfigType;
        }

        public string ControlName { get; }

        public Type ToolUI { get; }

        public Type ControlConfigType { get; }
    }
}
