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

        /// <summary>
        /// A progress or error report of one builder; Message and ErrorMessage are the log text.
        /// </summary>
        public BuildEventLog(BuiderType builderType)
        {
            this.BuilderType = builderType;
        }

        public BuiderType BuilderType { get; set; }
        public BuildEventType MessageType { get; set; }
        public string Message { get => log; set => log = value; }
        public string ErrorMessage { get => log; set => log = value; }
        public Hmi.Core.Comm.ResultMessageType ErrorType { get; set; }
        public int Progress { get; set; }
        public Hmi.Project.Modules.ProjectFileType FileType { get; set; }
        public string FileName { get; set; }
        public string UnitId { get; set; }
    }
}
