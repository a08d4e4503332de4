/*
 * Serializable configuration for a buzzer control. It holds the trigger variable, the Reg value
 * that decides which trigger type is created by default, and the ring mode. On top of that it
 * keeps the position and size inherited from MoveableDisplayUnit.
 */
using Hmi.BaseTool.Json;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var.Trig;
using Hmi.OBVITEC.Core.Comm;
using Newtonsoft.Json;
using System;

namespace Hmi.Units.Component.Buzzer
{
    /// <summary>
    /// 声音配置对象
    /// </summary>
    [Serializable]
    public class BuzzerUnit : MoveableDisplayUnit
    {
        private int reg = 0;

        /// <summary>
        /// Read by BuzzerForm when TrigVar is null: 0 creates a register trigger, anything else a
        /// byte trigger.
        /// </summary>
        public int Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        private TrigVar trigVar;

        /// <summary>
        /// 触发变量
        /// </summary>
        [JsonConverter(typeof(VersionJsonConvertrer))]
        public TrigVar TrigVar
        {
            get { return trigVar; }
            set { trigVar = value; }
        }

        /// <summary>
        /// 0响一声,1持续响
        /// </summary>
        private int mode = 0;

        /// <summary>
        /// 声音触发模式
        /// </summary>
        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public BuzzerUnit()
        {
            // Sets the operation method to the enum's zero value.
            SupportOPMethod = default(OPMethodEM);
        }
    }
}
