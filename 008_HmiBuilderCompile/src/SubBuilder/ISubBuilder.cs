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
    }
}
