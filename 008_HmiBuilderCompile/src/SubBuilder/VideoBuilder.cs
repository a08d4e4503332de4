namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// Takes the project's video files into the download.
    /// </summary>
    [SubBuilder(4)]
    public class VideoBuilder : ResourceFileBuilder
    {
        public VideoBuilder() : base("VideoBuilder", "*.mp4", "*.avi") { }
    }
}
