namespace Hmi.Project.Units
{
    /// <summary>
    /// 扫码枪类型
    /// </summary>
    public enum SCANNER_TYPE
    {
        /// <summary>
        /// COM口的扫描枪
        /// </summary>
        COM_SCANNER = 0,
        /// <summary>
        /// USB键盘的扫描枪
        /// </summary>
        USB_KB_SCANNER,
        /// <summary>
        /// 其它类型的扫码枪
        /// </summary>
        SCANNER_OTHER,
    }
}
