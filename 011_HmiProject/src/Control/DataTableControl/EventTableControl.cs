/*
 * Gives callers access to one event query table by wrapping a DAO around the supplied EventDT.
 * Every method passes its arguments straight to that DAO, so listing, lookup by tag, adding and
 * removing all act on the same table.
 */
using Hmi.Project.DAO.DataTableDAO;
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.Control.DataTableControl
{
    /// <summary>
    /// 事件查询表控制类
    /// </summary>
    public class EventTableControl
    {
        /// <summary>
        /// Set once in the constructor; every later call goes through this one DAO instance.
        /// </summary>
        private EventTableDAO EventTableDAO { get; set; }


        public EventTableControl(EventDT eventDT)
        {
            EventTableDAO = new EventTableDAO(eventDT);
        }

        public List<EventItem> Get()
        {
            return EventTableDAO.Get();
        }

        public EventItem Get(string tag)
        {
            return EventTableDAO.Get(tag);
        }

        public void Add(EventItem row)
        {
            EventTableDAO.Add(row);
        }

        public void Remove(EventItem row)
        {
            EventTableDAO.Remove(row);
        }
    }

}
