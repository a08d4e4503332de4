/*
 * Reads and replaces the text status items of one StringStatusDT, or hands out the table object
 * itself.
 */
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.DAO.DataTableDAO
{
    /// <summary>
    /// Data access over the text status table.
    /// </summary>
    public class StringStatusTableDAO
    {
        private readonly StringStatusDT stringStatusDT;

        public StringStatusTableDAO(StringStatusDT stringStatusDT)
        {
            this.stringStatusDT = stringStatusDT;
        }

        public StringStatusDT GetStringStatusDT()
        {
            // Returns the table object itself, not a copy.
            return stringStatusDT;
        }

        public List<StringStatusItem> Get()
        {
            return stringStatusDT.Get();
        }

        public void Set(List<StringStatusItem> stringStatusList)
        {
            // StringStatusDT.Set decides how the items are replaced; the list is handed over as
            // is.
            stringStatusDT.Set(stringStatusList);
        }
    }
}
