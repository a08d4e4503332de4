/*
 * Serializable key variant of the print screen function, forwarding the function code to its base
 * constructor.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 打印画面按键
    /// </summary>
    [Serializable]
    public class PrintScreenKeyFunc : Hmi.Units.Component.FunctionDomain.PrintScreenFunc
    {
        public PrintScreenKeyFunc(int func) : base(func) { }
    }
}
