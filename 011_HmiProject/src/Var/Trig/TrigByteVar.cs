using System;

namespace Hmi.Project.Var.Trig
{
    /// <summary>
    /// 位触发：ActStat 为触发的状态（0 OFF，1 ON，其他为跳变）
    /// </summary>
    [Serializable]
    public class TrigByteVar : TrigVar
    {
        public int ActStat { get; set; }
    }
}
