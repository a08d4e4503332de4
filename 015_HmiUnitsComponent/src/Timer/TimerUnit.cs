/*
 * Stores the settings of a timer display unit on top of MoveableDisplayUnit, and holds no timing
 * logic itself. Each setting is a property over a private field that is initialised inline, so a
 * new unit and any JSON that leaves a property out share the same defaults. Variable bindings are
 * DataVarIdRef values. Four read-only flags (Precondition, UsePresetTimeNotify, UseAlreadTime and
 * UseReset) are not stored: each read computes them from whether the matching binding is empty.
 * The start and end triggers each pair an int choice with a binding, and the start side also
 * carries a numeric value and an equality flag.
 */
using Hmi.Project.Modules;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System.ComponentModel;
using Newtonsoft.Json;
using Hmi.BaseTool;
using Hmi.Project.Control;
using System;
using Svg;
using Hmi.UI;
namespace Hmi.Units.Component.Timer
{
    /// <summary>
    /// 计时器的组件
    /// </summary>
    [Serializable]
    public class TimerUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// 时间单位
        /// </summary>
        public int TimeUnit
        {
            get { return timeUnit; }
            set { timeUnit = value; }
        }

        /// <summary>
        /// 是否使用启动延时
        /// </summary>
        public bool UseDelay
        {
            get { return useDelay; }
            set { useDelay = value; }
        }

        /// <summary>
        /// 执行周期
        /// </summary>
        public int ExecutionCycle
        {
            get { return executionCycle; }
            set { executionCycle = value; }
        }

