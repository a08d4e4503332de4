using Hmi.Builder.Compile.Enums;
using System.Threading.Tasks;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// A compile that a simulate or export command awaits before it runs the compiled project.
    /// </summary>
    public abstract class CompileSource
    {
        public abstract Task<CompileResultCode> Main();
    }
}
