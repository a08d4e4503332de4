namespace Hmi.Link.V2
{
    /// <summary>
    /// Failures are negative, OK is zero and WaitData is the only positive value, so a sign check
    /// separates failure from success or waiting.
    /// </summary>
    public enum LinkStateEM
    {
        /// <summary>
        /// 格式不对
        /// </summary>
        NonrecognitionError = -6,
        /// <summary>
        /// 单个错误
        /// </summary>
        SingleError = -5,
        /// <summary>
        /// 数据格式错误
        /// </summary>
        DataFormateError = -4,
        /// <summary>
        /// 超时
        /// </summary>
        TimeoutError = -3,
        /// <summary>
        /// 发送失败
        /// </summary>
        SendError = -2,
        /// <summary>
        /// 未知错误
        /// </summary>
        Error = -1,
        /// <summary>
        /// 成功
        /// </summary>
        OK = 0,
        /// <summary>
        /// 等待数据
        /// </summary>
        WaitData = 1
    }
}
