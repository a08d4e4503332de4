/*
 * Serializable key variant of the function call function, adding nothing beyond forwarding the
 * code to the base.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 调用函数按键
    /// </summary>
    [Serializable]
    public class FunctionCallKeyFunc : Hmi.Units.Component.FunctionDomain.FunctionCallFunc
    {
        public FunctionCallKeyFunc(int func) : base(func) { }
    }
}
