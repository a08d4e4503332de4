/*
 * Works on UserDT.Users directly: the getter returns the live list, and find, add and remove act
 * on it.
 */
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.DAO.DataTableDAO
{
    /// <summary>
    /// Data access over the user table.
    /// </summary>
    public class UserDataTableDAO
    {
        private readonly UserDT userDT;

        public UserDataTableDAO(UserDT userDT)
        {
            this.userDT = userDT;
        }

        public List<UserItem> GetAllUserItem()
        {
            return userDT.Users;
        }

        public UserItem GetUserItemByName(string uname)
        {
            // Finds the first user whose Uname equals uname exactly, case included.
            return userDT.Users.Find(t => t.Uname == uname);
        }

        public void Add(UserItem row)
        {
            // Does not check for duplicate names, so GetUserItemByName then returns the earlier
            // entry.
            userDT.Users.Add(row);
        }

        public void Remove(UserItem row)
        {
            userDT.Users.Remove(row);
        }
    }
}
