namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// An equal/not-equal check of a receive protocol, collected by CommLibChacker
    /// </summary>
    public class CheckResult
    {
        public string Name { get; set; }

        public string ProtocolName { get; set; }

        public CheckType CheckType { get; set; }

        public string Value { get; set; }
    }
}
