namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's sound files into the download.
    /// </summary>
    [SubBuilder(1)]
    public class SoundBuilder : ResourceFileBuilder
    {
        public SoundBuilder() : base("SoundBuilder", "*.wav", "*.mp3") { }
    }
}