        /// <summary>
        /// 标记变量
        /// </summary>
        public DataVarIdRef MarkVar
        {
            get { return markVar; }
            set { markVar = value; }
        }
        /// <summary>
        /// 启动条件
        /// </summary>
        public int StartConditions
        {
            get { return startConditions; }
            set { startConditions = value; }
        }
        /// <summary>
        /// 启动条件变量
        /// </summary>
        public DataVarIdRef StartVar
        {
            get { return startVar; }
            set { startVar = value; }
        }
        /// <summary>
        /// 小数点显示位数
        /// </summary>
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }
        /// <summary>
        /// 开始条件下拉菜单选择
        /// </summary>
        public int DropDownStartConditions
        {
            get { return dropDownStartConditions; }
            set { dropDownStartConditions = value; }
        }
        /// <summary>
        /// 开始条件是否等于开始条件值
        /// </summary>
        private bool isEqualStartConditionsNum = false;
        /// <summary>
        /// 开始条件是否等于开始条件值
        /// </summary>
        public bool IsEqualStartConditionsNum
        {
            get { return isEqualStartConditionsNum; }
            set { isEqualStartConditionsNum = value; }
        }
        /// <summary>
        /// 开始条件值
        /// </summary>
        private double startConditionsNum = 0;
        /// <summary>
        /// 开始条件值
        /// </summary>
        public double StartConditionsNum
        {
            get { return startConditionsNum; }
            set { startConditionsNum = value; }
        }
        /// <summary>
        /// 结束条件
        /// </summary>
        public int EndConditions
        {
            get { return endConditions; }
            set { endConditions = value; }
        }
        /// <summary>
        /// The setter stores the reference as given; like the other DataVarIdRef fields, endVar
        /// starts as a fresh instance rather than null.
        /// </summary>
        public DataVarIdRef EndVar
        {
            get { return endVar; }
            set { endVar = value; }
        }
        /// <summary>
        /// 结束条件下拉菜单选择
        /// </summary>
        public int DropDownEndConditions
        {
            get { return dropDownEndConditions; }
            set { dropDownEndConditions = value; }
        }
        /// <summary>
        /// Marked JsonIgnore because every read derives the value from PreconditionVar, so writing
        /// it to JSON would only duplicate that binding; it also has no setter.
        /// </summary>
        [JsonIgnore]
        public int Precondition
        {

            get
            {
                // Maps the binding to an int flag: an empty PreconditionVar gives 0 and a bound
                // one gives 1. PreconditionConstant is not consulted here and keeps its own value
                // either way.
                if (!PreconditionVar.IsEmpty)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

        }
        /// <summary>
        /// 预置时间常数
        /// </summary>
        public int PreconditionConstant
        {
            get { return this.preconditionConstant; }
            set { this.preconditionConstant = value; }
        }
        /// <summary>
        /// 预置时间变量
        /// </summary>
        public DataVarIdRef PreconditionVar
        {
            get { return this.preconditionVar; }
            set { this.preconditionVar = value; }
        }
        /// <summary>
        /// True exactly when PresetTimeNotifyVar is bound; PresetTimeNotifyCondition is stored
        /// separately and is not part of this test.
        /// </summary>
        [JsonIgnore]
        public bool UsePresetTimeNotify
        {
            get
            {
                return !PresetTimeNotifyVar.IsEmpty;
            }
        }
        /// <summary>
        /// 预置时间到达判断变量
        /// </summary>
        public DataVarIdRef PresetTimeNotifyVar
        {
            get { return presetTimeNotifyVar; }
            set { presetTimeNotifyVar = value; }
        }
        /// <summary>
        /// 预置时间通知下拉选
        /// </summary>
        public int PresetTimeNotifyCondition
        {
            get { return presetTimeNotifyCondition; }
            set { presetTimeNotifyCondition = value; }
        }
        /// <summary>
        /// Derived the same way from AlreadTimeVar and likewise left out of JSON, so clearing that
        /// binding is the only way to turn it off.
        /// </summary>
        [JsonIgnore]
        public bool UseAlreadTime
        {
            get
            {
                return !AlreadTimeVar.IsEmpty;
            }
        }
        /// <summary>
        /// 当前时间
        /// </summary>
        public DataVarIdRef AlreadTimeVar
        {
            get { return alreadTimeVar; }
            set { alreadTimeVar = value; }
        }
        /// <summary>
        /// Also derived, from ResetVar, but it has no JsonIgnore, so Newtonsoft writes it out; with
        /// no setter it is not read back and is recomputed from ResetVar after loading.
        /// </summary>
        public bool UseReset
        {
            get
            {
                return !ResetVar.IsEmpty;
            }
        }
        /// <summary>
        /// 重置判断变量
        /// </summary>
        public DataVarIdRef ResetVar
        {
            get { return resetVar; }
            set { resetVar = value; }
        }
        /// <summary>
        /// 重置条件下拉选
        /// </summary>
        public int ResetCondition
        {
            get { return resetCondition; }
            set { resetCondition = value; }
        }
        /// <summary>
        /// These initialisers set the values a new unit starts with. They are also the values that
        /// stay in place when deserialised JSON omits a property, since Newtonsoft fills an object
        /// created by the parameterless constructor.
        /// </summary>
        private int timeUnit = 0;
        private bool useDelay = true;
        private int executionCycle = 1;
        /// <summary>
        /// Binding fields start as new DataVarIdRef instances, so the IsEmpty checks in the derived
        /// flags have an instance to read on a fresh unit before any binding is assigned.
        /// </summary>
        private DataVarIdRef markVar = new DataVarIdRef();
        private int startConditions = 0;
        private DataVarIdRef startVar = new DataVarIdRef();
        /// <summary>
        /// decimalNum starts at -1 while the other int settings start at 0 or 1, so code that reads
        /// DecimalNum must handle a negative value.
        /// </summary>
        private int decimalNum = -1;
        private int dropDownStartConditions = 0;
        private int endConditions = 0;
        private DataVarIdRef endVar = new DataVarIdRef();
        private int dropDownEndConditions = 0;
        private int preconditionConstant = 1;
        private DataVarIdRef preconditionVar = new DataVarIdRef();
        private DataVarIdRef presetTimeNotifyVar = new DataVarIdRef();
        private int presetTimeNotifyCondition = 0;
        private DataVarIdRef alreadTimeVar = new DataVarIdRef();
        private DataVarIdRef resetVar = new DataVarIdRef();
        private int resetCondition = 0;
        /// <summary>
        /// Sets SupportOPMethod to None after the base constructor runs, so this overrides
        /// whatever the base assigned.
        /// </summary>
        public TimerUnit()
            : base()
        {

            this.SupportOPMethod = OPMethodEM.None;
        }
    }

}
