using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The HMI header file the panel reads first.
    /// </summary>
    public class HMIHeaderFile
    {
        public void WriteHmiProject(HMIProject prj) => System.IO.File.WriteAllText(ProjectPath.Instance.HeaderFile + ".h", "// " + prj.Info.PrjName + Environment.NewLine);
    }
}
