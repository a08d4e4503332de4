using System.Data;
using System.IO;

namespace Hmi.Frame.Kit
{
    public static class DataUtils
    {
        /// <summary>
        /// The first table of an XML text as a DataTable: one row per record element, one column
        /// per child element. Null or empty text gives an empty table.
        /// </summary>
        public static DataTable XmlToDataTable(string xml)
        {
            var set = new DataSet();
            if (!string.IsNullOrEmpty(xml))
            {
                using (var reader = new StringReader(xml))
                    set.ReadXml(reader);
            }
            return set.Tables.Count > 0 ? set.Tables[0] : new DataTable();
        }
    }
}
