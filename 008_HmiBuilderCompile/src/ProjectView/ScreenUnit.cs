using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Units;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The screens of one kind (main, sub, common, bottom) as the compiler walks them: one
    /// CompileScreen a page of the project, taken when the unit is asked for.
    /// </summary>
    public class ScreenUnit
    {
        public ScreenUnit() : this(Enumerable.Empty<HMIWindow>()) { }
        public ScreenUnit(IEnumerable<HMIWindow> windows) { AllScreens = windows.Select(w => new CompileScreen(w)).ToList(); }
        public List<CompileScreen> AllScreens { get; }
        public void CheckDataSimpleChannelSetOrder(bool reorder) { }
        public void AddPinYinKeyboard() { }
        public void AddSystemRegister() { }
    }
}
