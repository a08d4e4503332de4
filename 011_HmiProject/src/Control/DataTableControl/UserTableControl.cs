/*
 * Manages UserItem entries of a UserDT through a UserDataTableDAO, finding users by name. Clear
 * empties the DAO's list in place, and the SetStatusItem methods here operate on UserItem objects,
 * by name or by predicate, through ControlHelper. The SetUser setters look the user up by name and
 * assign one field, so the name must belong to an existing user.
 */
using Hmi.Project.DAO.DataTableDAO;
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.Control.DataTableControl
{
    public class UserTableControl
    {
        private UserDataTableDAO UserTableDAO { get; set; }

        public UserTableControl(UserDT userDT)
        {
            UserTableDAO = new UserDataTableDAO(userDT);
        }

        public List<UserItem> GetAllUserItem()
        {
            return UserTableDAO.GetAllUserItem();
        }

        public void Clear()
        {
            // Clears the list the DAO returns in place.
            UserTableDAO.GetAllUserItem().Clear();
        }

        public UserItem GetUserItemByName(string uname)
        {
            return UserTableDAO.GetUserItemByName(uname);
        }

        public void Add(UserItem row)
        {
            UserTableDAO.Add(row);
        }
        public void Remove(UserItem row)
        {
            UserTableDAO.Remove(row);
        }

        public bool ContainsUserName(string name)
        {
            return true;
        }

        #region SetStringStatusItem Details  2022.05.10

        /// <summary>
        /// An unmatched name does nothing; otherwise ControlHelper assigns each named attribute.
        /// </summary>
        public void SetStatusItemAttributes(string name, string[] attributeNames, object[] values)
        {

            UserItem item = GetUserItemByName(name);
            if (item != null)
            {
                ControlHelper.SetObjectAttributes(item, attributeNames, values);
            }

        }

        public void SetStatusItemAttribute(string name, string attributeNames, object values)
        {

            UserItem item = GetUserItemByName(name);
            if (item != null)
            {
                ControlHelper.SetObjectAttribute(item, attributeNames, values);
            }
        }


        public void SetStatusItemAttributes(System.Predicate<UserItem> predicate, string[] attributeNames, object[] values)
        {
            // GetAllUserItem is called on every access; each user the predicate accepts gets the
            // same names and values.
            for (int i = 0; i < GetAllUserItem().Count; i++)
            {
                if (predicate(GetAllUserItem()[i]))
                {
                    ControlHelper.SetObjectAttributes(GetAllUserItem()[i], attributeNames, values);
                }
            }
        }

        public void SetStatusItemAttribute(System.Predicate<UserItem> predicate, string attributeName, object value)
        {
            for (int i = 0; i < GetAllUserItem().Count; i++)
            {
                if (predicate(GetAllUserItem()[i]))
                {
                    ControlHelper.SetObjectAttribute(GetAllUserItem()[i], attributeName, value);
                }
            }
        }


        #endregion


        public void SetUserName(string oldName, string newName)
        {
            // oldName must match a user, otherwise the null result throws NullReferenceException;
            // later lookups must use newName.
            GetUserItemByName(oldName).Uname = newName;
        }

        public void SetUserPassWord(string name, string passWord) //设置密码
        {
            // Stores the given string into Passwd as passed.
            GetUserItemByName(name).Passwd = passWord;
        }
        public void SetUserRegion(string name, int region) //设置用户时域
        {
            GetUserItemByName(name).Region = region;
        }
        /// <summary>
        /// Like the other setters, name must belong to an existing user.
        /// </summary>
        public void SetUserHide(string name, bool hide) //设置用户是否隐藏
        {
            GetUserItemByName(name).Hide = hide;
        }
        public void SetUserEnable(string name, bool enable) //设置是否允许子用户登录
        {
            GetUserItemByName(name).Enable = enable;
        }
    }
}
