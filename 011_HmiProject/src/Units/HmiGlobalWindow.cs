/*
 * Groups the project-wide settings that belong to no single screen: alarm login, data sampling,
 * advanced functions, global system settings, instalment, operation records and printing. Every
 * property starts as a fresh instance or an empty list, so a newly constructed window has no null
 * sections.
 */
using Hmi.Project.Secure;
using Hmi.Project.Units.AdvanceFunction;
using Hmi.Project.Units.Data;
using Hmi.Project.Units.OperationRecord;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 全局窗口：报警登录、数据采样、高级功能、全局系统设置、分期付款、操作记录与打印设置
    /// </summary>
    [Serializable]
    public class HmiGlobalWindow
    {
        public ProjectAlarmLogin AlarmLogin { get; set; } = new ProjectAlarmLogin();
        public ProjectDataSimple DataSimple { get; set; } = new ProjectDataSimple();
        /// <summary>
        /// Advanced functions are held by their base type, so one list can carry any subclass of
        /// BaseAdvanceFunction.
        /// </summary>
        public List<BaseAdvanceFunction> AdvanceFunctions { get; set; } = new List<BaseAdvanceFunction>();
        public GSysSet GSysSet { get; set; } = new GSysSet();
        public HirePurchaseUnit HirePurchaseUnit { get; set; } = new HirePurchaseUnit();
        public OperationRecordSetUnit OperationRecordSetUnit { get; set; } = new OperationRecordSetUnit();
        /// <summary>
        /// OperationRecordSetPrint covers printing of operation records, while PrintSetUnit and
        /// Printer describe the printer itself.
        /// </summary>
        public OperationRecordSetPrint OperationRecordSetPrint { get; set; } = new OperationRecordSetPrint();
        public PrintSetUnit PrintSetUnit { get; set; } = new PrintSetUnit();
        public PrinterConfig Printer { get; set; } = new PrinterConfig();
    }
}
