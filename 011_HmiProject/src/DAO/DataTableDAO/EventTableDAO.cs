/*
 * A pass-through over one EventDT. Listing, lookup by tag, add and remove all go straight to the
 * table given to the constructor, with no checks or copies here.
 */
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.DAO.DataTableDAO
{
    /// <summary>
    /// Data access over the event table.
    /// </summary>
    public class EventTableDAO
    {
        private readonly EventDT eventDT;

        public EventTableDAO(EventDT eventDT)
        {
            this.eventDT = eventDT;
        }

        public List<EventItem> Get()
        {
            return eventDT.Get();
        }

        /// <summary>
        /// EventDT.Get(string) decides what an unknown tag returns.
        /// </summary>
        public EventItem Get(string tag)
        {
            return eventDT.Get(tag);
        }

        public void Add(EventItem row)
        {
            eventDT.Add(row);
        }

        public void Remove(EventItem row)
        {
            eventDT.Remove(row);
        }
    }
}
