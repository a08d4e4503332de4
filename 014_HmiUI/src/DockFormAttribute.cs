using System;
using Hmi.Frame.Comm;

namespace Hmi.UI
{
    /// <summary>
    /// Marks a tool window with the dock state it opens in and its title (UIKit.LoadDockFrms
    /// reads it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DockFormAttribute : Attribute
    {
        public DockFormAttribute(DockState dockState)
        {
            DockState = dockState;
        }

        public DockState DockState { get; }
        public string Title { get; set; }
        public Type FormClassType { get; set; }
    }
}
