/*
 * Sends a request through the registered transport, then waits on a per-message lock until a reply
 * pulses it or 2 seconds pass. RegisterMessageFactory and RegisterTransport must run before any
 * request, because RequestAsync dereferences both. The request message's Lockobj is the meeting
 * point: the task sends while holding it, and Monitor.Wait releases it so a pulsing thread can get
 * in. GetResult<T2> then reads the answer. Request is the blocking form of RequestAsync.
 */
using Hmi.Link.Interface;
using Hmi.Link.Transports;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;


namespace Hmi.Link
{
    /// <summary>
    /// 客户端简要抽象类
    /// 左边Hmi是各类信息处理部分，右边是接入各类通讯、各类数据库
    /// </summary>
    public abstract class HmiLinkClient : IHmiLinkClient
    {
        private AbstractLinkTransport hmiLinkTransport;
        private IMessageFactory messageFactory;

        /// <summary>
        /// Reports true whatever the transport's state and discards any assigned value.
        /// </summary>
        public bool IsConnected { get { return true; } set { } }
        public AbstractLinkTransport Transport { get { return hmiLinkTransport; } set { hmiLinkTransport = value; } }
        public IMessageFactory MessageFactory { get { return messageFactory; } set { messageFactory = value; } } // 消息的顶层工厂
        
        public bool UnicastingMessaging { get { return true; } }

        public abstract ClientTypeEnum ClientType { get; }

        public event EventHandler<Units.Exceptions.TaskExceptionEventArgs> TaskExceptionEventHandler;
        
        public void RegisterMessageFactory(IMessageFactory _messageFactory)
        {
            MessageFactory = _messageFactory;
        }

        public void RegisterTransport(AbstractLinkTransport _hmiLinkTransport)
        {

            Transport = _hmiLinkTransport;
        }

        /// <summary>
        /// 用户通过此方法发起远程访问请求
        /// </summary>
        public virtual T2 Request<T1, T2>(byte functionCode, T1 message) where T1 : Google.Protobuf.IMessage, new() where T2 : Google.Protobuf.IMessage, new()
        {
            // Result blocks the calling thread; a timeout reaches the caller as an
            // AggregateException wrapping the TimeoutException.
            return RequestAsync<T1, T2>(functionCode, message).Result;
        }


        /// <summary>
        /// 用户通过此方法发起远程访问请求
        /// </summary>
        public virtual System.Threading.Tasks.Task<T2> RequestAsync<T1, T2>(byte functionCode, T1 message) where T1 : Google.Protobuf.IMessage, new() where T2 : Google.Protobuf.IMessage, new()
        {
            // The message is built on the calling thread, so a factory exception is thrown
            // directly instead of faulting the task.
            ILinkMessage requestMessage = this.MessageFactory.ConstructRequestMessage<T1, T2>(functionCode, message);

            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Sending while holding the lock means a reply cannot be pulsed before Wait
                // starts, because Pulse needs the same lock.
                lock (requestMessage.Lockobj)
                {
                    Transport.Send(requestMessage.GetData());
                    try
                    {
                        //timeout ms
                        if(!System.Threading.Monitor.Wait(requestMessage.Lockobj, 2000))
                        {
                            // Wait returns false when 2000 ms pass with no pulse, and this
                            // exception faults the returned task.
                            throw new TimeoutException("HmiLinkClient set time is up. Request timeout");
                        }
                    }
                    catch (Exception ex)
                    {
                       //此只会抛出client端的报文解析对不上或者逻辑错误。
                       //如果server端有错误，将会返回 null
                       //绝大多数错误，发生在server端
                        throw ex;
                    }
                }

                // Runs after the lock is released and reads the reply stored on the same message
                // object.
                return requestMessage.GetResult<T2>();
            });
        }

        /// <summary>
        /// 关闭链路
        /// </summary>
        public virtual void Close()
        {
            // Delegates entirely to the registered transport, so calling it before
            // RegisterTransport throws NullReferenceException.
            Transport.Close();
        }
    }
}
