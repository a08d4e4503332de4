namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// The network the panel is using; named by NetConfig.proto, no value of it is read here.
    /// </summary>
    public enum IUSingNetWorkEnum
    {
        None = 0,
    }
}
