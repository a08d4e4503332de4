using System;

namespace Hmi.Project.Var
{
    /// <summary>
    /// 数组一维的下标范围 [MinRange, MaxRange]
    /// </summary>
    [Serializable]
    public class RangeDef
    {
        public int MinRange { get; set; }
        public int MaxRange { get; set; }
    }
}
