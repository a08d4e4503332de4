namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's function key macro files into the download.
    /// </summary>
    [SubBuilder(7)]
    public class FunctionKeyBuilder : ResourceFileBuilder
    {
        public FunctionKeyBuilder() : base("FunctionKeyBuilder", "*.ini") { }
    }
}
