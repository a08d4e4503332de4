/*
 * Passes the function key parameters unchanged to the next handler in the chain if one was set
 * through SetFuncElementHandler; otherwise the call has no effect.
 */
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Units.Component.FunctionKey;
    using Hmi.OBVITEC.Core.Shape;

    internal class SendDataHandler : SetFuncElement
    {
        private readonly string funcKeyConfigMacroPath = @"Hmi.Units.Component.FunctionKey/Content/FunkeyMacroWriteData.ini";
        public override void FuncElementHandle(ParameterFunckey parameterFunckey)
        {
            this.funcHandler?.FuncElementHandle(parameterFunckey);
        }
    }
}
