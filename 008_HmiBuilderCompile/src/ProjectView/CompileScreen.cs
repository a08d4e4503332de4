/*
 * Turns one project window into the form the compiler writes. The window's shapes are split into
 * plain shapes and controls, and the window kind decides Modal. The parameterless constructor
 * leaves Index at 0 and every list empty. GetVarRuntimeBaseMap hands back a new empty map on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.UI;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One screen as the compiler writes it: a page of the project, its drawn shapes in ShapeList
    /// and its controls in BaseChildControlList; the windows are the modal screens.
    /// </summary>
    public class CompileScreen
    {
        public CompileScreen() { }
        public CompileScreen(HMIWindow window)
        {
            Index = window.WinId;
            // Modal is true only for user windows, system windows and window templates; every
            // other page type is a full screen.
            Modal = window.WinType == ProjectPages.PageType.UserWindow || window.WinType == ProjectPages.PageType.SysWindow || window.WinType == ProjectPages.PageType.WindowTemplate;
            // The two filters are complementary, so each shape lands in exactly one list, in the
            // window's own order.
            ShapeList.AddRange(window.shapes.Where(s => !(s is BaseSelectedControl)));
            BaseChildControlList.AddRange(window.shapes.OfType<BaseSelectedControl>());
            // Replaces the empty ScreenDataInfo made by the property initializer.
            ScreenDataInfo = new ScreenDataInfo(window);
        }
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
