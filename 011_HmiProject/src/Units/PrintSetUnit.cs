using System;
using Hmi.Project.Enums;
using Hmi.Project.Var;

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
        public string ComName { get; set; } = "COM1";
        public string ComType { get; set; } = "RS232";
        public int ComBaudreate { get; set; } = 9600;
        public int ComParity { get; set; }
        public int ComDataBit { get; set; } = 8;
        /// <summary>A StopBits value: 1 is One.</summary>
        public int ComStopBit { get; set; } = 1;
        public CutPaperStyle CutPaperConfig { get; set; }
        public PaperSize PaperSize { get; set; }
        public int[] IpAddress { get; set; } = new int[4];
        public int NetPort { get; set; }
        /// <summary>0 horizontal, 1 vertical.</summary>
        public int PrintDirection { get; set; }
        public DataVarIdRef PrintTrigVar { get; set; } = new DataVarIdRef();
        /// <summary>0 rising edge, 1 falling edge.</summary>
        public int BitTrigCondition { get; set; }
        /// <summary>0 the current screen, 1 the window whose number PrintSourceVar holds, 2 window PrintSourceWinNo.</summary>
        public int PrintSource { get; set; }
        public DataVarIdRef PrintSourceVar { get; set; } = new DataVarIdRef();
        public int PrintSourceWinNo { get; set; } = -1;
        /// <summary>A fraction: 0.75 prints at 75%.</summary>
        public double PrintZoom { get; set; } = 1;
    }
}
