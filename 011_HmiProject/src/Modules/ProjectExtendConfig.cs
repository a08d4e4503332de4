/*
 * Holds two independent project-level flags, both false until set.
 */
using Hmi.BaseTool;

namespace Hmi.Project.Modules
{
    public class ProjectExtendConfig
    {
        public bool DisConnClear { get; set; }

        public bool IsChangeModel { get; set; }
    }
}
