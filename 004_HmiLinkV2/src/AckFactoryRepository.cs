using System.Collections.Generic;
using Hmi.Link.V2.Package;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Requests that wait for their answer, by sequence id.
    /// </summary>
    public class AckFactoryRepository
    {
        /// <summary>
        /// One shared instance holds the requests of all senders.
        /// </summary>
        private static readonly AckFactoryRepository instance = new AckFactoryRepository();
        private readonly Dictionary<int, LinkCmdReqPackage> requests = new Dictionary<int, LinkCmdReqPackage>();

        public static AckFactoryRepository Instance()
        {
            return instance;
        }

        public void Add(int seqId, LinkCmdReqPackage req)
        {
            lock (requests)
            {
                // A sequence id that is reused replaces the request that was waiting under it.
                requests[seqId] = req;
            }
        }

        public bool GetAndRemove(int seqId, out LinkCmdReqPackage req)
        {
            lock (requests)
            {
                // When the id is not waiting, this gives false and req is null. Lookup and removal
                // share one lock, so only one caller gets each request.
                return requests.TryGetValue(seqId, out req) && requests.Remove(seqId);
            }
        }
    }
}
