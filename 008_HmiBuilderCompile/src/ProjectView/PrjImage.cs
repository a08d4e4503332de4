using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One image of the project.
    /// </summary>
    public class PrjImage
    {
        public string Path { get; set; }
    }
}
