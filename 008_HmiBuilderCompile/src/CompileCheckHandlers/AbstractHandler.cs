/*
 * Base class for the compile-check chain. Each handler holds a link to the next handler and a
 * reference to one ConcurrentBag of CompileResultMessage, which the constructor receives and which
 * the other handlers built with it share. Subclasses implement Handle: it takes the previous
 * handler's result and returns their own. They report problems through AddSingleMessage, so their
 * messages land in that one bag. SetNext or the NextHandler setter wires the chain, and GetNext
 * reads the link back.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using System.Collections.Concurrent;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    /// <summary>
    /// 责任链的抽象处理类
    /// </summary>
    public abstract class AbstractHandler : Ihandler
    {
        /// <summary>
        /// 责任链->下一个
        /// </summary>
        private Ihandler _nextHandler;

        /// <summary>
        /// 检查信息的存储对象
        /// </summary>
        private ConcurrentBag<CompileResultMessage> _checkMessages;

        /// <summary>
        /// 编译检查处理方法,需各处理类自己实现
        /// </summary>
        /// <param name="lastresult">上一个处理类的返回值</param>
        /// <returns>编译检查处理结果</returns>
        public abstract bool Handle(bool lastresult);

        /// <summary>
        /// 责任链->下一个
        /// </summary>
        public Ihandler NextHandler { get => _nextHandler; set => _nextHandler = value; }

        /// <summary>
        /// 获取责任链的下一个
        /// </summary>
        /// <returns></returns>
        public Ihandler GetNext()
        {
            // Null unless SetNext or the NextHandler setter has assigned a handler, so a null here
            // marks the end of the chain.
            return _nextHandler;
        }

        /// <summary>
        /// 检查信息的存储对象
        /// </summary>
        public ConcurrentBag<CompileResultMessage> CheckMessages { get => _checkMessages; set => _checkMessages = value; }

        /// <summary>
        /// 构造函数,需传递一个检查信息的存储对象
        /// </summary>
        /// <param name="messagelist"></param>
        public AbstractHandler(ConcurrentBag<CompileResultMessage> messagelist)
        {
            // The bag is kept by reference, so a message any handler adds is visible to every
            // handler built with the same bag and to the code that created it.
            _checkMessages = messagelist;
        }

        /// <summary>
        /// 设置下一个对象
        /// </summary>
        /// <param name="handler"></param>
        public void SetNext(Ihandler handler)
        {
            _nextHandler = handler;
        }

        /// <summary>
        /// 处理类向检查信息存储对象中添加一条
        /// </summary>
        /// <param name="resultMessageType"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        protected CompileResultMessage AddSingleMessage(ResultMessageType resultMessageType, string context)
        {
            CompileResultMessage compileresultmessage = CompileResult.CreateCompileResult();
            compileresultmessage.ResultMessageType = resultMessageType;
            compileresultmessage.Context = context;
            // ConcurrentBag accepts adds from several threads. The message is returned after it is
            // already in the bag, so a caller can still set more fields on it.
            _checkMessages.Add(compileresultmessage);
            return compileresultmessage;
        }

        /// <summary>
        /// 将控件名翻译为当前错误文本对应的组态设置类别
        /// </summary>
        /// <param name="ctrlName"></param>
        /// <param name="golobalSetType"></param>
        protected bool ParseCtrlNameToGolobalSetType(string ctrlName, out GolobalSetType golobalSetType)
        {
            switch (ctrlName)
            {
                case "TimeCtrl":
                case "DateCtrl":
                case "DayInWeekCtrl":
                case "DayTimeCtrl":
                    golobalSetType = GolobalSetType.TimeDateSet;
                    break;
                default:
                    golobalSetType = GolobalSetType.WinSet;
                    break;
            }
            // Returns true only for the four time and date control names. For example, "DateCtrl"
            // gives TimeDateSet and true, while any other name, null included, falls to default
            // and gives WinSet and false.
            return golobalSetType != GolobalSetType.WinSet;
        }
    }
}
