/*
 * Holds a pair of strings: the text shown in the current language (Key) and the value the code
 * uses (OriName).
 */
namespace Hmi.UI
{
    public class FontSelectItem
    {
        /// <summary>
        /// 当前语言值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 代码原值
        /// </summary>
        public string OriName { get; set; }

        /// <summary>
        /// Both values are stored as given, with no checks for null or empty strings.
        /// </summary>
        public FontSelectItem(string key,string oriName)
        {
            Key = key;
            OriName = oriName;
        }
    }
}
