using System.Collections.Generic;
using System.Linq;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Permission;
using Hmi.Project.Units;

namespace Hmi.UI.Service.UserPerm
{
    public class UserServiceImpl : BaseProjectService, IUserService
    {
        /// <summary>
        /// The open project's users, the list system settings edits (GSysSet.UserPermits): name,
        /// password and permission bits (Region); on/off is DataTables.UserDT's Enable of that name.
        /// An empty list shows system settings' default admin.
        /// </summary>
        public List<PermissionUser> GetHMIUserList()
        {
            var users = ProjectControl.Instance.ProjectDataTableControl.UserTableControl;
            var permits = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits;
            if (permits.Count == 0)
                return new List<PermissionUser> { new PermissionUser { _userName = "admin", _password = "666666", _permissionRange = 2147483646 } };
            return permits.Select(p => new PermissionUser { _userName = p.UserName, _password = p.PreSetPwd, _status = users.GetUserItemByName(p.UserName)?.Enable == true ? 1 : 0, _permissionRange = (uint)p.Region }).ToList();
        }

        /// <summary>
        /// Rewrites GSysSet.UserPermits in the given order (a user of the same name keeps its flag
        /// variable and descriptions) and UserDT.Users beside it, as system settings' OK does.
        /// </summary>
        public void SaveHmiUserList(List<PermissionUser> listUsers)
        {
            var users = ProjectControl.Instance.ProjectDataTableControl.UserTableControl;
            var permits = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits;
            var old = permits.ToList();
            permits.Clear();
            users.Clear();
            foreach (var pu in listUsers)
            {
                var p = old.Find(o => o.UserName == pu._userName) ?? new UserPermit();
                p.Id = permits.Count;
                p.UserName = pu._userName;
                p.PreSetPwd = pu._password;
                p.Region = (int)pu._permissionRange;
                permits.Add(p);
                users.Add(new UserItem(p.UserName, p.PreSetPwd, p.Region, p.FlagVar) { Enable = pu._status != 0 });
            }
        }
    }
}
