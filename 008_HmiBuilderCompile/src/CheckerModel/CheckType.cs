namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// How a check item of a communication protocol compares the received value
    /// </summary>
    public enum CheckType
    {
        Equal,
        NotEqual
    }
}
