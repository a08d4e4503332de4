namespace Hmi.Builder.Compile.Interface
{
    /// <summary>
    /// Kind of a BuildEventLog
    /// </summary>
    public enum BuildEventType
    {
        Message
    }
}
