using System.Collections.Generic;
using Hmi.Project.Permission;

namespace Hmi.UI.Service.UserPerm
{
    public class UserServiceImpl : BaseProjectService, IUserService
    {
        /// <summary>
        /// Always returns a new empty list; nothing is read from the project.
        /// </summary>
        public List<PermissionUser> GetHMIUserList()
        {
            return new List<PermissionUser>();
        }

        public void SaveHmiUserList(List<PermissionUser> listUsers)
        {
        }
    }
}
