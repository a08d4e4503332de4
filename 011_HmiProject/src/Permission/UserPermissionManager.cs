using System.Collections.Generic;

namespace Hmi.Project.Permission
{
    /// <summary>
    /// The user permission table edited in UserPermissionFrm.
    /// </summary>
    public class UserPermissionManager
    {
        public List<PermissionUser> PermissionList = new List<PermissionUser>();

        /// <summary>
        /// Adds a user; returns its index, -1 for an empty name or -2 for a name already listed.
        /// </summary>
        public int AddPermissionUser(string userName, string password, int status)
        {
            if (string.IsNullOrWhiteSpace(userName))
                return -1;
            if (PermissionList.Exists(u => u._userName == userName))
                return -2;
            PermissionList.Add(new PermissionUser { _userName = userName, _password = password ?? string.Empty, _status = status });
            return PermissionList.Count - 1;
        }

        /// <summary>
        /// Grants (value true) or withdraws permission bit of user index; other indexes are ignored.
        /// </summary>
        public void EditPermission(int index, uint bit, bool value)
        {
            if (index < 0 || index >= PermissionList.Count || bit > 31)
                return;
            if (value)
                PermissionList[index]._permissionRange |= 1u << (int)bit;
            else
                PermissionList[index]._permissionRange &= ~(1u << (int)bit);
        }

        /// <summary>
        /// 1 when user index holds permission bit, else 0.
        /// </summary>
        public int VerifyPermission(int index, int bit)
        {
            if (index < 0 || index >= PermissionList.Count || bit < 0 || bit > 31)
                return 0;
            return (int)((PermissionList[index]._permissionRange >> bit) & 1u);
        }
    }
}
