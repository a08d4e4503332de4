namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// A check item of a protocol function: the received field Name is compared (Type) with Value
    /// </summary>
    public class CheckInfo : ElementInfo
    {
        public CheckType Type { get; set; }

        public string Value { get; set; }
    }
}
