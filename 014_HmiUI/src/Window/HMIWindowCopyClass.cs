using System;
using System.Collections.Generic;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Units;

namespace Hmi.UI.Window
{
    /// <summary>
    /// A page copied from the project tree to the clipboard: the page without its shapes, its
    /// shapes as copies, and where it came from (process, open project, editor version), so that
    /// a paste can tell whether the data is from this editor session.
    /// </summary>
    [Serializable]
    public class HMIWindowCopyClass
    {
        public HMIWindowCopyClass(HMIWindow hmiWindow, List<ShapeCopyClass> shapes)
        {
            HMIWindow = hmiWindow;
            Shapes = shapes;
            Version = GlobalValue.GetVersion;
            OpenProjectUUid = OpenProjectUUIDStorer.OpenProjectUUID;
        }

        public HMIWindow HMIWindow { get; set; }
        public List<ShapeCopyClass> Shapes { get; set; }
        public int ProcessId { get; set; }
        public string OpenProjectUUid { get; set; }
        public Version Version { get; set; }
    }
}
