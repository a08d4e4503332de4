using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Units;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The data file of a screen: the page's number, name, kind, size and colour, and the names of
    /// its shapes.
    /// </summary>
    public class ScreenDataInfo
    {
        public const string ExtendName = ".sdi";
        public ScreenDataInfo() { }
        public ScreenDataInfo(HMIWindow window)
        {
            WinId = window.WinId;
            WinName = window.WinName;
            WinType = window.WinType.ToString();
            Width = window.Size.W;
            Height = window.Size.H;
            WinColor = window.WinColor;
            Shapes = window.shapes.Select(s => s.CtrlName ?? s.GetType().Name).ToList();
        }
        public int WinId { get; set; }
        public string WinName { get; set; }
        public string WinType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int WinColor { get; set; }
        public List<string> Shapes { get; set; } = new List<string>();
    }
}
