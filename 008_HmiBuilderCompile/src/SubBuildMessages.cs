using Hmi.Core.Comm;
using System.Collections.Generic;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The errors and warnings one sub-builder reports (SubFileSizeMessage.Data)
    /// </summary>
    public class SubBuildMessages
    {
        public List<CompileResultMessage> CompileErr { get; set; } = new List<CompileResultMessage>();

        public List<CompileResultMessage> CompileWarning { get; set; } = new List<CompileResultMessage>();
    }
}
