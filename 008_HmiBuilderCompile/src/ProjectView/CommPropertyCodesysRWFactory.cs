using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The read/write setting of a Codesys device.
    /// </summary>
    public class CommPropertyCodesysRWFactory
    {
    }
}
