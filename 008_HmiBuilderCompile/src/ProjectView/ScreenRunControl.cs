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
    /// The screen run control values.
    /// </summary>
    public static class ScreenRunControl
    {
        public const int NullTotal = 0;
    }
}
