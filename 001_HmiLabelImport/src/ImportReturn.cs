namespace Hmi.LabelImport
{
    /// <summary>
    /// Outcome of one import call; only Success means labels were filled in.
    /// </summary>
    public enum ImportReturn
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
        AnalyzeError
    }
}
