namespace Hmi.Project.Permission
{
    /// <summary>
    /// A panel user of the permission table: name, password, on/off status and 32 permission
    /// bits (bit n set = permission n granted).
    /// </summary>
    public class PermissionUser
    {
        public string _userName = string.Empty;
        public string _password = string.Empty;
        /// <summary>0 off, otherwise on.</summary>
        public int _status;
        public uint _permissionRange;

        public PermissionUser()
        {
        }

        public PermissionUser(PermissionUser other)
        {
            _userName = other._userName;
            _password = other._password;
            _status = other._status;
            _permissionRange = other._permissionRange;
        }
    }
}
