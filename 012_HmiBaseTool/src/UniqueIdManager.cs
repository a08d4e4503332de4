using System;
using System.Collections.Generic;
using System.Linq;
namespace Hmi.BaseTool
{
    public class UniqueIdManager
    {
        public int order;
        private object obj;
        public Stack<int> reserveIds;
        public UniqueIdManager()
            : this(0)
        {
        }

        public UniqueIdManager(int startId)
        {
            this.order = startId;
            this.reserveIds = new Stack<int>();
            this.obj = new object();
        }

        public int GetId()
        {
            lock (this.obj)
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
            bool flag = false;
            lock (this.obj)
            {
                flag = reserveIds.Contains(id);
                if (!flag)
                {
                    this.reserveIds.Push(id);
                }
            }
        }
    }
}
