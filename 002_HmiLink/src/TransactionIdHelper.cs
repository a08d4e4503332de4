using Hmi.Link.Interface;
using System.Collections.Concurrent;

namespace Hmi.Link
{
    /// <summary>
    /// 事务标识符分配：每个等待应答的请求得到自己的标识符，应答按标识符交还给请求
    /// </summary>
    public class TransactionIdHelper
    {
        private readonly object idLock = new object();
        private ushort lastId;
        private readonly ConcurrentDictionary<ushort, ILinkMessage> pending = new ConcurrentDictionary<ushort, ILinkMessage>();

        /// <summary>
        /// Gives the request the next id (0 is skipped) and keeps it until its reply is taken.
        /// </summary>
        public ushort Register(ILinkMessage message)
        {
            ushort id;
            lock (idLock)
            {
                lastId = (ushort)(lastId == ushort.MaxValue ? 1 : lastId + 1);
                id = lastId;
            }
            pending[id] = message;
            return id;
        }

        /// <summary>
        /// Removes and returns the request waiting under id, or null.
        /// </summary>
        public ILinkMessage Take(ushort id)
        {
            ILinkMessage message;
            return pending.TryRemove(id, out message) ? message : null;
        }
    }
}
