/*
 * Hands out integer IDs under a lock, reusing recycled IDs before issuing new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Hmi.BaseTool
{
    public class UniqueIdManager
    {
        public int order;
        private object syncRoot;
        public Stack<int> reserveIds;
        public UniqueIdManager()
            : this(0)
        {
        }

        public UniqueIdManager(int startId)
        {
            this.order = startId;
            this.reserveIds = new Stack<int>();
            this.syncRoot = new object();
        }

        public int GetId()
        {
            lock (this.syncRoot)
            {
                // Recycled IDs come back last-in first-out. Otherwise order is incremented and
                // returned, so with startId 0 the IDs run 1, 2, 3 and order holds the last one
                // issued.
                if (reserveIds.Count > 0)
                {
                    return reserveIds.Pop();
                }
                return this.order++ + 1;
            }
        }

        public void RecycleId(int id)
        {
            lock (this.syncRoot)
            {
                // An ID already waiting is not pushed twice, so it is handed out only once.
                if (!reserveIds.Contains(id))
                {
                    this.reserveIds.Push(id);
                }
            }
        }
    }
}
