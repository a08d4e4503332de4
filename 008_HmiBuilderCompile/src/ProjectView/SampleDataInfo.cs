using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The sampling groups.
    /// </summary>
    public class SampleDataInfo
    {
        public Dictionary<int, SampleGroup> GroupDic { get; } = new Dictionary<int, SampleGroup>();
    }
}
