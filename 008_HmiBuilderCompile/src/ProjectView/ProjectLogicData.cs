using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's logic data.
    /// </summary>
    public class ProjectLogicData
    {
        public HMIHeaderFile HMIHeaderFile { get; } = new HMIHeaderFile();
    }
}
