using System;

namespace Hmi.Project.Units.Comm
{
    /// <summary>
    /// 一般显示构件的基类（如字符串显示）
    /// </summary>
    [Serializable]
    public class GeneralDisplayUnit : MoveableDisplayUnit
    {
    }
}
