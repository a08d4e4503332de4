using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The variable an animation layer reads.
    /// </summary>
    public class AnimationIoInfo
    {
        public PageCode PageCode { get; } = new PageCode();
    }
}
