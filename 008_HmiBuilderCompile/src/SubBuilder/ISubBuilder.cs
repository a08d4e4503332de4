using Hmi.Project.Modules;

namespace Hmi.Builder.Compile.SubBuilder
{
    public interface ISubBuilder
    {
        /// <summary>
        /// The path comes first; GetSubSize reports the size of what was built.
        /// </summary>
        bool Build(PathSearchHandling pathHandling);

        SubFileSizeMessage GetSubSize();

        /// <summary>
        /// The name BuildHelper finds the builder by (BuilderManager's names)
        /// </summary>
        string BuilderName { get; }

        /// <summary>
        /// Build, then report the size and the messages of what was built
        /// </summary>
        SubFileSizeMessage DoIt(PathSearchHandling pathHandling);
    }
}
