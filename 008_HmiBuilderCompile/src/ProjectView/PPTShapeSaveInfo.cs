using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What is saved of a slide-show shape.
    /// </summary>
    public class PPTShapeSaveInfo
    {
        public PPTShapeSaveInfo(PPTShape shape, short index) { Shape = shape; Index = index; }
        public PPTShape Shape { get; }
        public short Index { get; }
    }
}
