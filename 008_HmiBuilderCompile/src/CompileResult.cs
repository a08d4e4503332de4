using Hmi.Core.Comm;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Makes the empty result messages that the checkers fill in (AbstractHandler.AddSingleMessage).
    /// </summary>
    public static class CompileResult
    {
        public static CompileResultMessage CreateCompileResult()
        {
            return new CompileResultMessage();
        }
    }
}
