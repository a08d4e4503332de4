using System.Text;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The bytes of one generated data file.
    /// </summary>
    public class BytesData
    {
        public byte[] BytesArray { get; set; }
        public int BytesSize => BytesArray?.Length ?? 0;

        /// <summary>
        /// The data as JSON; no bytes for null or an empty list.
        /// </summary>
        public static BytesData Of(object data) => new BytesData { BytesArray = data == null || data is System.Collections.ICollection c && c.Count == 0 ? null : Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(data)) };
    }
}
