using Newtonsoft.Json;

namespace Hmi.Informationize
{
    /// <summary>
    /// Copies of the settings that a page may change without altering the shared ones.
    /// </summary>
    public class DataOpretion
    {
        public T CopyEntity<T>(T entity)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(entity));
        }
    }
}
