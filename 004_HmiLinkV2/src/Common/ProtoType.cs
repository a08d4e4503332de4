namespace Hmi.Link.V2.Common
{
    /// <summary>
    /// Versions of the link protocol; LinkProto is L2.
    /// </summary>
    public enum ProtoType : ushort
    {
        L2 = 2,
    }
}
