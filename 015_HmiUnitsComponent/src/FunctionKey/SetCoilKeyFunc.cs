/*
 * Serializable key variant of the set coil function; the constructor only forwards the function
 * code.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 置位线圈按键
    /// </summary>
    [Serializable]
    public class SetCoilKeyFunc : Hmi.Units.Component.FunctionDomain.SetCoilFunc
    {
        public SetCoilKeyFunc(int func) : base(func) { }
    }
}
