namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's font files into the download.
    /// </summary>
    [SubBuilder(3)]
    public class FontBuilder : ResourceFileBuilder
    {
        public FontBuilder() : base("FontBuilder", "*.ttf", "*.fnt") { }
    }
}
