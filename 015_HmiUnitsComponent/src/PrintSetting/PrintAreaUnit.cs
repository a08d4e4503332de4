/*
 * Serializable settings of a print area: position and size from MoveableDisplayUnit, plus a
 * trigger bit address and a trigger-condition index.
 */
using System;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;

namespace Hmi.Units.Component.PrintSetting
{
    [Serializable]
    public class PrintAreaUnit : MoveableDisplayUnit
    {
        private DataVarIdRef varIdRef = new DataVarIdRef();
        public DataVarIdRef VarIdRef { get { return varIdRef; } set { varIdRef = value; } }
        /// <summary>
        /// 触发条件
        /// </summary>
        public int Condition { get; set; } = 0;
    }
}
