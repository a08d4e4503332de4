/*
 * Manages the collection of string-label tables held by a StringLabelDT, fetching it from the DAO
 * on each call and editing its StrLabelTBs list. RemoveTable works by list position while
 * GetStringLabelTableControl matches TableId, and the returned StringLabelTableControl edits one
 * table's rows. ContainsStringResIsEffective and CompileRes check a StringRes against the
 * collection; CompileRes replaces its TableNo and RowNo with the collection's IndexOf results or
 * resets it to defaults.
 */
using System.Collections.Generic;
using Hmi.Project.DAO.DataTableDAO;
using Hmi.Project.DataTables;
using Hmi.Project.Res;

namespace Hmi.Project.Control.DataTableControl
{
    public class StringLabelTableCollectionControl
    {
        private StringLabelTableDAO StringLabelTableDAO { get; set; }

        public StringLabelTableCollectionControl(StringLabelDT stringLabelDT)
        {
            StringLabelTableDAO = new StringLabelTableDAO(stringLabelDT);
        }

        public int GetTableCount()
        {
            return StringLabelTableDAO.GetStringLabelTableCollection().StrLabelTBs.Count;
        }

        public void AddTable(StringLabelTable stringLabelTable)
        {
            StringLabelTableDAO.GetStringLabelTableCollection().StrLabelTBs.Add(stringLabelTable);
        }

        /// <summary>
        /// idx is a list position; negative or too large values leave the list unchanged.
        /// </summary>
        public void RemoveTable(int idx)
        {
            if (idx >= StringLabelTableDAO.GetStringLabelTableCollection().StrLabelTBs.Count || idx < 0)
            { return; }
            StringLabelTableDAO.GetStringLabelTableCollection().StrLabelTBs.RemoveAt(idx);
        }

        public List<StringLabelTable> Get()
        {
            return StringLabelTableDAO.GetStringLabelTableCollection().StrLabelTBs;
        }

        public StringLabelDT GetDT()
        {
            return StringLabelTableDAO.GetStringLabelTableCollection();
        }

        public void Clear()
        {
            StringLabelTableDAO.Clear();
        }

        /// <summary>
        /// index is compared with TableId, not list position; null when no table has that id.
        /// </summary>
        public StringLabelTableControl GetStringLabelTableControl(int index)
        {
            StringLabelTable selectedTable = StringLabelTableDAO.GetStringLabelTableCollection().StrLabelTBs.Find(t => t.TableId == index);
            if (selectedTable == null)
            {
                return null;
            }
            return new StringLabelTableControl(selectedTable);
        }


        public bool ContainsStringResIsEffective(StringRes stringRes)
        {
            // Negative numbers never refer to an entry; otherwise validity depends on the
            // collection's Get finding one.
            if (stringRes.TableNo < 0 || stringRes.RowNo < 0)
            {
                return false;
            }

            var res = StringLabelTableDAO.GetStringLabelTableCollection().Get(stringRes.TableNo, stringRes.RowNo);
            return res != null;
        }

        public void CompileRes(StringRes res)
        {
            // An unused res is reset only when TableNo or RowNo is above 0; otherwise it is left
            // as is.
            if (!res.IsStringUsed)
            {
                if (res.TableNo > 0 || res.RowNo > 0)
                {
                    res.ResetDefultValue();
                }
                return;
            }

            // The table must be found before the row lookup; a missing table resets the res.
            int t_no = StringLabelTableDAO.GetStringLabelTableCollection().IndexOf(res.TableNo);
            if (t_no < 0)
            {
                res.ResetDefultValue();
                return;
            }
            int r_no = StringLabelTableDAO.GetStringLabelTableCollection().IndexOf(res.TableNo, res.RowNo);
            if (r_no < 0)
            {
                res.ResetDefultValue();
                return;
            }
            // After this, TableNo and RowNo hold IndexOf results narrowed to short rather than the
            // values looked up.
            res.TableNo = (short)t_no;
            res.RowNo = (short)r_no;
        }
    }
}
