/*
 * Holds the serializable settings of a fan display unit: a state value with its trigger variable,
 * rotation options (Reg, Dir, Speed), a data-variable reference for the speed, and picture
 * resource keys. Sp is computed from the speed variable and is left out of JSON. Key is created
 * lazily, so reading it never returns null.
 */
using Hmi.BaseTool.Json;
using Hmi.Project.Var.Trig;
using Hmi.Units.ControlStyle;
using Newtonsoft.Json;
using System;

namespace Hmi.Units.Component.Fan
{
    [Serializable]
    public class FanUnit : Hmi.Project.Units.Comm.MoveableDisplayUnit
    {

        #region 属性

        #region 状态值
        /// <summary>
        /// 状态
        /// </summary>
        int act = 0;
        /// <summary>
        /// 状态值
        /// </summary>
        public int Act { get => act; set => act = value; }
        #endregion


        #region 状态Trig设置项
        private Hmi.Project.Var.Trig.TrigVar actTrigVar;
        /// <summary>
        /// The trigger variable is written and read through VersionJsonConvertrer rather than
        /// default JSON handling.
        /// </summary>
        [JsonConverter(typeof(VersionJsonConvertrer))]
        public Hmi.Project.Var.Trig.TrigVar ActTrigVar { get => actTrigVar; set => actTrigVar = value; }
        #endregion


        #region 动画效果设置项
        /// <summary>
        /// 是否属于转动
        /// </summary>
        int reg = 0;
        public int Reg { get => reg; set => reg = value; }

        /// <summary>
        /// 转动方向
        /// </summary>
        int dir = 0;
        public int Dir { get => dir; set => dir = value; }
        /// <summary>
        /// 转动速度
        /// </summary>
        int speed = 10;
        /// <summary>
        /// Rotation speed defaults to 10 when no value is set.
        /// </summary>
        public int Speed { get => speed; set => speed = value; }

        /// <summary>
        /// 转动速度变量
        /// </summary>
        Hmi.Project.Var.DataVarIdRef spDataVarId = new Hmi.Project.Var.DataVarIdRef();
        public Project.Var.DataVarIdRef SpDataVarId { get => spDataVarId; set => spDataVarId = value; }

        /// <summary>
        /// 获得是否修改Icon转动相关变量
        /// </summary>
        [JsonIgnore]
        public int Sp
        {
            get
            {
                // Reports 1 when a speed variable is bound and 0 when its reference is empty.
                if (spDataVarId.IsEmpty)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }

        Project.Units.Resource.ResIdRef[] key;

        public Project.Units.Resource.ResIdRef[] Key
        {
            get {
                // The first read creates three resource keys; assigning null makes the next read
                // create a fresh set of three.
                if (key==null)
                    key = Project.Units.Resource.ResIdRef.New(3);
                return key;
            }
            set { key = value; }
        }
        #endregion
        #endregion
    }
}
