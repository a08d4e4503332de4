namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's macro files into the download.
    /// </summary>
    [SubBuilder(6)]
    public class MacroBuilder : ResourceFileBuilder
    {
        public MacroBuilder() : base("MacroBuilder", "*.mac") { }
    }
}
