/*
 * Wraps a recipe data table in two layers: RecipeTableCollectionControl passes collection-level
 * reads and edits of RecipeTable objects to a RecipeDTCollectionDAO built from the given RecipeDT,
 * and hands out a RecipTableControl for editing one table. RecipTableControl works directly on
 * that table's RecipeTb list and keeps RecipeLen as a running total of item UsedNum values. Adds
 * and inserts raise it, Del lowers it, and SetItemUsedNum shifts it by the difference. Insert,
 * InsertAt and Del rewrite each item's Id from the changed position to the end so Id equals list
 * position. Item lookups by id use list position, not the Id field.
 */
using Hmi.Project.DAO.DataTableDAO;
using Hmi.Project.DataTables;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Control.DataTableControl
{
    
    public class RecipeTableCollectionControl
    {
        /// <summary>
        /// Created once in the constructor; every collection-level method below forwards to it.
        /// </summary>
        private RecipeDTCollectionDAO RecipeDTCollectionDAO { get; set; }

        public RecipeTableCollectionControl(RecipeDT recipeDT)
        {
            RecipeDTCollectionDAO = new RecipeDTCollectionDAO(recipeDT);
        }

        public List<RecipeTable> GetAllTable()
        {
            return RecipeDTCollectionDAO.GetAllTable();
        }

        public RecipeTable GetTableByIndex(int index)
        {
            return RecipeDTCollectionDAO.GetTableByIndex(index);
        }

        public RecipeTable GetTableByTag(string tag)
        {
            // Forwards to the DAO's GetGetTableByTag; the result may be null when no table carries
            // the tag.
            return RecipeDTCollectionDAO.GetGetTableByTag(tag);
        }

        public void AddTable(RecipeTable table)
        {
            RecipeDTCollectionDAO.AddTable(table);
        }

        public void AddRange(List<RecipeTable> tables)
        {
            RecipeDTCollectionDAO.AddRange(tables);
        }

        public void Remove(RecipeTable table)
        {
            RecipeDTCollectionDAO.Remove(table);
        }

        public void Clear()
        {
            RecipeDTCollectionDAO.Clear();
        }

        /// <summary>
        /// Returns a fresh control on each call; the control keeps no state besides the table it
        /// was given.
        /// </summary>
        public RecipTableControl GetRecipTableControl(RecipeTable table)
        {
            return new RecipTableControl(table);
        }

        /// <summary>
        /// Returns null instead of a control when no table has this tag, so callers must check
        /// before use.
        /// </summary>
        public RecipTableControl GetRecipTableControl(string tableName)
        {
            var selectTable = GetTableByTag(tableName);
            if (selectTable == null)
            {
                return null;
            }
            return new RecipTableControl(selectTable);
        }
    }

    public class RecipTableControl
    {
        /// <summary>
        /// The single table this control edits; every member reads and writes through it.
        /// </summary>
        private RecipeTable SelectedTable { get; set; }

        /// <summary>
        /// Internal, so only code in this assembly creates it, for example through
        /// GetRecipTableControl.
        /// </summary>
        internal RecipTableControl(RecipeTable recipeTable)
        {
            SelectedTable = recipeTable;
        }

        /// <summary>
        /// Returns the table's own list, so adding to it directly skips the RecipeLen bookkeeping
        /// done by Add and Insert.
        /// </summary>
        public List<RecipeItem> Get() // 得到所有配方参数列表
        {
            return SelectedTable.RecipeTb;
        }

        /// <summary>
        /// An index outside 0..Count-1 yields null rather than throwing; setters below that write
        /// Get(id).X dereference this result, so they need a valid index.
        /// </summary>
        public RecipeItem Get(int index) // 得到某参数
        {
            if (index < 0 || index >= SelectedTable.RecipeTb.Count)
                return null;
            return SelectedTable.RecipeTb[index];
        }


        /// <summary>
        /// Appends with the given id without renumbering, then adds the new item's UsedNum to
        /// RecipeLen.
        /// </summary>
        public void Add(int id, string tag)      //添加Recipeitem 
        {
            var item = new RecipeItem(id, tag);
            SelectedTable.RecipeTb.Add(item);
            SelectedTable.RecipeLen += item.UsedNum;
        }

        public void Add(RecipeItem item)
        {
            SelectedTable.RecipeTb.Add(item);
            SelectedTable.RecipeLen += item.UsedNum;
        }

        /// <summary>
        /// Ids are kept as given; RecipeLen grows by the sum, e.g. items with UsedNum 2 and 4 raise
        /// it by 6.
        /// </summary>
        public void AddRange(List<RecipeItem> items)
        {
            SelectedTable.RecipeTb.AddRange(items);
            foreach (RecipeItem item in items)
            {
                SelectedTable.RecipeLen += item.UsedNum;
            }
        }

        public void Insert(int index, List<RecipeItem> items)
        {
            // index may equal Count, which appends; anything outside 0..Count leaves the table
            // unchanged.
            if (index < 0 || index > SelectedTable.RecipeTb.Count)
                return;
            SelectedTable.RecipeTb.InsertRange(index, items);
            foreach (RecipeItem item in items)
            {
                SelectedTable.RecipeLen += item.UsedNum;
            }
            // Renumbers from the insert point on: inserting 2 items at position 1 into 3 items
            // gives Ids 1 to 4 for positions 1 to 4.
            for (int i = index; i < SelectedTable.RecipeTb.Count; i++)
            {
                SelectedTable.RecipeTb[i].Id = i;
            }
        }

        /// <summary>
        /// Same rules as Insert for a single item: index 0..Count accepted, RecipeLen raised by its
        /// UsedNum, Ids rewritten from index onward.
        /// </summary>
        public void InsertAt(int index, RecipeItem item)
        {
            if (index < 0 || index > SelectedTable.RecipeTb.Count)
                return;
            SelectedTable.RecipeTb.Insert(index, item);
            SelectedTable.RecipeLen += item.UsedNum;
            for (int i = index; i < SelectedTable.RecipeTb.Count; i++)
            {
                SelectedTable.RecipeTb[i].Id = i;
            }
        }

        public void Del(int index) //删除某行参数
        {
            if (index < 0 || index >= SelectedTable.RecipeTb.Count)
                return;
            // The UsedNum is read before RemoveAt because the item is no longer reachable
            // afterwards.
            SelectedTable.RecipeLen -= SelectedTable.RecipeTb[index].UsedNum;
            SelectedTable.RecipeTb.RemoveAt(index);
            // An empty table always ends with RecipeLen 0, even if the running total had drifted
            // through SetRecipeLen.
            if (SelectedTable.RecipeTb.Count == 0)
            {
                SelectedTable.RecipeLen = 0;
            }
            // Closes the gap: removing position 1 from Ids 0,1,2,3 leaves Ids 0,1,2.
            for (int i = index; i < SelectedTable.RecipeTb.Count; i++)
            {
                SelectedTable.RecipeTb[i].Id = i;
            }
        }
        public void DelAll()
        {
            SelectedTable.RecipeTb.Clear();
            SelectedTable.RecipeLen = 0;
        }

        public void SetTableName(string name) //配方表名
        {
            SelectedTable.RecipeTag = name;
        }

        /// <summary>
        /// Overwrites the total directly rather than summing items; later adds and deletes adjust
        /// from this value.
        /// </summary>
        public void SetRecipeLen(int Len) //配方成员数
        {
            SelectedTable.RecipeLen = Len;
        }

        #region Set RecipeItem Details  2022.05.10

        /// <summary>
        /// id is a list position resolved through Get; an out-of-range id does nothing, otherwise
        /// ControlHelper assigns each named attribute.
        /// </summary>
        public void SetRecipeItemAttributes(int id, string[] attributeNames, object[] values)
        {

            RecipeItem item = Get(id);
            if (item != null)
            {
                ControlHelper.SetObjectAttributes(item, attributeNames, values);
            }

        }

        public void SetRecipeItemAttribute(int id, string attributeNames, object values)
        {

            RecipeItem item = Get(id);
            if (item != null)
            {
                ControlHelper.SetObjectAttribute(item, attributeNames, values);
            }
        }

        /// <summary>
        /// Tests every item in list order and applies the same names and values to each one the
        /// predicate accepts.
        /// </summary>
        public void SetRecipeItemAttributes(Predicate<RecipeItem> predicate, string[] attributeNames, object[] values)
        {
            for (int i = 0; i < SelectedTable.RecipeTb.Count; i++)
            {
                if (predicate(SelectedTable.RecipeTb[i]))
                {
                    ControlHelper.SetObjectAttributes(SelectedTable.RecipeTb[i], attributeNames, values);
                }
            }
        }

        public void SetRecipeItemAttribute(Predicate<RecipeItem> predicate, string attributeName, object value)
        {
            for (int i = 0; i < SelectedTable.RecipeTb.Count; i++)
            {
                if (predicate(SelectedTable.RecipeTb[i]))
                {
                    ControlHelper.SetObjectAttribute(SelectedTable.RecipeTb[i], attributeName, value);
                }
            }
        }


        #endregion


        public void SetItemShowen(int id, bool showen)
        {
            Get(id);
        }

        public void SetItemName(int id, string name) // 设置参数名
        {
            Get(id).Tag = name;
        }

        public void SetItemTitle(int id, string title)    // 设置参数中Title
        {
            Get(id).Title = title;
        }

        public void SetItemEditable(int id, bool editable) //是否可编辑
        {
            Get(id);
        }

        public void SetItemDataType(int id, Enums.VarDataTypes dataType) //数据类型
        {
        }

        public void SetItemDataFormate(int id, Enums.DigitalFmts digitalFmt) //数据格式
        {
        }

        /// <summary>
        /// Changes UsedNum and adjusts RecipeLen by the difference. A later Del subtracts the new value.
        /// </summary>
        public void SetItemUsedNum(int id, int usednum) //使用内存大小
        {
            var item = Get(id);
            // Get(id) is not null-checked here; e.g. RecipeLen 10 with UsedNum 4 changed to 6
            // becomes 12.
            SelectedTable.RecipeLen += usednum - item.UsedNum;
            item.UsedNum = usednum;
        }

        public void SetItemIntegerNum(int id, int intnum) //整数部分长度
        {
            Get(id).IntegerNum = intnum;
        }

        public void SetItemDecimalNum(int id, int decimalNum) //小数部分长度
        {
            Get(id).DecimalNum = decimalNum;
        }


        #region Recipe Data 

        public Dictionary<string, string> GetRecipeDatas(int id)
        {
            // Returns the item's own dictionary, so changes to it are seen by the item.
            return Get(id).RecipeData;
        }

        public void SetRecipeDatas(int id, Dictionary<string, string> recipeDatas)
        {
            Get(id).RecipeData = recipeDatas;
        }

        public void InsertRecipeData(int id, string key, string value)
        {
            // Dictionary.Add throws ArgumentException if the key is already present.
            Get(id).RecipeData.Add(key, value);
        }

        public void RemoveRecipeData(int id, string key)
        {
            // Dictionary.Remove returns false without throwing when the key is absent.
            Get(id).RecipeData.Remove(key);
        }

        #endregion
    }
}
