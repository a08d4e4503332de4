namespace Hmi.Link
{
    /// <summary>
    /// 命令编号：报文头第4、5字节
    /// </summary>
    public enum DeviceCmgr : ushort
    {
        DeviceNetConnect = 2
    }
}
