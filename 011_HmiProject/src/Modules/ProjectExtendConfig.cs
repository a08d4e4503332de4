using Hmi.BaseTool;
using Hmi.BaseTool.HttpClient;
using Hmi.BaseTool.UserTool;
using Hmi.JsonClass;
using Hmi.Project.Common;
using Hmi.Project.Var.Bit;
using Hmi.OBVITEC.Helper;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// Neither flag is set anywhere here, so both start false.
    /// </summary>
    public class ProjectExtendConfig
    {
        public bool DisConnClear { get; set; }

        public bool IsChangeModel { get; set; }
    }
}
