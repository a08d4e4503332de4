using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using System.Collections.Concurrent;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    /// <summary>
    /// 责任链模式,接口
    /// </summary>
    public partial interface Ihandler
    {
        /// <summary>
        /// 编译检查处理方法
        /// </summary>
        /// <param name="lastresult">上一个处理类的返回值</param>
        /// <returns>编译检查处理结果</returns>
        bool Handle(bool lastresult);

        /// <summary>
        /// 责任链->下一个
        /// </summary>
        Ihandler NextHandler
        {
            // NextHandler and GetNext read the same link. It is null on the last handler in the
            // chain.
            get;
            set;
        }

        /// <summary>
        /// 获取责任链->下一个
        /// </summary>
        /// <returns></returns>
        Ihandler GetNext();

        /// <summary>
        /// 检查信息的存储对象
        /// </summary>
        ConcurrentBag<CompileResultMessage> CheckMessages
        {
            // Every handler in one chain should share the same bag, so the error checks can see
            // messages from earlier steps.
            get;
            set;
        }
    }
}
