namespace Hmi.LabelImport
{
    /// <summary>
    /// Outcome of one import call; only Success means labels were filled in.
    /// One class for all callers: the panel compares a result with ImportReturn.Success, the
    /// importers fill in success, Rows and Message, or InportStatus and Msg.
    /// </summary>
    public class ImportReturn
    {
        public enum ImportStatusType
        {
            /// <summary>
            /// At least one label was read from the file.
            /// </summary>
            Success,
            /// <summary>
            /// failed to open selected file
            /// </summary>
            FileOpenError,
            /// <summary>
            /// no label has been read
            /// </summary>
            AnalyzeError,
            dataVarCountIsZero,
            Failure
        }

        public static ImportReturn Success => new ImportReturn { InportStatus = ImportStatusType.Success };
        public static ImportReturn FileOpenError => new ImportReturn { InportStatus = ImportStatusType.FileOpenError };
        public static ImportReturn AnalyzeError => new ImportReturn { InportStatus = ImportStatusType.AnalyzeError };
        public static ImportReturn dataVarCountIsZero => new ImportReturn { InportStatus = ImportStatusType.dataVarCountIsZero };

        public ImportStatusType InportStatus { get; set; }

        public bool success
        {
            get { return InportStatus == ImportStatusType.Success; }
            set { InportStatus = value ? ImportStatusType.Success : ImportStatusType.Failure; }
        }

        public int Rows { get; set; }

        public string Message { get; set; }

        public string Msg
        {
            get { return Message; }
            set { Message = value; }
        }

        public bool HasHeaderRecord { get; set; }

        /// <summary>
        /// Two results are equal when their status is; null (no result) equals no status.
        /// </summary>
        public static bool operator ==(ImportReturn a, ImportReturn b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return a.InportStatus == b.InportStatus;
        }

        public static bool operator !=(ImportReturn a, ImportReturn b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as ImportReturn;
        }

        public override int GetHashCode()
        {
            return (int)InportStatus;
        }
    }
}
