/*
 * Holds the keypad's pop-up point as X and Y, both 0 by default.
 */
using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 键盘弹出位置
    /// </summary>
    [Serializable]
    public class KeypadPos
    {
        public int X;
        public int Y;
    }
}
