/*
 * A pass-through over one SampleDT. Listing, lookup by tag, add and remove all go straight to the
 * table given to the constructor, with no checks or copies here.
 */
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.DAO.DataTableDAO
{
    /// <summary>
    /// Data access over the sample table.
    /// </summary>
    public class SampleTableDAO
    {
        private readonly SampleDT sampleDT;

        public SampleTableDAO(SampleDT sampleDT)
        {
            this.sampleDT = sampleDT;
        }

        public List<SampleItem> Get()
        {
            return sampleDT.Get();
        }

        /// <summary>
        /// SampleDT.Get(string) decides what an unknown tag returns.
        /// </summary>
        public SampleItem Get(string tag)
        {
            return sampleDT.Get(tag);
        }

        public void Add(SampleItem row)
        {
            sampleDT.Add(row);
        }

        public void Remove(SampleItem row)
        {
            sampleDT.Remove(row);
        }
    }
}
