using System;

namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Marks a sub-builder of the compile with its place among the builders.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SubBuilderAttribute : Attribute
    {
        public SubBuilderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }
}
