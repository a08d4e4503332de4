using CsvHelper.Configuration;
using LanguageService;

namespace Hmi.LabelImport
{
    /// <summary>
    /// Column map of a tag export: the five columns by their titles, by default the ones
    /// StringResources gives.
    /// </summary>
    public class MitsubishiGXLabelMapping : ClassMap<OmronNJLabelModel>
    {
        public MitsubishiGXLabelMapping()
            : this(StringResources.Label_Table_Name, StringResources.Label_Table_Notes, StringResources.Label_Table_DataType,
                   StringResources.Label_Table_Address, StringResources.Label_Table_Comment)
        {
        }

        public MitsubishiGXLabelMapping(string name, string notes, string dataType, string address, string comment)
        {
            Map(m => m.Name).Name(name);
            Map(m => m.Notes).Name(notes);
            Map(m => m.DataType).Name(dataType);
            Map(m => m.Address).Name(address);
            Map(m => m.Comment).Name(comment);
        }
    }
}
