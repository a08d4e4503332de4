using System.Collections.Generic;

namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// A protocol function of the communication library with its items
    /// </summary>
    public class CommFunctionInfo : ElementInfo
    {
        public CommDirectEnum CommDirect { get; set; }

        public List<ElementInfo> List { get; set; } = new List<ElementInfo>();
    }
}
