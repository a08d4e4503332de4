using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 输入顺序：SequenceId 为 -1 时不用输入顺序；GroupId 为 -1 位控件、-2 不用顺序、0 不分组、1~15 组号
    /// </summary>
    [Serializable]
    public class SequenceRes
    {
        public int SequenceId = -1;
        public int GroupId = -2;
        public bool CancelSequenceAfterCompleted;
    }
}
