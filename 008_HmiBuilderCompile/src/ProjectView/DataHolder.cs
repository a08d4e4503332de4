using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A compile-side value the compiler fills for the panel.
    /// </summary>
    public class DataHolder<T>
    {
        public T Data { get; set; }
        public T Value { get => Data; set => Data = value; }
    }
}
