/*
 * Marks a control class with its configuration name, the type holding its static Config field and
 * the configuration type to create. RegisterAll scans an assembly and builds one configuration per
 * attribute. It hands the same object to both the static field and the register callback, so
 * values parsed into it later are seen through both.
 */
using System;
using System.Reflection;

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

        /// <summary>
        /// 注册程序集中的控件种类：每个带本特性的类创建其默认配置，赋给该类的静态 Config，
        /// 并以 ControlName 交给 register（DefCtrlConfigManager.AddConfig），之后 UnitsConvert.xml 的 Default 节点填充它
        /// </summary>
        public static void RegisterAll(Assembly assembly, Action<string, BaseDefCtrlConfig> register)
        {
            foreach (Type type in assembly.GetTypes())
            {
                // Inherited attributes are not considered, so a subclass of a marked control is
                // registered only if it carries its own attribute.
                foreach (ControlDefConfigAttribute attr in type.GetCustomAttributes(typeof(ControlDefConfigAttribute), false))
                {
                    // The configuration type needs a public parameterless constructor and must
                    // derive from BaseDefCtrlConfig, or this cast throws.
                    var config = (BaseDefCtrlConfig)Activator.CreateInstance(attr.ControlConfigType);
                    // Config is looked up on ToolUI, not on the scanned type; in the shown
                    // controls both are the same class.
                    FieldInfo field = attr.ToolUI.GetField("Config", BindingFlags.Public | BindingFlags.Static);
                    // The field is set only when its type can hold the created object; otherwise
                    // it keeps its value.
                    if (field != null && field.FieldType.IsInstanceOfType(config))
                    {
                        field.SetValue(null, config);
                    }
                    // The configuration is registered even when no matching Config field was
                    // found.
                    register(attr.ControlName, config);
                }
            }
        }
    }
}
