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

        /// <summary>
        /// The sampling settings are saved once their JSON file stands in the generated folder.
        /// </summary>
        public bool IsSave() => System.IO.File.Exists(ProjectPath.Instance.SampleCommonJsonFile);
    }
}
