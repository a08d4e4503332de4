/*
 * Sends compiler log text and compile result messages to whatever handlers are attached to two
 * static delegates. RaiseEvent wraps a string in BuildEventLog. The RaiseCompileResultEvent
 * overloads wrap a CompileResultMessage, or build one from a string and a type that defaults to
 * Info, in CompileResultLog. Events are raised with a null sender, and nothing happens when no
 * handler is attached.
 */
namespace Hmi.Builder.Compile.Event
{
    using Hmi.Builder.Compile.Interface;
    using Hmi.Core.Comm;
    using System;

    /// <summary>
    /// 输出日志类用于对输出的日志事件做处理
    /// </summary>
    internal static class OutputLog
    {
        /// <summary>
        /// 输入编译日志事件对象
        /// </summary>
        private static EventHandler<BuildEventLog> OutputLogEvent;
        /// <summary>
        /// Assigning through this setter replaces every attached handler rather than adding one;
        /// the same holds for CompileResultEvent.
        /// </summary>
        public static EventHandler<BuildEventLog> Event
        {
            get => OutputLogEvent;
            set => OutputLogEvent = value;
        }

        /// <summary>
        /// 输入编译日志事件对象
        /// </summary>
        private static EventHandler<CompileResultLog> CompileResultEventHandler;
        public static EventHandler<CompileResultLog> CompileResultEvent
        {
            get => CompileResultEventHandler;
            set => CompileResultEventHandler = value;
        }

        /// <summary>
        /// 触发日志事件
        /// </summary>
        /// <param name="log"></param>
        public static void RaiseEvent(string log)
        {
            // 向事件传输日志文件
            OutputLogEvent?.Invoke(null, new BuildEventLog(log));
        }

        /// <summary>
        /// 触发编译结果日志事件
        /// </summary>
        /// <param name="log">编译结果通知消息</param>
        public static void RaiseCompileResultEvent(CompileResultMessage log)
        {
            // 向事件传输日志文件
            CompileResultEventHandler?.Invoke(null, new CompileResultLog(log));
        }

        /// <summary>
        /// 触发编译结果日志事件
        /// </summary>
        /// <param name="log">编译结果通知消息</param>
        public static void RaiseCompileResultEvent(string log, ResultMessageType messageType = ResultMessageType.Info)
        {
            var resultLog = new CompileResultMessage();
            // 文件类型
            resultLog.ResultMessageType = messageType;
            // 消息内容
            resultLog.Message = log;
            // 向事件传输日志文件
            CompileResultEventHandler?.Invoke(null, new CompileResultLog(resultLog));
        }
    }
}
