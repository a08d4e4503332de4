namespace Hmi.LabelImport
{
    /// <summary>
    /// Messages of the label import.
    /// </summary>
    internal static class Main
    {
        public static string InvalidCSVHeaders { get { return "CSV文件的标题行不正确。"; } }
    }
}
