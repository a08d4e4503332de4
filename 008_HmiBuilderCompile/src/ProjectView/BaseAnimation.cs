using System;
using System.Collections.Generic;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The animation layers of a shape.
    /// </summary>
    public class BaseAnimation
    {
        public List<AnimationLayer> NormalLayerList { get; } = new List<AnimationLayer>();
    }
}
