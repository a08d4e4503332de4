using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The screens of one kind (main, sub, common, bottom) as the compiler walks them.
    /// </summary>
    public class ScreenUnit
    {
        public List<CompileScreen> AllScreens { get; } = new List<CompileScreen>();
        public void CheckDataSimpleChannelSetOrder(bool reorder) { }
        public void AddPinYinKeyboard() { }
        public void AddSystemRegister() { }
    }
}
