namespace Hmi.Link.V2
{
    /// <summary>
    /// Called by IBrdClient.Scan for each device that answers the broadcast.
    /// </summary>
    public delegate void ScanHandler(BrdMsg msg);
}
