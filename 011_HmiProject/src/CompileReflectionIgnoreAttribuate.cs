using System;

namespace Hmi.Project
{
    /// <summary>
    /// 编译时反射遍历对象引用的变量，跳过带此特性的类型与成员
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public class CompileReflectionIgnoreAttribuate : Attribute
    {
    }
}
