using System.Runtime.InteropServices;

namespace Hmi.Builder.Compile.Compiler
{
    /// <summary>
    /// Combines two base variables into one read block (libCompiler102x64.dll, "CombineBaseVar")
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int CombineBaseVar(ref BaseVarInfo first, ref BaseVarInfo second);

    /// <summary>
    /// Tells whether a base variable is kept (libCompiler102x64.dll, "BaseVarFilter")
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int BaseVarFilter(ref BaseVarInfo info);

    /// <summary>
    /// Initializes the compiler plug-in (libCompiler102xExtendFun64.dll, "BaseVarInit")
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int BaseVarInit();
}
