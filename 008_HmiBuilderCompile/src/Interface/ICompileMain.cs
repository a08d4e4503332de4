using System.Collections.Concurrent;

using Hmi.Builder.Compile.Enums;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.Project.Modules;

namespace Hmi.Builder.Compile.Interface
{
    /// <summary>
    /// 工程编译的Interface
    /// </summary>
    public interface ICompileMain
    {
        /// <summary>
        /// 构建事件
        /// </summary>
        event System.EventHandler<BuildEventLog> OutPutEvent;

        /// <summary>
        /// 编译结果事件
        /// </summary>
        event System.EventHandler<CompileResultLog> CompileResultEvent;

        /// <summary>
        /// 编译结果消息队列
        /// </summary>
        ConcurrentBag<CompileResultMessage> CompileMessages { get; set; }


        /// <summary>
        /// 编译整个工程
        /// </summary>
        /// <param name="prj"></param>
        /// <returns>CompileResultCode 编译结果</returns>
        CompileResultCode Compile(HMIProject prj);

        /// <summary>
        /// 编译路径下的文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns>CompileResultCode 编译结果</returns>
        CompileResultCode CompileSub(PathSearchHandling path);
    }
}
