namespace Hmi.Link.V2
{
    /// <summary>
    /// Result code of a command package: the first payload byte of its answer.
    /// </summary>
    public enum LinkResultCodeEM
    {
        Code_OK = 0,
        Code_NG = 1,
    }
}
