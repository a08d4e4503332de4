using System.Collections.Generic;
using System.Linq;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Permission;

namespace Hmi.UI.Service.UserPerm
{
    public class UserServiceImpl : BaseProjectService, IUserService
    {
        /// <summary>
        /// The open project's users (DataTables.UserDT): name, password, on/off (Enable) and the
        /// permission bits (Region).
        /// </summary>
        public List<PermissionUser> GetHMIUserList()
        {
            return ProjectControl.Instance.ProjectDataTableControl.UserTableControl.GetAllUserItem()
                .Select(u => new PermissionUser { _userName = u.Uname, _password = u.Passwd, _status = u.Enable ? 1 : 0, _permissionRange = (uint)u.Region })
                .ToList();
        }

        public void SaveHmiUserList(List<PermissionUser> listUsers)
        {
            var users = ProjectControl.Instance.ProjectDataTableControl.UserTableControl;
            users.Clear();
            foreach (var pu in listUsers)
                users.Add(new UserItem(pu._userName, pu._password, (int)pu._permissionRange) { Enable = pu._status != 0 });
        }
    }
}
