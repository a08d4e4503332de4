namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's PFW program files into the download.
    /// </summary>
    [SubBuilder(2)]
    public class PFWBuilder : ResourceFileBuilder
    {
        public PFWBuilder() : base("PFWBuilder", "*.pfw") { }
    }
}
