namespace Hmi.BaseTool
{
    /// <summary>
    /// A project font name such as "宋体 bold italic" as the family name that FontManager.SysFonts
    /// knows ("宋体"), or with the bold kept ("宋体 bold"), since a bold face is its own font file.
    /// </summary>
    public static class FontStatic
    {
        public static string ToFontString(this string fontName)
        {
            return ToFontStringExceptBold(fontName).Replace(" bold", "");
        }

        public static string ToFontStringExceptBold(this string fontName)
        {
            return (fontName ?? string.Empty).Replace(" italic", "").Trim();
        }
    }
}
