/*
 * Serializable settings for a backlight control: storage type Reg, the trigger variable and the
 * action code Act, with only horizontal and vertical resizing allowed.
 */
using Hmi.BaseTool.Json;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Var.Trig;
using Hmi.OBVITEC.Core.Comm;
using Newtonsoft.Json;
using System;

namespace Hmi.Units.Component.BackLight
{
    [Serializable]
    public class BackLightUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// 存储器类型
        /// </summary>
        private int reg = 0;
        private Hmi.Project.Var.Trig.TrigVar  trigVar;
        
        /// <summary>
        /// 执行设置
        /// </summary>
        private int act = 0;

        public int Reg
        {
            get => reg;
            set => reg = value;
        }

        /// <summary>
        /// Serialized to JSON through VersionJsonConvertrer instead of the default converter.
        /// </summary>
        [JsonConverter(typeof(VersionJsonConvertrer))]
        public Hmi.Project.Var.Trig.TrigVar TrigVar
        {
            get => trigVar;
            set => trigVar = value;
        }
        /// <summary>
        /// Zero means extinguish and any nonzero value means wake, as BackLightForm reads it.
        /// </summary>
        public int Act
        {
            get => act;
            set => act = value;
        }
        public BackLightUnit()
        {
            this.SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
        }

    }
}
