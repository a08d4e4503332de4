namespace Hmi.UI.Forms.General.ResourceForm
{
    /// <summary>
    /// One folder of the picture library (HMI/Config/ResourcesConfig/Resources.xml): its name,
    /// Chinese name, path under the program folder and number (-1 for a nested folder).
    /// </summary>
    public class ResourceItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CNName { get; set; }
        public string Path { get; set; }
    }
}
