/*
 * Base of the trigger types; VarIdRef starts as a fresh empty reference.
 */
using System;

namespace Hmi.Project.Var.Trig
{
    /// <summary>
    /// 触发变量的基类：触发所看的变量
    /// </summary>
    [Serializable]
    public class TrigVar
    {
        public DataVarIdRef VarIdRef { get; set; } = new DataVarIdRef();
    }
}
