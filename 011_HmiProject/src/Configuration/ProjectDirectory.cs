namespace Hmi.Project.Configuration
{
    /// <summary>
    /// Folders of a project
    /// </summary>
    public static class ProjectDirectory
    {
        public const string Drivers = Configs.DRIVERFOLDER;
    }
}
