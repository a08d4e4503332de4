using Hmi.Builder.Compile.Enums;
using System.Threading.Tasks;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Publishes the compiled project into one file: Solve prepares it, ToFile writes it.
    /// </summary>
    public interface Ipublish
    {
        void Solve(string path);

        Task<CompileResultCode> ToFile(string path);
    }
}
