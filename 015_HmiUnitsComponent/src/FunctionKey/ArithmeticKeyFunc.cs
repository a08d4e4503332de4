/*
 * Serializable key variant of the arithmetic function; the constructor passes its function code
 * straight to the base.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 算术运算按键
    /// </summary>
    [Serializable]
    public class ArithmeticKeyFunc : Hmi.Units.Component.FunctionDomain.ArithmeticFunc
    {
        public ArithmeticKeyFunc(int func) : base(func) { }
    }
}
