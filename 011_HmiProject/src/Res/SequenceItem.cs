using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 输入顺序组中的一项
    /// </summary>
    [Serializable]
    public class SequenceItem
    {
    }
}
