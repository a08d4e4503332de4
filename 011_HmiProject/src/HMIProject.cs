using Hmi.Project.Modules;
using System;

namespace Hmi.Project
{
    /// <summary>
    /// 当前版本的工程
    /// </summary>
    [Serializable]
    public class HMIProject : HMIProject_V3
    {
        public ProjectLanguager LanguagerInfo = new ProjectLanguager();

        /// <summary>
        /// The project's devices (the PC runtime export reads them)
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.IEnumerable<PrjDev> Devices => projectDevice.Devs.Values;

        /// <summary>
        /// 新建一个空工程，各部分均已创建
        /// </summary>
        public static HMIProject New(string name)
        {
            var prj = new HMIProject();
            prj.Info.PrjName = name;
            prj.Info.FmtVer = Version;
            return prj;
        }
    }
}
