namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// Request for the devices on the panel's Wi-Fi; named by NetConfig.proto, no value of it is read here.
    /// </summary>
    public enum GetDevicesInWIFIReq
    {
        None = 0,
    }
}
