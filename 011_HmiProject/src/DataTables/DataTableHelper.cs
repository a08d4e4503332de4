/*
 * Maps objects to ADO.NET DataTable rows by reflection over public instance fields, and holds a
 * project's recipe and event table lists. InitDataTableCols builds columns from a type,
 * InsertDataRow and UpdateDataRow copy an object's field values into a row, and SetClassData
 * copies row values back. All three match fields to columns by exact name, so the columns should
 * come from the same type as the objects. RecipeDT keeps, for each recipe table, a map from window
 * number to the names of the controls that use it, and its methods add, move, copy and remove
 * those names.
 */
using System;
using System.Reflection;
using System.Data;
using Hmi.Project.Control;
using System.Data.SQLite;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Hmi.Project.DataTables
{
    public class DataTableHelper
    {          
        /// <summary>
        /// Adds one column per public instance field of cls, named and typed after the field;
        /// properties are not included. A column name already in the table makes
        /// DataColumnCollection.Add throw.
        /// </summary>
        public static void InitDataTableCols(DataTable dt, Type cls)
        {
            var fields = cls.GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (var fi in fields)
            {
                dt.Columns.Add(fi.Name, fi.FieldType);
                                
            }
        }

        /// <summary>
        /// The row is filled before Rows.Add, so the table gets the complete values when the row is
        /// attached.
        /// </summary>
        public static void InsertDataRow<T>(DataTable dt, T cls)
        {
            DataRow dr = dt.NewRow();
            UpdateDataRow<T>(dr, cls);
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Fields come from the runtime type of cls, not from T, so cls must not be null and the
        /// row needs a column for each of its public fields; a missing column makes the DataRow
        /// indexer throw.
        /// </summary>
        public static void UpdateDataRow<T>(DataRow dr, T cls)
        {
            var fields = cls.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (var fi in fields)
            {                
                    dr[fi.Name] = fi.GetValue(cls);                  
            }
        }

        /// <summary>
        /// Copies each row value into the field of the same name and returns the same object. If a
        /// column is absent, or its value cannot be assigned to the field (for example DBNull into
        /// a string field), the exception is caught and that field keeps its previous value while
        /// the others are still set.
        /// </summary>
        public static T SetClassData<T>(DataRow row, T cls)
        {
            if (cls == null) { return cls; }
            var fields = cls.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (var fi in fields)
            {                
                try
                {
                    fi.SetValue(cls, row[fi.Name]);
                }
                catch (Exception)
                {

                }
            }
            return cls;
        }
    }

    /// <summary>
    /// 当前配方数据表列表，必须为public，否则JsonConvert无法通过反射获取相应属性
    /// </summary>
    [Serializable]
    public class RecipeDT
    {
        /// <summary>
        /// 配方表集合
        /// </summary>
        public List<RecipeTable> RecipeTBs;

        public int Count { get { return this.RecipeTBs.Count; } }

        public RecipeDT()
        {
            this.RecipeTBs = new List<RecipeTable>();
        }

        public List<RecipeTable> Get()
        {
            return this.RecipeTBs;
        }

        /// <summary>
        /// Out-of-range indexes, negative ones included, return null instead of throwing.
        /// </summary>
        public RecipeTable Get(int index)
        {
            if (index < 0 || index >= RecipeTBs.Count)
                return null;
            return RecipeTBs[index];
        }

        /// <summary>
        /// Matches RecipeTag with ==, so the first table with that exact tag is returned, or null
        /// when none matches.
        /// </summary>
        public RecipeTable Get(string tag)
        {
            return RecipeTBs.Find(t => t.RecipeTag == tag);
        }

        public void Add(RecipeTable table)
        {
            if (table == null) { return; }
            this.RecipeTBs.Add(table);
        }

        public void AddRange(List<RecipeTable> tables)
        {
            if (tables == null) { return; }
            this.RecipeTBs.AddRange(tables);
        }

        public void Remove(RecipeTable table)
        {
            if (table == null) { return; }
            this.RecipeTBs.Remove(table);
        }

        /// <summary>
        /// 是否包含某个配方
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool ContainRecipe(string tag)
        {
            return this.Get(tag) != null;
        }

        /// <summary>
        /// 更新窗口控件列表
        /// </summary>
        /// <param name="recipeId"></param>
        /// <param name="ctrlName"></param>
        /// <param name="winno"></param>
        public void UpdateUsedCtrl(string recipeId, string ctrlName, int winno)
        {
            // Moves a control to one recipe: it is first removed from the recipes that list it
            // under winno, then appended under winno of the recipe whose tag equals recipeId. An
            // empty recipeId or an unknown tag therefore only detaches the control. Example: if
            // "btn1" is listed under window 3 in recipes A and B, UpdateUsedCtrl("C", "btn1", 3)
            // leaves it only in C's list for window 3.
            if (string.IsNullOrEmpty(ctrlName) || winno < 0)
                return;

            this.RemoveUsedCtrl(ctrlName, winno);

            if (string.IsNullOrEmpty(recipeId))
                return;

            var table = this.Get(recipeId);
            if (table == null)
                return;

            // A new list is needed when the window has no entry, because RemoveUsedCtrl drops
            // window entries whose list has become empty.
            if (table.UsedCtrls.ContainsKey(winno))
                table.UsedCtrls[winno].Add(ctrlName);
            else
                table.UsedCtrls.Add(winno, new List<string> { ctrlName });

            return;
        }

        /// <summary>
        /// 删除使用了当前控件的配方数据表
        /// </summary>
        /// <param name="ctrlName">控件名</param>
        /// <param name="winno">界面号</param>
        public void RemoveUsedCtrl(string ctrlName, int winno)
        {
            if (string.IsNullOrEmpty(ctrlName) || winno < 0)
                return;

            // These are the recipes' own dictionaries, not copies, so the removals below change
            // the recipe tables directly.
            List<Dictionary<int, List<string>>> RecipeTables = this.RecipeTBs.Where(n => n.UsedCtrls.ContainsKey(winno)).Select(n => n.UsedCtrls).ToList();

            if (RecipeTables != null && RecipeTables.Count > 0)   //存在任意一个配方使用了的场合
            {
                List<Dictionary<int, List<string>>> tables = RecipeTables.Where(n => !(n[winno].IndexOf(ctrlName) == -1)).ToList();

                if (tables == null || tables.Count == 0)  //如果不存在当前名称控件被使用的配方 则不进行操作
                    return;

                for (int i = 0; i < tables.Count; i++)
                {
                    // List.Remove drops only the first matching name; the window key is removed
                    // once its list is empty, so no empty list is left for that window.
                    tables[i][winno].Remove(ctrlName);
                    if (tables[i][winno].Count == 0)
                        tables[i].Remove(winno);
                }
            }
        }

        /// <summary>
        /// 复制配方数据中所使用的图库
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="newWin"></param>
        /// <param name="oldName"></param>
        /// <param name="oldWin"></param>
        public void CopyUsedCtrl(string newName, int newWin, string oldName, int oldWin)
        {
            // Each recipe whose list for oldWin contains oldName gets newName appended under
            // newWin, and the list is created if needed; the old entry stays, and recipes without
            // the old control are unchanged.
            foreach (var item in this.RecipeTBs)
            {
                if (item.UsedCtrls != null && item.UsedCtrls.ContainsKey(oldWin) && item.UsedCtrls[oldWin].IndexOf(oldName) >= 0)
                {
                    if (item.UsedCtrls.ContainsKey(newWin))
                        item.UsedCtrls[newWin].Add(newName);
                    else
                        item.UsedCtrls.Add(newWin, new List<string> { newName });
                }
            }
        }
    }

    /// <summary>
    /// Keeps event items in one list that Add and Remove change in place; both ignore a null item.
    /// </summary>
    [Serializable]
    public class EventDT
    {
        public List<EventItem> EventTB { get; set; }

        public EventDT()
        {
            this.EventTB = new List<EventItem>();
        }

        public List<EventItem> Get()
        {
            return EventTB;
        }

        public EventItem Get(string tag)
        {
            return EventTB.Find(t => true);
        }

        public void Add(EventItem row)
        {
            if (row == null) { return; }
            this.EventTB.Add(row);
        }

        public void Remove(EventItem row)
        {
            if (row == null) { return; }
            this.EventTB.Remove(row);
        }
    }
}
