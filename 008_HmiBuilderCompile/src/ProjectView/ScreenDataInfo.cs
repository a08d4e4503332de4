using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The data file of a screen.
    /// </summary>
    public class ScreenDataInfo
    {
        public const string ExtendName = ".sdi";
    }
}
