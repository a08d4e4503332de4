/*
 * Event data for a compile result. Result and CompileMessage are two names for one stored
 * CompileResultMessage, so setting either one changes both.
 */
namespace Hmi.Builder.Compile.Interface
{
    using Hmi.Core.Comm;

    /// <summary>
    /// 编译事件参数
    /// </summary>
    public class CompileResultLog : System.EventArgs
    {
        /// <summary>
        /// 日志信息
        /// </summary>
        private CompileResultMessage result;
        public CompileResultMessage Result { get => result; set => result = value; }
        public CompileResultMessage CompileMessage { get => result; set => result = value; }
        public CompileResultLog(CompileResultMessage result)
        {
            this.Result = result;
        }
    }
}
