using System;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 打印机设置
    /// </summary>
    [Serializable]
    public class PrintSetUnit
    {
        public bool PrintEnable { get; set; }
        public int PrinterType { get; set; }
        public string PrinterBrand { get; set; } = string.Empty;
        public string PrinterModule { get; set; } = string.Empty;
    }
}
