/*
 * Checks that LanguageHelper translates Chinese source text into the UI culture current when it is
 * constructed, leaves untranslated or zh-CN text as it is, and maps displayed text back to source
 * text or enum members.
 */
using System.Globalization;
using System.Threading;
using Hmi.BaseTool;
using Xunit;

namespace Hmi.Tests
{
    public class LanguageHelperTests
    {
        /// <summary>
        /// The helper reads the UI culture when it is built, so the culture is set only around the
        /// constructor and restored in finally so it does not leak into other tests.
        /// </summary>
        private static LanguageHelper For(string culture)
        {
            var before = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try { return new LanguageHelper(); }
            finally { Thread.CurrentThread.CurrentUICulture = before; }
        }

        [Fact]
        public void ChineseSourceTextIsTheKeyOfTheTranslation()
        {
            var en = For("en-US");
            Assert.Equal("en-US", en.GetLanguage());
            Assert.Equal("File", en.GetValueFromText("文件"));
            Assert.Equal("Файл", For("ru-RU").GetValueFromText("文件"));
        }

        [Fact]
        public void UntranslatedTextAndTheSourceLanguageKeepTheSourceText()
        {
            // Text with no translation comes back unchanged.
            Assert.Equal("没有译文", For("en-US").GetValueFromText("没有译文"));
            var zh = For("zh-CN");
            Assert.Equal("zh-CN", zh.GetLanguage());
            Assert.Equal("文件", zh.GetValueFromText("文件"));
        }

        [Fact]
        public void DisplayedTextMapsBackToTheSourceText()
        {
            var en = For("en-US");
            Assert.Equal("编辑", en.GetOriTextFromEnumValueText<Edit>("Edit"));
            Assert.Equal(Edit.编辑, en.GetEnumFromEnumValueText<Edit>("Edit"));
            string value = "View";
            // MatchLanguager replaces the displayed "View" with the source string from the list
            // whose translation matches it.
            en.MatchLanguager(ref value, new System.Collections.Generic.List<string> { "文件", "视图" });
            Assert.Equal("视图", value);
        }

        /// <summary>
        /// The member names are the source texts, so GetEnumFromEnumValueText finds a member by its
        /// translation.
        /// </summary>
        private enum Edit { 文件, 编辑 }
    }
}
