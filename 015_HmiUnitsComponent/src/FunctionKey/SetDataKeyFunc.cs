/*
 * Serializable key variant of the set data function, passing the function code through to the
 * base.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 设置数据按键
    /// </summary>
    [Serializable]
    public class SetDataKeyFunc : Hmi.Units.Component.FunctionDomain.SetDataFunc
    {
        public SetDataKeyFunc(int func) : base(func) { }
    }
}
