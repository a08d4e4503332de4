using System.Collections.Generic;

namespace Hmi.Builder.Compile.CheckerModel
{
    /// <summary>
    /// One text of the system text table, in each language
    /// </summary>
    public class StringResModel
    {
        public string ID { get; set; }

        public StringClassEnum StringClassType { get; set; }

        public List<StringResLanguage> TextLanguageList { get; set; } = new List<StringResLanguage>();
    }
}
