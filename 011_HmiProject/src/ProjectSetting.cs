using Hmi.Project.Modules.Enums;
using Hmi.Project.Modules.Units.NewPrjModel;
using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 工程设置：所选屏型、屏幕尺寸与方向、加密与启动画面
    /// </summary>
    [Serializable]
    public class ProjectSetting
    {
        public HMIDesc SelSeries = new HMIDesc();
        public string HmiName = string.Empty;
        public int ScreenWidth = 800;
        public int ScreenHeight = 480;
        /// <summary>
        /// 屏幕方向，DirScreen 枚举值
        /// </summary>
        public int DirScreen;
        public int HmiStartPageNo = 1;
        public bool IsEncrypt;
        public string PrjPwd = string.Empty;
        public List<int> EncryptedPages = new List<int>();
        public List<HMIFeature> Features = new List<HMIFeature>();
        /// <summary>
        /// 序列化方式，第一版工程据此判断画面是否分文件保存
        /// </summary>
        public string Verison = string.Empty;

        /// <summary>
        /// 打开时读到的加密标志
        /// </summary>
        [NonSerialized, Newtonsoft.Json.JsonIgnore]
        public bool LoadedEncrypt;

        /// <summary>
        /// The folder a file dialog of the PC runtime export starts in; the export keeps it across its dialog
        /// </summary>
        [NonSerialized, Newtonsoft.Json.JsonIgnore]
        public string workPath;

        /// <summary>
        /// The open project's devices
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IEnumerable<Modules.PrjDev> devices => Configuration.ProjectSetting.RenewInstance().GetCurrentPrj().Devices;

        /// <summary>
        /// 打开后工程是否被修改过
        /// </summary>
        [NonSerialized, Newtonsoft.Json.JsonIgnore]
        public bool IsPrjEdited;
    }
}
