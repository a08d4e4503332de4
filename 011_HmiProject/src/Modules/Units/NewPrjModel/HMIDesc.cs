/*
 * Describes one panel model in public fields. Fields that are never set keep their defaults: an
 * 800 by 480 size, empty strings instead of nulls, and false for the three support flags.
 */
using System;

namespace Hmi.Project.Modules.Units.NewPrjModel
{
    /// <summary>
    /// 一个屏型的描述，取自 hmi.db 的 HMI_Screen
    /// </summary>
    [Serializable]
    public class HMIDesc
    {
        public int ID;
        public string ScreenModel { get; set; } = string.Empty;
        public string ScreenSize = string.Empty;
        public int Width = 800;
        public int Height = 480;
        public int Brightness;
        public string Color = string.Empty;
        public int Touch;
        public ShellMaterial Material;
        public int Memory;
        public int Storage;
        public string HoleSize = string.Empty;
        /// <summary>
        /// Created empty, so a model without port data still has empty port tables instead of null.
        /// </summary>
        public HmiPortDescribe HmiPortDesc = new HmiPortDescribe();
        public bool IsSupportCodeSys;
        public bool IsSupportOpcuaServer;
        public bool IsPC;
        /// <summary>
        /// 该屏型的工程模板文件（空为无模板）
        /// </summary>
        public string TemplateName = string.Empty;
    }
}
