using System.Collections.Generic;

namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// The communication library (custom protocols) of the project, as CommLibChacker reads it
    /// </summary>
    public class CommLib
    {
        public List<ElementInfo> List { get; set; } = new List<ElementInfo>();
    }
}
