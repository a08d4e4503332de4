namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// One element of the communication library (a protocol function or one of its items)
    /// </summary>
    public class ElementInfo
    {
        public string Name { get; set; }
    }
}
