using log4net;

namespace Hmi.BaseTool.Log
{
    /// <summary>
    /// 日志：工程师信息写入log4net
    /// </summary>
    public class HmiLog
    {
        public static readonly HmiLog Ins = new HmiLog();

        private readonly ILog log = LogManager.GetLogger(typeof(HmiLog));

        /// <summary>
        /// Writes a message meant for engineers.
        /// </summary>
        public void EngineerInfo(string message)
        {
            log.Info(message);
        }
    }
}
