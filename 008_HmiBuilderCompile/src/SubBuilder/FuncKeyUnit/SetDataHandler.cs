/*
 * Handler that generates nothing itself: FuncElementHandle hands the same ParameterFunckey to the
 * successor stored in funcHandler, or stops when that is null.
 */
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Units.Component.FunctionKey;
    using Hmi.OBVITEC.Core.Shape;
    using System.Xml.Serialization;

    internal class SetDataHandler : SetFuncElement
    {
        private readonly string funcKeyConfigMacroPath = @"Hmi.Units.Component.FunctionKey/Content/FunkeyMacroWriteData.ini";

        public override void FuncElementHandle(ParameterFunckey parameterFunckey)
        {
            this.funcHandler?.FuncElementHandle(parameterFunckey);
        }
    }
}
