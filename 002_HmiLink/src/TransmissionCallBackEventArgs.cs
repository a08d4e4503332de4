using System;

namespace Hmi.Link
{
    /// <summary>
    /// 传输层一条完整信息反序列化事件
    /// </summary>
    public class TransmissionCallBackEventArgs : EventArgs
    {
        /// <summary>
        /// 消息
        /// </summary>
        public byte[] data;
    }
}
