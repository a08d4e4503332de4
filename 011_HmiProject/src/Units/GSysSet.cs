/*
 * Holds project-wide runtime settings: the clock source and display, whether and how the clock is
 * written to a device, screen switching and current-screen reporting through variables, and user
 * permissions. Each variable setting is a DataVarIdRef created with the object, so none starts
 * null.
 */
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 全局系统设置：时钟、画面切换与当前画面号的变量、用户
    /// </summary>
    [Serializable]
    public class GSysSet
    {
        /// <summary>
        /// 全局系统设置中变量所属的控件名
        /// </summary>
        public const string GSystemSetDatavarName = "GSystemSet";

        /// <summary>
        /// 0 内部时钟，1 外部时钟
        /// </summary>
        public int ClockSource { get; set; }
        public int ClockViewFormat { get; set; }
        public bool IsbanClockSet { get; set; }
        public bool IsClockWriteinPlc { get; set; }
        public int WriteStyle { get; set; }
        public int WriteCycle { get; set; } = 1;
        public int CycleUnit { get; set; }
        public DataVarIdRef CycleVarId { get; set; } = new DataVarIdRef();
        public int TriPattern { get; set; }
        public DataVarIdRef TriReadAddrVarId { get; set; } = new DataVarIdRef();
        public DataVarIdRef[] OutDevVarId { get; set; } = DataVarIdRef.NewRefs(6);
        /// <summary>
        /// Each Is... flag here pairs with the variable reference that follows it.
        /// </summary>
        public bool IsCtrlPageExchange { get; set; }
        public DataVarIdRef CtrlPageExchangeVarId { get; set; } = new DataVarIdRef();
        public bool IsReportCurPageNo { get; set; }
        public DataVarIdRef ReportCurPageNoVarId { get; set; } = new DataVarIdRef();
        public List<UserPermit> UserPermits { get; set; } = new List<UserPermit>();
        public IList<WriteInPlcDevice> WriteInPlcDevices { get; set; } = new List<WriteInPlcDevice>();
    }
}
