using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One animation layer.
    /// </summary>
    public class AnimationLayer
    {
        public AnimationIoInfo AnimationIoInfo { get; set; }
    }
}
