/*
 * Imports a tab-separated label export for one device. The header row is checked first, then the
 * open reader is handed to OmronLabelImport.InportGXLabelCsv, which fills the caller's list
 * through the ref parameter. A header with the wrong column count comes back as an ImportReturn
 * with Failure status and a message. An empty file or an unreadable header makes the method return
 * null instead.
 */
using System.Collections.Generic;
using System.Linq;

using Hmi.Project.Modules;
using System.IO;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;
using Hmi.LabelImport.Interface;

namespace Hmi.LabelImport.LabelImpl
{
    class OmronEIPSet : BaseImpl
    {
        public override string Filter
        {
            get
            {
                return LanguageService.StringResources.File_Filter_Csv;
            }
        }

        internal override ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<OmronEIPLabel> Vars)
        {
            // The same config object sets the delimiter of the header reader below and is passed
            // on to the row importer.
            var inportConfigData = new InportConfigData();
            inportConfigData.ProtocolName = this.ProtocolName;
            inportConfigData.Delimiter = "\t";
            var ret = new ImportReturn();
            ret.HasHeaderRecord = true;

            //解析CSV的标头，用于设置序列化类
            using (var textReaderHeader = File.OpenText(path))
            using (var csvReaderHeader = new CsvHelper.CsvReader(textReaderHeader, new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture) { Delimiter = inportConfigData.Delimiter }))
            {
                // A file with no first record returns null rather than an ImportReturn with
                // Failure status.
                if (!csvReaderHeader.Read())//将数据读入缓冲区。如果已读入数据并且尚未提前，则返回 false。
                {
                    return null;
                }
                //当时遇到数据空行时返回 false。
                if (!csvReaderHeader.ReadHeader())
                {
                    return null;
                }

                var headers = csvReaderHeader.HeaderRecord;

                // Blank header cells are dropped, and both the raw and the cleaned count must
                // equal colcount, so a blank cell makes the header invalid. Example: five cells
                // with the third blank give 5 raw and 4 clean, and the import fails.
                var cleanHeaders = (from h in headers
                                    where !string.IsNullOrWhiteSpace(h)
                                    select h).ToList();
                // The reader is made with the delimiter of inportConfigData, so a tab-separated
                // export is expected to have five columns.
                var colcount = csvReaderHeader.Configuration.Delimiter == "\t" ? 5 : 4;
                if (headers.Length != colcount || cleanHeaders.Count != colcount)
                {
                    ret.InportStatus = ImportReturn.ImportStatusType.Failure;
                    ret.Msg = Main.InvalidCSVHeaders;
                }
                else
                {
                    switch (ProtocolName)
                    {
                        case GlobalConst.Omron_NJ_Protocol_Prex:
                            // The cleaned headers must match the localized column names in exactly
                            // this order: name, notes, data type, address, comment. Any other
                            // order or text skips the import, and ret is returned without a
                            // Failure status being set here.
                            if (cleanHeaders[0] == LanguageService.StringResources.Label_Table_Name &&
                                cleanHeaders[1] == LanguageService.StringResources.Label_Table_Notes &&
                                cleanHeaders[2] == LanguageService.StringResources.Label_Table_DataType &&
                                cleanHeaders[3] == LanguageService.StringResources.Label_Table_Address &&
                                cleanHeaders[4] == LanguageService.StringResources.Label_Table_Comment)
                            {
                                MitsubishiGXLabelMapping map = new MitsubishiGXLabelMapping(LanguageService.StringResources.Label_Table_Name,
                                                                                           LanguageService.StringResources.Label_Table_Notes,
                                                                                           LanguageService.StringResources.Label_Table_DataType,
                                                                                           LanguageService.StringResources.Label_Table_Address,
                                                                                           LanguageService.StringResources.Label_Table_Comment);
                                // Vars is passed by ref, so the importer works on the caller's own
                                // list, using the reader after its header has already been read.
                                OmronLabelImport.InportGXLabelCsv<MitsubishiGXLabelMapping, OmronNJLabelModel>(ref Vars, prjDev, csvReaderHeader, inportConfigData);
                            }
                            break;

                        default:
                            break;
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// Returns an empty string here; LoadLabels switches on this value, so a subclass picks the
        /// parsing branch by overriding it.
        /// </summary>
        protected virtual string ProtocolName { get { return ""; } }
    }
}
