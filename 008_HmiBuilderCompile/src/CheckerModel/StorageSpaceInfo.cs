namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// One storage space of the panel, in bytes
    /// </summary>
    public class StorageSpaceInfo
    {
        public double TotalSpace { get; set; }
        public double FreeSpace { get; set; }
    }

    /// <summary>
    /// What the project takes, in bytes, and the panel's storage space with the most room
    /// </summary>
    public class StorageSpaceInfoReport
    {
        public double TotalSpace { get; set; }
        public StorageSpaceInfo MaxFreeSpaceInfo { get; set; }
    }
}
