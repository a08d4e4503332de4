using System.Collections.Generic;
using Hmi.BaseTool;

namespace Hmi.Project.Modules.FormDisplayUnit
{
    /// <summary>
    /// 外围模块打印机类
    /// </summary>
    public class OuterPrinter
    {
        /// <summary>
        /// 硬件提供商
        /// </summary>
        private string factory;
        /// <summary>
        /// 模块名称
        /// </summary>
        private string moduleName;
        /// <summary>
        /// 打印机类型
        /// </summary>
        private int printertype;
        /// <summary>
        /// 打印机支持的纸张
        /// </summary>
        private List<string> supportedpapername = new List<string>();
        /// <summary>
        /// 是否支持切纸
        /// </summary>
        private bool isSupportCutPaper;
        /// <summary>
        /// 打印机支持的切纸方式
        /// </summary>
        private List<string> supportedCutpapersytle = new List<string>();

        /// <summary>
        /// This field and cutPaperSetId are IDs that link to separate paper-size and cut-paper
        /// settings records.
        /// </summary>
        private int paperSetId;//关联纸张规格的ID 

        private int cutPaperSetId;//切纸设置关联ID
        /// <summary>
        /// id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public short DeviceId { get; set; }
        /// <summary>
        /// hid
        /// </summary>
        public short ProductId { get; set; }
        /// <summary>
        /// 支持打印大小
        /// </summary>
        public bool SupportSize { get; set; }
        /// <summary>
        /// 支持打印方向
        /// </summary>
        public bool SupportDir { get; set; }
        /// <summary>
        /// 提供商
        /// </summary>
        public string Factory
        {
            get { return factory; }
            set { factory = value; }
        }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName
        {
            get { return moduleName; }
            set { moduleName = value; }
        }

        /// <summary>
        /// 界面上显示的打印机名字
        /// </summary>
        public string DisplayModuleName
        {
            // The name is translated on every read, so it follows the current language.
            get { return LanguageHelper.Ins.GetValueFromText(ModuleName); }
            // The setter discards its value. The displayed name always comes from ModuleName.
            set { }
        }
        /// <summary>
        /// 打印机类型
        /// </summary>
        public int Printertype
        {
            get { return printertype; }
            set { printertype = value; }
        }
        /// <summary>
        /// 打印机支持的纸张
        /// </summary>
        public List<string> Supportedpapername
        {
            get { return supportedpapername; }
            // Both lists start empty, so callers can iterate them without a null check unless a
            // setter assigned null.
            set { supportedpapername = value; }
        }
        /// <summary>
        /// 是否支持切纸
        /// </summary>
        public bool IsSupportCutPaper
        {
            get { return isSupportCutPaper; }
            set { isSupportCutPaper = value; }
        }
        /// <summary>
        /// 打印机支持的切纸方式
        /// </summary>
        public List<string> SupportedCutpapersytle
        {
            get { return supportedCutpapersytle; }
            set { supportedCutpapersytle = value; }
        }
        /// <summary>
        /// 打印机纸张规格
        /// </summary>
        public int Papersetid
        {
            get { return paperSetId; }
            set { paperSetId = value; }
        }
        /// <summary>
        /// 切纸设置Id
        /// </summary>
        public int CutPaperSetId
        {
            get { return cutPaperSetId; }
            set { cutPaperSetId = value; }
        }
    }
}
