using System;
using log4net;

namespace Hmi.BaseTool.Except
{
    /// <summary>
    /// 异常信息：写入log4net
    /// </summary>
    public class ExceptMessage
    {
        public static readonly ExceptMessage Ins = new ExceptMessage();

        private readonly ILog log = LogManager.GetLogger(typeof(ExceptMessage));

        /// <summary>
        /// Records an exception that was caught and turned into a failed result.
        /// </summary>
        public void ExceptInfo(Exception ex)
        {
            log.Error(ex.Message, ex);
        }
    }
}
