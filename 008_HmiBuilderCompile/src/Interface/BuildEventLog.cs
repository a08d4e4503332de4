namespace Hmi.Builder.Compile.Interface
{
    /// <summary>
    /// 编译事件参数
    /// </summary>
    public class BuildEventLog : System.EventArgs
    {
        /// <summary>
        /// 日志信息
        /// </summary>
        private string log;
        /// <summary>
        /// Holds one line of build-log text for subscribers.
        /// </summary>
        public string Log { get => log; set => this.log = value; }
        public BuildEventLog(string log)
        {
            this.Log = log;
        }
    }
}
