using System;

namespace Hmi.Builder.Compile.Core
{
    /// <summary>
    /// Where the compile finds its templates (the FunctionKey macro .ini files): the program folder.
    /// </summary>
    public static class CompileContext
    {
        public static string WorkSpacepath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
    }
}
