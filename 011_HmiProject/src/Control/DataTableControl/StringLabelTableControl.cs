/*
 * Edits the Rows list of one StringLabelTable handed over by StringLabelTableCollectionControl.
 * Rows are added and removed by list position, while GetItem and the id-based attribute setters
 * match an item's RowId field. Attribute changes go through ControlHelper by attribute name, one
 * item by RowId or every item a predicate accepts. SetItemLangs writes one language string into a
 * row's Langs array by position.
 */
using Hmi.Project.DataTables;
using System;

namespace Hmi.Project.Control.DataTableControl
{
    public class StringLabelTableControl
    {
        private StringLabelTable SelectedTable { get; set; }
        internal StringLabelTableControl(StringLabelTable stringLabelTable)
        {
            SelectedTable = stringLabelTable;
        }
        /// <summary>
        /// IndexOf returns the first occurrence, so if the same row object was already in the list
        /// its earlier position is returned.
        /// </summary>
        public int AddItem(StringLabelItem row)
        {
            SelectedTable.Rows.Add(row);
            return SelectedTable.Rows.IndexOf(row);
        }
        public void RemoveItem(int index)
        {
            if (SelectedTable.Rows.Count > index)
            {
                //非总体为空状态时
            }

            // List.RemoveAt throws ArgumentOutOfRangeException when index is negative or not below
            // Count.
            SelectedTable.Rows.RemoveAt(index);
        }

        public StringLabelItem GetItem(int index)
        {
            // Matches RowId, not position; null when no row has that id.
            StringLabelItem item = SelectedTable.Rows.Find(t => t.RowId == index);
            if (item == null)
            { return null; }
            else
                return item;
        }


        #region SetStringLabelItem Details  2022.05.10

        /// <summary>
        /// id is a RowId resolved through GetItem; an unmatched id does nothing.
        /// </summary>
        public void SetLabelItemAttributes(int id, string[] attributeNames, object[] values)
        {

            StringLabelItem item = GetItem(id);
            if (item != null)
            {
                ControlHelper.SetObjectAttributes(item, attributeNames, values);
            }

        }

        public void SetLabelItemAttribute(int id, string attributeNames, object values)
        {

            StringLabelItem item = GetItem(id);
            if (item != null)
            {
                ControlHelper.SetObjectAttribute(item, attributeNames, values);
            }
        }

        /// <summary>
        /// Every row is tested in list order; rows the predicate accepts all get the same names and
        /// values.
        /// </summary>
        public void SetLabelItemAttributes(Predicate<StringLabelItem> predicate, string[] attributeNames, object[] values)
        {
            for (int i = 0; i < SelectedTable.Rows.Count; i++)
            {
                if (predicate(SelectedTable.Rows[i]))
                {
                    ControlHelper.SetObjectAttributes(SelectedTable.Rows[i], attributeNames, values);
                }
            }
        }

        public void SetLabelItemAttribute(Predicate<StringLabelItem> predicate, string attributeName, object value)
        {
            for (int i = 0; i < SelectedTable.Rows.Count; i++)
            {
                if (predicate(SelectedTable.Rows[i]))
                {
                    ControlHelper.SetObjectAttribute(SelectedTable.Rows[i], attributeName, value);
                }
            }
        }


        #endregion


        public void SetItemLangs(int index, int langsIndex, string context)
        {
            if (SelectedTable.Rows.Count > index)
            {
                //非总体为空状态时
            }

            if (SelectedTable.Rows[index].Langs.Length > langsIndex)
            {
                //非总体为空状态时
            }

            // index selects a row by position and langsIndex an element of its Langs array; either
            // out of range makes the indexing throw.
            SelectedTable.Rows[index].Langs[langsIndex] = context;
        }
    }
}
