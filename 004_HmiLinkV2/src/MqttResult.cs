namespace Hmi.Link.V2
{
    /// <summary>
    /// What a wait for a device's answer gave: the answer (null when none came), whether it
    /// reports success, and its code as a LinkResult carrying the answer.
    /// </summary>
    public class MqttResult
    {
        public MqttMsg Data;
        public bool Result;
        public LinkResult LinkResult;
    }
}
