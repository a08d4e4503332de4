/*
 * A menu command that runs the full compile synchronously when clicked. A flag makes clicks that
 * arrive during a running compile return at once, and the finally clears the flag even if
 * compiling throws.
 */
using Hmi.Builder.Compile.Enums;
using Hmi.Builder.Compile.Interface;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project.Modules;
using System;

namespace Hmi.Builder.Compile
{
    /// <summary>
    ///  Hmi.Builder.Compile 模块中编译相关操作类
    /// </summary>
    public class CompileCmd : IMenuCommand
    {
        private bool isCompiling;
        public void MenuClick(object sender, EventArgs e)
        {
             if (isCompiling)
                return;
            isCompiling = true;
            try
            {
                CompileCaller.CallCompile();
            }
            finally
            {
                isCompiling = false;
            }
        }
    }
}
