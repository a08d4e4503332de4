using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The compiled communication properties of a Codesys device.
    /// </summary>
    public class CommPropertyCodesysCompile
    {
        public CommPropertyCodesysCompile(CommPropertyCodesys property) { Property = property; }
        public CommPropertyCodesys Property { get; }
    }
}
