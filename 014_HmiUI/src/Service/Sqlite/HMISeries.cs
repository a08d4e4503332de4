namespace Hmi.UI.Service.Sqlite
{
    /// <summary>
    /// A panel series of the program database (table hmi_series): its number and name.
    /// </summary>
    public class HMISeries
    {
        public int ID { get; set; }
        public string Series { get; set; }
    }
}
