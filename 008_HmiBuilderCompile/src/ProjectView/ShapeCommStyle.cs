using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The device connection styles.
    /// </summary>
    public enum ShapeCommStyle
    {
        Local, Remote
    }
}
