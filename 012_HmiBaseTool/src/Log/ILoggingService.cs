/*
 * Logging calls at four levels; one Error overload also records the exception.
 */
namespace Hmi.BaseTool
{
    /// <summary>
    /// 日志服务
    /// </summary>
    public interface ILoggingService
    {
        void Debug(object message);
        void Info(object message);
        void Warn(object message);
        void Error(object message);
        void Error(object message, System.Exception exception);
    }
}
