using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project the compile works on: the one open in the designer.
    /// </summary>
    public static class ModulesManager
    {
        public static HMIProject Prj => Hmi.Core.HMICore.Ins.Project as HMIProject;
    }
}
