/*
 * Serializable data for one stirrer: the bound read variable, contact state, direction, rotation
 * speed, an optional speed-percentage variable and three image references. Sp is derived rather
 * than stored. It reports whether a speed variable is bound. A null key array is replaced by three
 * new entries when Key is read.
 */
using System;

using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Comm;

using Hmi.Project.Var;
using Newtonsoft.Json;

namespace Hmi.Units.Component.Stirrer
{
    /// <summary>
    /// 实绘单元
    /// </summary>
    [Serializable]
    public class StirrerUnit : MoveableDisplayUnit
    {
        #region 读变量
        /// <summary>
        /// Starts as a new instance rather than null, so StirrerControl can put it straight into
        /// the list it passes to CopyDataVar.
        /// </summary>
        private DataVarIdRef readVar = new DataVarIdRef();
        private ResIdRef[] key;
        public DataVarIdRef ReadVar
        {
            get { return readVar; }
            set { readVar = value; }
        }
        #endregion
        #region 变量关联属性
        /// <summary>
        /// 接点状态
        /// </summary>
        private int logic = 0;
        public int Logic
        {
            get { return logic; }
            set { logic = value; }
        }
        #endregion
        #region 转动方向
        private int dir = 0;
        public int Dir
        {
            get { return dir; }
            set { dir = value; }
        }
        #endregion
        #region 速度百分比
        /// <summary>
        /// Example: with SpDataVarId empty, Sp is 0; once a variable is bound, Sp is 1. It has no
        /// setter and is ignored by JSON, so it is recomputed each time rather than saved.
        /// </summary>
        [JsonIgnore]
        public int Sp
        {
            get
            {
                if (!SpDataVarId.IsEmpty)
                    return 1;
                return 0;
            }

        }
        #endregion
        #region 转动速度
        /// <summary>
        /// A default of 10 applies until a value is set.
        /// </summary>
        private int speed = 10;
        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        #endregion
        #region 速度百分比信号变量
        private DataVarIdRef spDataVarId = new DataVarIdRef();
        public DataVarIdRef SpDataVarId
        {
            get { return spDataVarId; }
            set { spDataVarId = value; }
        }
        #endregion
        #region 按键图标
        public ResIdRef[] Key
        {
            get
            {
                // Also covers Key being set to null, so reads always yield the slots that
                // StirrerControl indexes as 0 to 2.
                if (key == null)
                    key = ResIdRef.New(3);
                return key;
            }
            set
            {
                key = value;
            }
        }
        #endregion
    }
}
