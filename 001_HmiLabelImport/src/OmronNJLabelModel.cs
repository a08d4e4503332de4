/*
 * Holds one row of an Omron NJ tag export, filled by a CsvHelper map that binds the five
 * properties to column titles, and turns it into an OmronEIPLabel for a device. ConvertToLabel
 * looks the row's data type up in a fixed table of base types. It then copies the name, type,
 * display format, byte size and comment into the label. A row with no name or an unlisted type
 * yields null, and the importer leaves that row out.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.LabelImport
{
    /// <summary>
    /// One row of an Omron NJ tag export: name, notes, data type, address and comment.
    /// </summary>
    public class OmronNJLabelModel
    {
        /// <summary>
        /// Data type, display format and size in bytes of each NJ base type.
        /// </summary>
        static readonly Dictionary<string, Tuple<VarDataTypes, DigitalFmts, int>> Types = new Dictionary<string, Tuple<VarDataTypes, DigitalFmts, int>>(StringComparer.OrdinalIgnoreCase)
        {
            { "BOOL", Tuple.Create(VarDataTypes.Bit, DigitalFmts.Unsigned, 1) },
            { "BYTE", Tuple.Create(VarDataTypes.Byte, DigitalFmts.Hex, 1) },
            { "SINT", Tuple.Create(VarDataTypes.Byte, DigitalFmts.Signed, 1) },
            { "USINT", Tuple.Create(VarDataTypes.Byte, DigitalFmts.Unsigned, 1) },
            { "WORD", Tuple.Create(VarDataTypes.Word, DigitalFmts.Hex, 2) },
            { "INT", Tuple.Create(VarDataTypes.Word, DigitalFmts.Signed, 2) },
            { "UINT", Tuple.Create(VarDataTypes.Word, DigitalFmts.Unsigned, 2) },
            { "DWORD", Tuple.Create(VarDataTypes.DWord, DigitalFmts.Hex, 4) },
            { "DINT", Tuple.Create(VarDataTypes.DWord, DigitalFmts.Signed, 4) },
            { "UDINT", Tuple.Create(VarDataTypes.DWord, DigitalFmts.Unsigned, 4) },
            { "LWORD", Tuple.Create(VarDataTypes.DDWord, DigitalFmts.Hex, 8) },
            { "LINT", Tuple.Create(VarDataTypes.DDWord, DigitalFmts.Signed, 8) },
            { "ULINT", Tuple.Create(VarDataTypes.DDWord, DigitalFmts.Unsigned, 8) },
            { "REAL", Tuple.Create(VarDataTypes.Float, DigitalFmts.Float, 4) },
            { "STRING", Tuple.Create(VarDataTypes.String, DigitalFmts.Unsigned, 1) },
        };

        /// <summary>
        /// Name is required: ConvertToLabel rejects a null, empty or all-blank value and trims the
        /// rest.
        /// </summary>
        public string Name { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Looked up after trimming and without regard to case, so " dint " finds the DINT entry.
        /// </summary>
        public string DataType { get; set; }
        public string Address { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// The label of this row on the device, or null for a type the panel can't hold.
        /// </summary>
        public OmronEIPLabel ConvertToLabel(PrjDev prjDev)
        {
            Tuple<VarDataTypes, DigitalFmts, int> type;
            // DataType is tested for null before Trim, so such a row returns null instead of
            // throwing; types absent from Types, such as TIME or LREAL, also give null.
            if (string.IsNullOrWhiteSpace(Name) || DataType == null || !Types.TryGetValue(DataType.Trim(), out type))
            {
                return null;
            }
            // Worked case: Name " Speed " with DataType "int" gives NodeName "Speed", BaseType
            // "INT", DataType Word, DataFmt Signed and ShortDataType 2. Desc keeps Comment as
            // read, untrimmed. prjDev is first read here, after every check has passed.
            return new OmronEIPLabel
            {
                NodeName = Name.Trim(),
                TypeClass = "Simple",
                BaseType = DataType.Trim().ToUpper(),
                Desc = Comment,
                DataType = type.Item1,
                DataFmt = type.Item2,
                ShortDataType = type.Item3,
                DeviceID = prjDev.ID
            };
        }
    }
}
