/*
 * Holds one printer's settings as plain serializable data. It has an on/off switch, integer codes
 * for type, model, paper size and direction, and serial-port and USB parameter objects. Both
 * parameter objects are created along with the instance, so they are non-null until a setter
 * assigns null.
 */
using Hmi.Project.Modules;
using System;

namespace Hmi.Project.Units
{
    [Serializable]
    public class PrinterConfig
    {
        /// <summary>
        /// Parameterless, so a new instance starts with PrinterUsed false, every integer code at 0
        /// and both parameter objects freshly built.
        /// </summary>
        public PrinterConfig()
        {
        }

        #region UI 打印机名称
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string Name => "0";
        #endregion

        #region 总开关 打印机是否使用
        /// <summary>
        /// 打印机是否使用
        /// </summary>
        public bool PrinterUsed { get; set; }
        #endregion

        #region 打印机类型
        /// <summary>
        /// 打印机类型
        /// </summary>
        public int Type { get; set; }
        #endregion

        #region 打印机型号
        /// <summary>
        /// 打印机型号
        /// </summary>
        public int Model { get; set; }
        #endregion

        #region 纸张尺寸
        /// <summary>
        /// 纸张尺寸
        /// </summary>
        public int PaperSize { get; set; }
        #endregion

        #region 纸张方向
        /// <summary>
        /// 纸张方向
        /// </summary>
        public int PaperDir { get; set; }
        #endregion

        #region 串口参数
        /// <summary>
        /// 串口参数
        /// </summary>
        private PrjUartParam uartParam = new PrjUartParam();
        /// <summary>
        /// The setter stores whatever it is given, including null, in place of the default object.
        /// </summary>
        public PrjUartParam UartParam
        {
            get => uartParam;
            set => uartParam = value;
        }

        private PrinterUSBParam usbparam = new PrinterUSBParam();

        public PrinterUSBParam USBParam
        {
            get => usbparam;
            set => usbparam = value;
        }
        #endregion
    }

    /// <summary>
    /// USB参数
    /// </summary>
    [Serializable]
    public class PrinterUSBParam
    {
        public short DeviceId { get; set; }

        public short ProductId { get; set; }

        /// <summary>
        /// Expression-bodied with no backing field or setter, so it always returns 0 and can store
        /// nothing; PointOut and Name behave the same way.
        /// </summary>
        public short PointIn => 0;

        public short PointOut => 0;
    }
}
