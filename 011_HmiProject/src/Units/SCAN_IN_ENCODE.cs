namespace Hmi.Project.Units
{
    /// <summary>
    /// 扫码枪传入编码
    /// </summary>
    public enum SCAN_IN_ENCODE
    {
        /// <summary>
        /// 国标字符编码
        /// </summary>
        GKB = 0,
        /// <summary>
        /// 16位Unicode字符
        /// </summary>
        UTF16,
        /// <summary>
        /// 其它类型的编码
        /// </summary>
        SCAN_ECODE_OTHER,
    }
}
