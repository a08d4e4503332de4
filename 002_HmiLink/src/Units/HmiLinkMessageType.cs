namespace Hmi.Link.Units
{
    /// <summary>
    /// 远程下载消息类型
    /// </summary>
    public enum HmiLinkMessageType
    {
        /// <summary>
        /// Values count from 0 in declaration order, so inserting one renumbers every value after
        /// it.
        /// </summary>
        PasswordVerificationRequest,
        PasswordVerificationResponse,
        GetVersionReq,
        GetVersionResponse,
        GetHmiModelResponse
    }
}
