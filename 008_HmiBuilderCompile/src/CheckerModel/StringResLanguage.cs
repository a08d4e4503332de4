namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// The text of a StringResModel in one language, with its remark
    /// </summary>
    public class StringResLanguage
    {
        public string TextLanguage { get; set; }

        public string TextContentUnicode { get; set; }

        public string TextRemark { get; set; }
    }
}
