using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One screen as the compiler writes it.
    /// </summary>
    public class CompileScreen
    {
        public int Index { get; set; }
        public bool Modal { get; set; }
        public bool NeedToCompile { get; set; }
        public List<Hmi.OBVITEC.Core.Shape.BaseShape> ShapeList { get; } = new List<Hmi.OBVITEC.Core.Shape.BaseShape>();
        public List<Hmi.OBVITEC.Core.Shape.BaseShape> BaseChildControlList { get; } = new List<Hmi.OBVITEC.Core.Shape.BaseShape>();
        public ScreenDataInfo ScreenDataInfo { get; } = new ScreenDataInfo();
        public ScreenSubScreenData ScreenSubScreenData { get; } = new ScreenSubScreenData();
        public List<PPTShape> GetAllPPTShapesIncludeSubScreenPPts { get; } = new List<PPTShape>();
        public Dictionary<int, List<VarRuntimeBase>> GetVarRuntimeBaseMap() => new Dictionary<int, List<VarRuntimeBase>>();
    }
}
