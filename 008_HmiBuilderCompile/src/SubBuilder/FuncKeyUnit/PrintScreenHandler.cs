/*
 * Link in the SetFuncElement chain that only passes the parameters on to the successor set by
 * SetFuncElementHandler, and does nothing when none is set.
 */
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Units.Component.FunctionKey;

    internal class PrintScreenHandler : SetFuncElement
    {
        private readonly string funcKeyConfigMacroPath = @"Hmi.Units.Component.FunctionKey/Content/FunkeyMacroPrintScreen.ini";

        public override void FuncElementHandle(ParameterFunckey parameterFunckey)
        {
            this.funcHandler?.FuncElementHandle(parameterFunckey);
        }
    }
}
