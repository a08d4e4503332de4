namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Units.Component.FunctionKey;

    internal class SwitchScreenHandler : SetFuncElement
    {
        private readonly string funcKeyConfigMacroPath = @"Hmi.Units.Component.FunctionKey/Content/FunkeyMacroSwitchScreen.ini";
        /// <summary>
        /// Forwards the call to the chained handler. If no next handler is set, nothing is
        /// generated.
        /// </summary>
        public override void FuncElementHandle(ParameterFunckey parameterFunckey)
        {
            this.funcHandler?.FuncElementHandle(parameterFunckey);
        }
    }
}
