using Hmi.Project;

namespace Hmi.UI.Service
{
    /// <summary>
    /// A service bound to the open project (LServiceImpl hands it the project when it makes it).
    /// </summary>
    public interface IProjectService
    {
        void SetProject(HMIProject prj);
        void UnsetProject();
    }

    /// <summary>
    /// The per-project service cache (LServiceImpl).
    /// </summary>
    public interface ILService
    {
        T GetService<T>();
        void Init(HMIProject prj);
        void Exit();
    }

    /// <summary>
    /// Reads and writes the panel's user permission table; the permission window asks
    /// HMIService for it.
    /// </summary>
    [ProjectService(DefaultImplementation = typeof(UserPerm.UserServiceImpl))]
    [Hmi.BaseTool.HMIService("UserService", DefaultImplementation = typeof(UserPerm.UserServiceImpl))]
    public interface IUserService
    {
        System.Collections.Generic.List<Hmi.Project.Permission.PermissionUser> GetHMIUserList();
        void SaveHmiUserList(System.Collections.Generic.List<Hmi.Project.Permission.PermissionUser> listUsers);
    }
}
