namespace Hmi.Informationize
{
    /// <summary>
    /// One stored setting of the project that a page receives, such as the lower network's
    /// access type.
    /// </summary>
    public class UTMDProjectDbEntity
    {
        public string ItemValue { get; set; }
    }
}
