namespace Hmi.Project.Permission
{
    /// <summary>
    /// The panel's permissions: one per bit of PermissionUser._permissionRange.
    /// </summary>
    public static class AllPermission
    {
        public static PermissionPool GetPermissionPool { get; } = new PermissionPool();

        public class PermissionPool
        {
            /// <summary>How many permissions there are (the bits of a uint).</summary>
            public int GetCount()
            {
                return 32;
            }
        }
    }
}
