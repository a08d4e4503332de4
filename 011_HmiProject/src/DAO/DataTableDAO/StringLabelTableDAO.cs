/*
 * Hands out the whole StringLabelDT and can empty its StrLabelTBs; there are no per-label
 * operations.
 */
using Hmi.Project.DataTables;

namespace Hmi.Project.DAO.DataTableDAO
{
    /// <summary>
    /// Data access over the text label tables.
    /// </summary>
    public class StringLabelTableDAO
    {
        private readonly StringLabelDT stringLabelDT;

        public StringLabelTableDAO(StringLabelDT stringLabelDT)
        {
            this.stringLabelDT = stringLabelDT;
        }

        public StringLabelDT GetStringLabelTableCollection()
        {
            // Returns the shared table itself, so the caller's changes land in the project's data.
            return stringLabelDT;
        }

        public void Clear()
        {
            stringLabelDT.StrLabelTBs.Clear();
        }
    }
}
