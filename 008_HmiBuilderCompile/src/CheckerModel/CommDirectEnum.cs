namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// Direction of a protocol function of the communication library
    /// </summary>
    public enum CommDirectEnum
    {
        Send,
        Receive
    }
}
