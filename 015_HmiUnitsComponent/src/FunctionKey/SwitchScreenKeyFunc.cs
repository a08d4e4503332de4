/*
 * Serializable key variant of the switch screen function; the constructor passes the code to the
 * base unchanged.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 切换画面按键
    /// </summary>
    [Serializable]
    public class SwitchScreenKeyFunc : Hmi.Units.Component.FunctionDomain.SwitchScreenFunc
    {
        public SwitchScreenKeyFunc(int func) : base(func) { }
    }
}
