namespace LanguageService
{
    /// <summary>
    /// Texts of the label import: the file filter and the column titles of a tag export.
    /// </summary>
    public static class StringResources
    {
        public static string File_Filter_Csv { get { return "CSV文件(*.csv;*.txt)|*.csv;*.txt"; } }
        public static string Label_Table_Name { get { return "Name"; } }
        public static string Label_Table_Notes { get { return "Notes"; } }
        public static string Label_Table_DataType { get { return "DataType"; } }
        public static string Label_Table_Address { get { return "Address"; } }
        public static string Label_Table_Comment { get { return "Comment"; } }
    }
}
