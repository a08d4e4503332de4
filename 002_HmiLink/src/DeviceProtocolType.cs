namespace Hmi.Link
{
    /// <summary>
    /// 协议标示：报文头第3字节
    /// </summary>
    public enum DeviceProtocolType : byte
    {
        NETWORK_PARAMS = 2
    }
}
