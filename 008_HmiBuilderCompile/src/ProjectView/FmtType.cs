using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The image formats.
    /// </summary>
    public enum FmtType
    {
        PNG, BMP
    }
}
