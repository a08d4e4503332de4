/*
 * Serializable key variant of the send data function; the function code goes straight to the base.
 */
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 发送数据按键
    /// </summary>
    [Serializable]
    public class SendDataKeyFunc : Hmi.Units.Component.FunctionDomain.SendDataFunc
    {
        public SendDataKeyFunc(int func) : base(func) { }
    }
}
