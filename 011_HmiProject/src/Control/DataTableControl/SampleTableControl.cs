/*
 * Forwards list, lookup-by-tag, add and remove of SampleItem rows to a SampleTableDAO built once
 * from the given SampleDT.
 */
using System.Collections.Generic;
using Hmi.Project.DAO.DataTableDAO;
using Hmi.Project.DataTables;

namespace Hmi.Project.Control.DataTableControl
{
    public class SampleTableControl
    {
        private SampleTableDAO SampleTableDAO { get; set; }
        /// <summary>
        /// The DAO is the only state; each method is a direct pass-through to it.
        /// </summary>
        public SampleTableControl(SampleDT sampleDT)
        {
            SampleTableDAO = new SampleTableDAO(sampleDT);
        }

        public List<SampleItem> Get()
        {
            return SampleTableDAO.Get();
        }
        public SampleItem Get(string tag)
        {
            return SampleTableDAO.Get(tag);
        }
        public void Add(SampleItem row)
        {
            SampleTableDAO.Add(row);
        }
        public void Remove(SampleItem row)
        {
            SampleTableDAO.Remove(row);
        }
    }

}
