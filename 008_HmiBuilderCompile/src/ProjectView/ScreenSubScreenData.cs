using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The sub-screen data file of a screen.
    /// </summary>
    public class ScreenSubScreenData
    {
        public const string ExtendName = ".ssd";
    }
}
