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
    /// The names of the generated files.
    /// </summary>
    public static class EnumFileName
    {
        public const string Init0Page = "0_Page.bin";
    }
}
