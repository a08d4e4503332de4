/*
 * Manages StringStatusItem entries of a StringStatusDT through a StringStatusTableDAO, finding
 * items by their Tag or Id field with List.Find, which returns the first match or null. Each
 * item's Langs is a list of string arrays, indexed first by row and then by language. Attribute
 * changes go through ControlHelper by name, for one item by Id or every item a predicate accepts.
 * ContainsStringResIsEffective checks a label name through the project-wide
 * ProjectControl.Instance control, not this instance.
 */
using System.Collections.Generic;
using Hmi.Project.DAO.DataTableDAO;
using Hmi.Project.DataTables;
using Hmi.Project.Res;
using Hmi.Project.Var;

namespace Hmi.Project.Control.DataTableControl
{
    public class StringStatusTableControl
    {
        private StringStatusTableDAO StringStatusTableDAO { get; set; }

        public StringStatusTableControl(StringStatusDT stringStatusDT)
        {
            StringStatusTableDAO = new StringStatusTableDAO(stringStatusDT);
        }

        public void Set(List<StringStatusItem> stringStatusList)
        {
            StringStatusTableDAO.Set(stringStatusList);
        }

        public List<StringStatusItem> Get()
        {
            return StringStatusTableDAO.Get();
        }

        public StringStatusDT GetDT()
        {
            return StringStatusTableDAO.GetStringStatusDT();
        }

        public void Clear()
        {
            // Clears the list returned by the DAO in place rather than replacing it.
            StringStatusTableDAO.Get().Clear();
        }

        public StringStatusItem GetItem(string tag)
        {
            // With duplicate tags the first item in list order is returned.
            return StringStatusTableDAO.Get().Find(x => x.Tag == tag);
        }

        public StringStatusItem GetItem(int id)
        {
            // Matches the Id field, not list position.
            return StringStatusTableDAO.Get().Find(x => x.Id == id);
        }

        public int FindItemIndex(string tag)
        {
            // Returns -1 when no item has the tag.
            return StringStatusTableDAO.GetStringStatusDT().StringStatusDt.FindIndex(x => x.Tag == tag);
        }

        public void AddRow(StringStatusItem row)
        {
            // Appends without checking for an existing row with the same Tag or Id.
            StringStatusTableDAO.GetStringStatusDT().StringStatusDt.Add(row);
        }

        public void RemoveRow(StringStatusItem row)
        {
            StringStatusTableDAO.GetStringStatusDT().StringStatusDt.Remove(row);
        }


        #region SetStringStatusItem Details  2022.05.10

        public void SetStatusItemAttributes(int id, string[] attributeNames, object[] values)
        {

            StringStatusItem item = GetItem(id);
            if (item != null)
            {
                ControlHelper.SetObjectAttributes(item, attributeNames, values);
            }

        }

        public void SetStatusItemAttribute(int id, string attributeNames, object values)
        {

            StringStatusItem item = GetItem(id);
            if (item != null)
            {
                ControlHelper.SetObjectAttribute(item, attributeNames, values);
            }
        }


        public void SetStatusItemAttributes(System.Predicate<StringStatusItem> predicate, string[] attributeNames, object[] values)
        {
            // The counter indexes the list by position, so every item is offered to the predicate.
            for (int i = 0; i < Get().Count; i++)
            {
                if (predicate(Get()[i]))
                {
                    ControlHelper.SetObjectAttributes(Get()[i], attributeNames, values);
                }
            }
        }

        public void SetStatusItemAttribute(System.Predicate<StringStatusItem> predicate, string attributeName, object value)
        {
            for (int i = 0; i < Get().Count; i++)
            {
                // Get() is called again on each access, so every step reads the list the DAO
                // currently returns.
                if (predicate(Get()[i]))
                {
                    ControlHelper.SetObjectAttribute(Get()[i], attributeName, value);
                }
            }
        }


        #endregion


        public void SetItemName(int id, string newName)
        {
            // id must match an existing item's Id; otherwise GetItem returns null and this line
            // throws NullReferenceException.
            GetItem(id).Tag = newName;
        }

        public void AddItemLangsRow(int id, string[] langsRow)
        {
            GetItem(id).Langs.Add(langsRow);
        }

        public void DeleteItemLangsRow(int id, int langsRowId)
        {
            // langsRowId is a position in Langs; List.RemoveAt throws when it is out of range.
            GetItem(id).Langs.RemoveAt(langsRowId);
        }

        public void UpdateItemLangsRow(int id, int langsRowId, string[] langsRow)
        {
            GetItem(id).Langs[langsRowId] = langsRow;
        }

        public string GetItemLang(string labelName, int rowidx, int langindex)
        {
            StringStatusItem item = GetItem(labelName);
            if (item.Langs.Count > rowidx)
            {
                //非总体为空状态时
            }

            if (item.Langs[rowidx].Length > langindex)
            {
                //非总体为空状态时
            }

            // rowidx picks the Langs row and langindex the array element, e.g. rowidx 1 and
            // langindex 0 read Langs[1][0]; labelName is matched against Tag.
            return item.Langs[rowidx][langindex];
        }

        public void UpdateItemLang(string labelName, int rowidx, int langindex, string context)
        {
            StringStatusItem item = GetItem(labelName);
            if (item.Langs.Count > rowidx)
            {
                //非总体为空状态时
            }

            if (item.Langs[rowidx].Length > langindex)
            {
                //非总体为空状态时
            }

            item.Langs[rowidx][langindex] = context;
        }

        /// <summary>
        /// 确认stringres 是否有效
        /// </summary>
        /// <param name="stringRes"></param>
        /// <returns></returns>
        public bool ContainsStringResIsEffective(StringRes stringRes)
        {
            // A null or empty label name never counts as valid.
            if (string.IsNullOrEmpty(stringRes.LabelName))
            {
                return false;
            }

            // Resolves through the project singleton, so the answer reflects the project's current
            // string-status table.
            StringStatusTableControl control = ProjectControl.Instance.ProjectDataTableControl.StringStatusTableControl;
            var res = control.GetItem(stringRes.LabelName);
            if (res == null)
            {
                return false;
            }
            return true;
        }

    }
}
