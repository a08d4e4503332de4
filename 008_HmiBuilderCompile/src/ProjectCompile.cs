using Hmi.Builder.Compile.Enums;
using Hmi.Simulator;
using System.Threading.Tasks;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Compiles the open project for the simulator (CompileCaller.CallCompile off the UI thread);
    /// GlobalVariable.CompileState is 1 meanwhile, so that no simulation starts on half a result.
    /// </summary>
    public class ProjectCompile : CompileSource
    {
        public override async Task<CompileResultCode> Main()
        {
            GlobalVariable.CompileState = 1;
            try
            {
                return await Task.Run(CompileCaller.CallCompile);
            }
            finally
            {
                GlobalVariable.CompileState = 0;
            }
        }
    }
}
