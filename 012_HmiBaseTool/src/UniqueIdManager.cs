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
                if (reserveIds.Count > 0)
                {
                    return reserveIds.Pop();
                }
                return this.order++ + 1;
            }
        }

        public void RecycleId(int id)
        {
            bool alreadyReserved = false;
            lock (this.syncRoot)
            {
                alreadyReserved = reserveIds.Contains(id);
                if (!alreadyReserved)
                {
                    this.reserveIds.Push(id);
                }
            }
        }
    }
}
