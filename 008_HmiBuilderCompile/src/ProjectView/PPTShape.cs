using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A slide-show shape whose pictures are saved with the screen.
    /// </summary>
    public class PPTShape
    {
        public short ImageCount { get; set; }
    }
}
