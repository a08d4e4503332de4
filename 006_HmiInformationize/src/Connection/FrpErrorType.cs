namespace Hmi.Informationize.Connection
{
    /// <summary>
    /// NoError is 0, so a default FrpErrorType value reads as no error.
    /// </summary>
    public enum FrpErrorType
    {
        /// <summary>
        /// 没有错误
        /// </summary>
        NoError,

        /// <summary>
        /// 监听不存在
        /// </summary>
        ListenerNotExist,

        /// <summary>
        /// 映射名称存在（同一台客户端不允许使用重复的映射名称）
        /// </summary>
        PasswordError,

    }

}
