/*
 * Manages multilingual string label tables, each a StringLabelTable with its own TableId and a
 * list of StringLabelItem rows. AddTable and AddRow hand out the smallest non-negative id not yet
 * used in their scope, so deleted ids are reused. Lookups go from table id to row id to language
 * index, and return null, -1 or an empty string when something is missing. The used-control
 * methods keep, for each row, a map from window number to the names of the controls that use that
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Hmi.BaseTool;
using Hmi.Project.Enums;


namespace Hmi.Project.DataTables
{
    [Serializable]
    public class StringLabelTable
    {
        private List<StringLabelItem> rows;
        /// <summary>
        /// -1 marks a table that has not yet been given an id; AddTable assigns one.
        /// </summary>
        private int tableId = -1;
        
        public StringLabelTable()
        {
            rows = new List<StringLabelItem>();
        }
        public int TableId 
        { 
            get 
            { 
                return tableId;
            } 
            set 
            { 
                tableId = value;
            } 
        }

        public List<StringLabelItem> Rows 
        {
            get
            {
                return rows;
            }
            set
            {
                rows = value;
            }
        }
    }

    /// <summary>
    /// 多语言
    /// </summary>
    [Serializable]
    public class StringLabelDT
    {
        private List<StringLabelTable> strLabelTBS;
        
        public List<StringLabelTable> StrLabelTBs
        {
            get
            {
                return strLabelTBS;
            }
            set
            {
                strLabelTBS = value;
            }
        }

        public StringLabelDT()
        {
            strLabelTBS = new List<StringLabelTable>();
        }

        public int GetTableCount()
        {
            return strLabelTBS.Count;
        }        

        public int IndexOf(int tableId)
        {
            return strLabelTBS.FindIndex(t => t.TableId == tableId);
        }

        public int IndexOf(int tableId, int rowId)
        {
            // Returns -1 both when the table is missing and when it has no row with this rowId.
            List<StringLabelItem> items = Get(tableId);
            if (items == null)
            {
                return -1;
            }
            return items.FindIndex(t => t.RowId == rowId);
        }
        
        public StringLabelTable AddTable()
        {
            StringLabelTable strLabelTB = new StringLabelTable();

            // With ids {0,1,3}, maxId becomes 4 and Range(0,4) minus the ids leaves {2}, so 2 is
            // used. With {0,1,2} nothing is left, so 3 (max + 1) is used. Only non-negative ids
            // are candidates.
            var ids = from n in strLabelTBS select n.TableId;
            if (ids == null || ids.Count() == 0)
            {
                strLabelTB.TableId = 0;
            }
            else
            {
                int maxId = ids.Max();
                var emptyIds = Enumerable.Range(0, ++maxId).Except(ids);
                if (emptyIds.Count() == 0)
                {
                    strLabelTB.TableId = maxId;
                }
                else
                {
                    strLabelTB.TableId = emptyIds.Min();
                }
            }
            // The table is appended, so list order is creation order, not id order.
            strLabelTBS.Add(strLabelTB);

            return strLabelTB;
        }
        
        public void RemoveTable(int tableId)
        {
            // Only the first table with this id is removed; a missing id does nothing.
            int idx = strLabelTBS.FindIndex(t => t.TableId == tableId);
            if (idx == -1)
            {
                return;
            }
            strLabelTBS.RemoveAt(idx);
        }
        
        public List<StringLabelTable> Get()
        {
            return strLabelTBS;
        }

        public List<StringLabelItem> Get(int tableId)
        {
            StringLabelTable strLabelTB = strLabelTBS.Find(t => t.TableId == tableId);
            if (strLabelTB == null)
            {
                return null;
            }
            // Returns the live row list, so changes to it change the table.
            return strLabelTB.Rows;
        }

        public StringLabelItem Get(int tableId, int rowId)
        {
            List<StringLabelItem> items = Get(tableId);
            if (items == null)
            {
                return null;
            }
            StringLabelItem item = items.Find(r => r.RowId == rowId);
            if (item == null)
            {
                return null;
            }
            return item;
        }

        public string Get(int tableId, int rowId, int lang)
        {
            StringLabelItem item = Get(tableId, rowId);
            // A language outside 0 to ConstValueBase.LangDefaultCount - 1, or a missing table or
            // row, gives an empty string rather than an exception.
            if (item == null || lang < 0 || lang >= ConstValueBase.LangDefaultCount)
            {
                return string.Empty;
            }
            return item.Langs[lang];
        }

        /// <summary>
        /// 添加行
        /// </summary>
        public int AddRow(int tableId, StringLabelItem row)
        {
            List<StringLabelItem> items = Get(tableId);
            if (items == null)
            {
                return -1;
            }
            // Uses the same smallest-free-id rule as AddTable, within this table only. Any RowId
            // already on row is overwritten, and the assigned id is returned.
            var ids = items.Select(n => n.RowId);
            if (ids == null || ids.Count() == 0)
            {
                row.RowId = 0;
            }
            else
            {
                int maxId = ids.Max();
                var emptyIds = Enumerable.Range(0, ++maxId).Except(ids);
                if (emptyIds.Count() == 0)
                {
                    row.RowId = maxId;
                }
                else
                {
                    row.RowId = emptyIds.Min();
                }
            }
            items.Add(row);            
            return row.RowId;
        }

        /// <summary>
        /// 移除行
        /// </summary>
        public void RemoveRow(int tableId, int rowId)
        {
            List<StringLabelItem> items = Get(tableId);
            if (items == null)
            {
                return;
            }
            // A missing table or row leaves everything as it is.
            int idx = items.FindIndex(t => t.RowId == rowId);
            if (idx == -1)
            {
                return;
            }
            items.RemoveAt(idx);
        }

        /// <summary>
        /// 增加控件使用记录
        /// </summary>
        public void AddUsedCtrl(int tableNo, int rowNo, string ctrlName, int winno)
        {
            StringLabelItem item = Get(tableNo, rowNo);
            if (item == null || item.UsedCtrls == null)
            {
                return;
            }
            // A control name is listed at most once per window here.
            if (item.UsedCtrls.ContainsKey(winno))
            {
                if (!item.UsedCtrls[winno].Contains(ctrlName))
                {
                    item.UsedCtrls[winno].Add(ctrlName);
                }
            }
            else
            {
                item.UsedCtrls.Add(winno, new List<string> { ctrlName });
            }
        }

        /// <summary>
        /// 更改控件使用记录
        /// </summary>
        public void UpdateUserCtrl(int tableNo, int rowNo, string ctrlName, int winno)
        {
            // Removing first clears the control from every row of every table for this window, so
            // after the update it is recorded only under the given row.
            RemoveUsedCtrl(ctrlName, winno);
            AddUsedCtrl(tableNo, rowNo, ctrlName, winno);
        }

        /// <summary>
        /// 删除控件使用记录
        /// </summary>
        public void RemoveUsedCtrl(string ctrlName, int winno)
        {
            // A null or empty name, or a negative window number, changes nothing.
            if (string.IsNullOrEmpty(ctrlName) || winno < 0)
            {
                return;
            }
            
            foreach(StringLabelTable tb in strLabelTBS)
            {
                foreach(StringLabelItem item in tb.Rows)
                {
                    if(item != null && item.UsedCtrls != null && item.UsedCtrls.ContainsKey(winno))
                    {
                        item.UsedCtrls[winno].Remove(ctrlName);
                        // A window entry with no controls left is dropped, so UsedCtrls holds only
                        // windows still in use.
                        if (item.UsedCtrls[winno].Count == 0)
                        {
                            item.UsedCtrls.Remove(winno);
                        }
                    }
                }
            }            
        }

        public void CopyUsedCtrl(string newCtrlName, int newWinno, string oldCtrlName, int oldWinno)
        {
            foreach (StringLabelTable tb in strLabelTBS)
            {
                foreach (StringLabelItem item in tb.Rows)
                {
                    // Each row that records the old control in the old window also gets the new
                    // control under the new window, and that window's list is created when absent.
                    // The old record stays.
                    if (item.UsedCtrls != null && item.UsedCtrls.ContainsKey(oldWinno) && item.UsedCtrls[oldWinno].IndexOf(oldCtrlName) >= 0)
                    { 
                        if(item.UsedCtrls.ContainsKey(newWinno))
                        {
                            item.UsedCtrls[newWinno].Add(newCtrlName);
                        }
                        else
                        {
                            item.UsedCtrls.Add(newWinno, new List<string>{ newCtrlName });
                        }
                    }
                }
            }            
        }
    }    
}
