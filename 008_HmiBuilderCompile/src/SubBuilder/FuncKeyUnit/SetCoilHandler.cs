/*
 * Public link in the SetFuncElement chain whose FuncElementHandle forwards the parameter object to
 * the chained successor; with no successor set, the call returns without doing anything.
 */
namespace Hmi.Builder.Compile.SubBuilder.FuncKeyUnit
{
    using Hmi.Builder.Compile.Core;
    using Hmi.Core;
    using Hmi.Project;
    using Hmi.Units.Component.FunctionKey;
    using Hmi.OBVITEC.Core.Shape;

    /// <summary>
    /// 功能键线圈状态设定
    /// </summary>
    public class SetCoilHandler : SetFuncElement
    {
        private readonly string funcKeyConfigMacroPath = @"Hmi.Units.Component.FunctionKey/Content/FunkeyMacroWriteCoil.ini";

        public override void FuncElementHandle(ParameterFunckey parameterFunckey)
        {
            this.funcHandler?.FuncElementHandle(parameterFunckey);
        }
    }
}
