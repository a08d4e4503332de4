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
    /// The sub-folders of the generated files.
    /// </summary>
    public class ChildPaths
    {
        public string Obj_Screen => "Obj_Screen";
    }
}
