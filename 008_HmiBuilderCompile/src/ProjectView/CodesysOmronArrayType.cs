using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The array kinds of a Codesys or Omron label.
    /// </summary>
    public enum CodesysOmronArrayType
    {
        None, Ary, A2D, A3D
    }
}
