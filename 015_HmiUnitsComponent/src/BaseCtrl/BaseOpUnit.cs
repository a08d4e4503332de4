/*
 * Configuration base for operation controls such as buttons. It adds the variable the control
 * writes, and a new unit starts with a fresh, empty reference rather than null.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using System;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 操作类控件（按键、指示灯按键）配置的基类：带写变量
    /// </summary>
    [Serializable]
    public class BaseOpUnit : MoveableDisplayUnit
    {
        private DataVarIdRef writeVar = new DataVarIdRef();

        /// <summary>
        /// 写变量
        /// </summary>
        public DataVarIdRef WriteVar
        {
            get { return writeVar; }
            set { writeVar = value; }
        }
    }
}
