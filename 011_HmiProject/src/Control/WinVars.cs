using System;

namespace Hmi.Project.Control
{
    /// <summary>
    /// 一个窗口的公共变量
    /// </summary>
    [Serializable]
    public class WinVars
    {
    }
}
