/*
 * Serializable key variant of the open window function; the constructor hands the code to the base
 * unchanged.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 打开窗口按键
    /// </summary>
    [Serializable]
    public class OpenWinKeyFunc : Hmi.Units.Component.FunctionDomain.OpenWinFunc
    {
        public OpenWinKeyFunc(int func) : base(func) { }
    }
}
