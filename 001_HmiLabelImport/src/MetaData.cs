using System.Collections.Generic;
using CsvHelper.Configuration;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Mitsubishi;

namespace Hmi.LabelImport
{
    /// <summary>
    /// Import tables: the column maps of a label export by protocol name and template (GX Works2
    /// for the serial and MC protocols, GX Works3 for SLMP), and the IEC type a CodeSys base type
    /// stands for, keyed by the lower-case base type.
    /// </summary>
    internal static class MetaData
    {
        public static readonly Dictionary<string, Dictionary<string, Dictionary<string, ClassMap>>> ImportAddressMap =
            new Dictionary<string, Dictionary<string, Dictionary<string, ClassMap>>>
            {
                { "FP0", Template(new FX3UMap()) },
                { "MCProtocol", Template(new FX3UMap()) },
                { "SLMP", Template(new FX5UMap()) },
            };

        public static readonly Dictionary<string, string> BaseType2IecTypeMapping = new Dictionary<string, string>
        {
            { "bool", "BOOL" }, { "bit", "BOOL" },
            { "byte", "BYTE" }, { "word", "WORD" }, { "dword", "DWORD" }, { "lword", "LWORD" },
            { "sint", "SINT" }, { "usint", "USINT" }, { "int", "INT" }, { "uint", "UINT" },
            { "dint", "DINT" }, { "udint", "UDINT" }, { "lint", "LINT" }, { "ulint", "ULINT" },
            { "real", "REAL" }, { "lreal", "LREAL" },
            { "string", "STRING" }, { "wstring", "WSTRING" },
            { "time", "TIME" }, { "ltime", "LTIME" }, { "date", "DATE" }, { "tod", "TOD" }, { "dt", "DT" },
            { "time_of_day", "TOD" }, { "date_and_time", "DT" },
        };

        static Dictionary<string, Dictionary<string, ClassMap>> Template(ClassMap addressMap)
        {
            return new Dictionary<string, Dictionary<string, ClassMap>>
            {
                { "亚控导入模板", new Dictionary<string, ClassMap> { { "地址配置", addressMap } } }
            };
        }
    }
}
