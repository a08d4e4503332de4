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
    /// The names the panel's build files use.
    /// </summary>
    public static class BuildTool
    {
        public static class Build6409Bin { public const string AppReportMaxNumber = "AppReportMaxNumber="; }
    }
}
