/*
 * Works out which characters each font must hold, builds reduced or copied font files from those
 * character sets, and checks whether a font can draw a given text. The FontManager overloads get
 * text from SplicingString or SplicingStringMuti, which read the project's status table, its label
 * table or the resource's manual texts. They merge that text, without duplicates, into a
 * caller-owned dictionary keyed by font. The VerifyFont overloads compare text against the
 * character map that GetFontChars reads and keeps in the static FontsCache. When characters are
 * missing, they ask in a Yes/No dialog whether to switch the affected style, or language slot, to
 * a fixed default font name. CroppedString writes the resulting font file into a Font folder under
 * the temporary path, named after the project's MD5Str.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hmi.Project;
using Hmi.Project.Res;
using Hmi.Project.Units.Style;
using Hmi.BaseTool;
using Hmi.Project.DataTables;
using System.IO;
using Hmi.Core.Tool;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// All members are static. The shared state is FontsCache, keyed by the string ToFontString
    /// returns, plus the project reached through UIHelper.Ins.Project, which the string-table
    /// lookups need to be loaded. GetFontChars adds a cache entry only on success, so a font whose
    /// lookup failed is tried again on the next call.
    /// </summary>
    public class FontHelper
    {
        /// <summary>
        /// 字体使用字典  犟词: 字体名称  犟值: 文本内容
        /// </summary>
        public static Dictionary<string, string> FontsCache = new Dictionary<string, string>();
        /// <summary>
        /// 用于获取当前项目中所使用的字体信息
        /// </summary>
        /// <param name="fonts"></param>
        /// <param name="str"></param>
        /// <param name="style"></param>
        public static void FontManager(Dictionary<string, string> fonts, string str, StringStyle css)
        {
            // Merges str into the character set of each font the style uses. The stored set goes
            // first, so characters keep their first-seen order after deduplication: stored "ab"
            // plus str "bca" gives "abbca", then "abc".
            StringBuilder stbfont = new StringBuilder();
            // With multi-style on, each entry of MutiStyles gets the same str; otherwise only the
            // style's own font gets it.
            if (css.MultiStyleUsed)
            {
                foreach (StringStyle cstyle in css.MutiStyles)
                {
                    string cfontstr = cstyle.Fonts.Name.ToFontStringExceptBold();
                    // A font seen for the first time is registered with an empty set, so the
                    // indexer assignment below updates a key that exists.
                    if (fonts.ContainsKey(cfontstr))
                        stbfont.Append(fonts[cfontstr]);
                    else
                        fonts.Add(cfontstr, string.Empty);
                    stbfont.Append(str);
                    fonts[cfontstr] = DeleteDuplicateString(stbfont.ToString());
                    // One builder is reused across fonts, so it has to be cleared; otherwise one
                    // font's characters would carry into the next key.
                    stbfont.Clear();
                }
            }
            else //不开启多语言
            {
                string fontstr = css.Fonts.Name.ToFontStringExceptBold();
                if (fonts.ContainsKey(fontstr))
                    stbfont.Append(fonts[fontstr]);
                else
                    fonts.Add(fontstr, string.Empty);
                stbfont.Append(str);
                // The dictionary value is replaced, not appended to, because the builder already
                // began with the old value.
                string bfonts = DeleteDuplicateString(stbfont.ToString());
                fonts[fontstr] = bfonts;
            }
        }
        /// <summary>
        /// 获取过滤后的所有文本多语种的字体 包括变量控制的文本 手动输入的文本 变量控制的皮肤输出文本 变量控制皮肤使用文本等
        /// </summary>
        /// <param name="fonts"></param>
        /// <param name="reses"></param>
        /// <param name="style"></param>
        public static void FontManager(Dictionary<string, string> fonts, List<StringRes> reses, StringStyle css)
        {
            // With multi-style on, language slot i of every resource is charged to the font of
            // MutiStyles[i]. SplicingStringMuti gets no state here, so its state-dependent
            // branches add nothing.
            if (css.MultiStyleUsed)
            {
                for (int i = 0; i < css.MutiStyles.Count; i++)
                {
                    // A new builder per slot keeps the fonts apart, because each one starts from
                    // its own stored set.
                    StringBuilder stbfont = new StringBuilder();
                    string cfontstr = css.MutiStyles[i].Fonts.Name.ToFontStringExceptBold();
                    if (fonts.ContainsKey(cfontstr))
                        stbfont.Append(fonts[cfontstr]);
                    else
                        fonts.Add(cfontstr, string.Empty);

                    foreach (var res in reses)
                    {
                        // Resources flagged IsEmpty add no characters.
                        if (res.IsEmpty)
                            continue;

                        string txt = SplicingStringMuti(res, i);
                        stbfont.Append(txt);
                    }
                    fonts[cfontstr] = DeleteDuplicateString(stbfont.ToString());
                }
            }
            else
            {
                StringBuilder stbfont = new StringBuilder();
                string fontstr = css.Fonts.Name.ToFontStringExceptBold();
                if (fonts.ContainsKey(fontstr))
                    stbfont.Append(fonts[fontstr]);
                else
                    fonts.Add(fontstr, string.Empty);

                foreach (var res in reses)
                {
                    if (res.IsEmpty)
                        continue;

                    // With no state given, SplicingString collects every state and every language
                    // of the resource, and all of it goes to the one font.
                    string txt = SplicingString(res);
                    stbfont.Append(txt);
                }
                string bfonts = DeleteDuplicateString(stbfont.ToString());
                fonts[fontstr] = bfonts;
            }
        }
            /// <summary>
            /// 获取多语种的字体 包括变量控制的文本 手动输入的文本 变量控制的皮肤输出文本 变量控制皮肤使用文本等
            /// </summary>
            /// <param name="fonts"></param>
            /// <param name="res"></param>
            /// <param name="styles"></param>
            public static void FontManager(Dictionary<string, string> fonts, StringRes res, List<StringStyle> csses)
        {
            // Each position in csses is used as a state index of res, so style i is charged with
            // the text of state i. If CheckIsMuti finds res is not table-driven for that style,
            // the whole state text goes to the style's own font. Otherwise the text is split by
            // language across MutiStyles.
            for (int i = 0; i < csses.Count; i++)
            {
                StringStyle css = csses[i];
                if (!CheckIsMuti(res, css))
                {
                    StringBuilder stbfont = new StringBuilder();
                    string cfontstr = css.Fonts.Name.ToFontStringExceptBold();
                    if (fonts.ContainsKey(cfontstr))
                        stbfont.Append(fonts[cfontstr]);
                    else
                        fonts.Add(cfontstr, string.Empty);

                    string txt = SplicingString(res, i);
                    stbfont.Append(txt);

                    fonts[cfontstr] = DeleteDuplicateString(stbfont.ToString());
                    continue;
                }
                // j is the language slot and i the state, so the font of MutiStyles[j] receives
                // language j of state i.
                for (int j = 0; j < css.MutiStyles.Count; j++)
                {
                    StringBuilder stbfont = new StringBuilder();
                    StringStyle cvStyle = css.MutiStyles[j];
                    string fontstr = cvStyle.Fonts.Name.ToFontStringExceptBold();
                    if (fonts.ContainsKey(fontstr))
                        stbfont.Append(fonts[fontstr]);
                    else
                        fonts.Add(fontstr, string.Empty);

                    string txt = SplicingStringMuti(res, j, i);
                    stbfont.Append(txt);

                    string bfonts = DeleteDuplicateString(stbfont.ToString());
                    fonts[fontstr] = bfonts;
                }
            }
        }
        public static void FontManager(Dictionary<string, string> fonts, StringRes res, StringStyle css)
        {
            // Same split as the list overload, but with no state: text that is not table-driven
            // goes entirely to the style's font, and table-driven text is split by language slot.
            if (!CheckIsMuti(res, css))
            {
                StringBuilder stbfont = new StringBuilder();
                string fontstr = css.Fonts.Name.ToFontStringExceptBold();
                if (fonts.ContainsKey(fontstr))
                    stbfont.Append(fonts[fontstr]);
                else
                    fonts.Add(fontstr, string.Empty);

                string txt = SplicingString(res);
                stbfont.Append(txt);

                fonts[fontstr] = DeleteDuplicateString(stbfont.ToString());

                return;
            }
            for (int i = 0; i < css.MutiStyles.Count; i++)
            {
                StringBuilder stbfont = new StringBuilder();
                StringStyle cvStyle = css.MutiStyles[i];
                string fontstr = cvStyle.Fonts.Name.ToFontStringExceptBold();
                if (fonts.ContainsKey(fontstr))
                    stbfont.Append(fonts[fontstr]);
                else
                    fonts.Add(fontstr, string.Empty);

                // Without a state, a status-table entry adds nothing here, while a label-table row
                // adds its language i.
                string txt = SplicingStringMuti(res, i);
                stbfont.Append(txt);

                string bfonts = DeleteDuplicateString(stbfont.ToString());
                fonts[fontstr] = bfonts;
            }
        }

        /// <summary>
        /// 检查指定文本是否使用了变量控制多语言文本
        /// </summary>
        /// <param name="res"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        private static bool CheckIsMuti(StringRes res, StringStyle css)
        {
            // True only when MutiStyles exists and res resolves to a status-table entry (by
            // LabelName) or a label-table row (by TableNo and RowNo). MultiStyleUsed is not read
            // here.
            if (css.MutiStyles == null || res == null)
                return false;
            // A non-empty LabelName takes precedence: when it is set, TableNo and RowNo are not
            // looked at, even if the status lookup finds nothing.
            if (!string.IsNullOrEmpty(res.LabelName))
            {
                var item = UIHelper.Ins.Project.DataTables.StrStatusDT.Get(res.LabelName);
                if (item != null)
                    return true;
            }
            else if (res.TableNo >= 0 && res.RowNo >= 0)
            {
                var item = UIHelper.Ins.Project.DataTables.StrLabelDT.Get(res.TableNo, res.RowNo);
                if (item != null)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 单控件 针对多语种 对匹配的文本进行字符串拼接
        /// </summary>
        /// <param name="res"></param>
        /// <param name="index"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string SplicingStringMuti(StringRes res, int index, int state = -1)
        {
            // Returns the text of a single language: index picks the language and state picks the
            // status. The result is empty for null res, for slots out of range and for empty
            // entries.
            if (res == null)
                return string.Empty;
            StringBuilder txt = new StringBuilder();
            if (!string.IsNullOrEmpty(res.LabelName))
            {
                var item = UIHelper.Ins.Project.DataTables.StrStatusDT.Get(res.LabelName);
                if (item != null)//变量控制
                {
                    // Status entries are indexed as Langs[state][index]; with the default state of
                    // -1 nothing is appended.
                    if (state >= 0 && state < item.Langs.Count())//指定状态
                    {
                        if (index >= 0 && index < item.Langs[state].Count<string>() && !string.IsNullOrEmpty(item.Langs[state][index]))
                        {
                            txt.Append(item.Langs[state][index]);
                        }
                    }
                }
                else //非变量控制
                {
                    // LabelName is set but not found in the status table: the manual texts are
                    // indexed by state only, and index is ignored.
                    if (state >= 0 && state < res.ManualTxts.Length)
                    {
                        if (!string.IsNullOrEmpty(res.ManualTxts[state]))
                        {
                            txt.Append(res.ManualTxts[state]);
                        }
                    }
                }
            }
            else if (res.TableNo >= 0 && res.RowNo >= 0)
            {
                var item = UIHelper.Ins.Project.DataTables.StrLabelDT.Get(res.TableNo, res.RowNo);
                if (item != null)
                {
                    // Label-table rows hold one text per language and no states, so state is
                    // ignored here.
                    if (index >= 0 && index < item.Langs.Count<string>() && !string.IsNullOrEmpty(item.Langs[index]))
                    {
                        txt.Append(item.Langs[index]);
                    }
                }
            }
            else
            {
                // Without a valid state, all manual texts are joined; null or empty ones add
                // nothing to the builder.
                if (state >= 0 && state < res.ManualTxts.Length)
                {
                    if (!string.IsNullOrEmpty(res.ManualTxts[state]))
                    {
                        txt.Append(res.ManualTxts[state]);
                    }
                }
                else
                {
                    foreach (var item in res.ManualTxts)
                    {
                        txt.Append(item);
                    }
                }
            }
            return txt.ToString();
        }
        public static string SplicingString(StringRes res, int state = -1)
        {
            // Unlike SplicingStringMuti, gathers all languages. Example: a status entry with Langs
            // [["A","B"],["C","D"]] gives "CD" for state 1 and "ABCD" for state -1 or any state
            // out of range. Empty entries are skipped.
            if (res == null)
                return string.Empty;
            StringBuilder txt = new StringBuilder();
            if (!string.IsNullOrEmpty(res.LabelName))
            {
                var item = UIHelper.Ins.Project.DataTables.StrStatusDT.Get(res.LabelName);
                if (item != null)//变量控制
                {
                    if (state >= 0 && state < item.Langs.Count())//指定状态
                    {
                        foreach (string ch in item.Langs[state])
                        {
                            if (string.IsNullOrEmpty(ch))
                                continue;
                            txt.Append(ch);
                        }
                    }
                    else//多状态
                    {
                        // With no valid state, every state is walked in order, so the result can
                        // repeat characters; callers remove duplicates.
                        foreach (string[] chs in item.Langs)
                        {
                            foreach (string cch in chs)
                            {
                                if (string.IsNullOrEmpty(cch))
                                    continue;
                                txt.Append(cch);
                            }
                        }
                    }
                }
                else //非变量控制 手动输出文本
                {
                    if (state >= 0 && state < res.ManualTxts.Length)
                    {
                        if (!string.IsNullOrEmpty(res.ManualTxts[state]))
                        {
                            txt.Append(res.ManualTxts[state]);
                        }
                    }
                    else
                    {
                        // Same state rule applied to plain manual texts when LabelName does not
                        // resolve.
                        foreach (var manualTxt in res.ManualTxts)
                        {
                            if (string.IsNullOrEmpty(manualTxt))
                                continue;
                            txt.Append(manualTxt);
                        }
                    }
                }
            }
            else if (res.TableNo >= 0 && res.RowNo >= 0)//文本符号表
            {
                // Label-table rows carry no states, so every language of the row is joined
                // whatever state is.
                var item = UIHelper.Ins.Project.DataTables.StrLabelDT.Get(res.TableNo, res.RowNo);
                if (item != null)//变量控制
                {
                    foreach (var text in item.Langs)
                    {
                        if (string.IsNullOrEmpty(text))
                            continue;
                        txt.Append(text);
                    }
                }
                else//非变量控制 手动输出文本
                {
                    // When the label-table row is missing, only the first manual text is used,
                    // regardless of state.
                    if (res.ManualTxts.Length > 0 && !string.IsNullOrEmpty(res.ManualTxts[0]))
                    {
                        txt.Append(res.ManualTxts[0]);
                    }
                }
            }
            else //一般为控件实例化过程中的 各种字体
            {
                // No label and no table reference: manual texts are chosen by state, or all of
                // them are joined.
                if (state >= 0 && state < res.ManualTxts.Length)
                {
                    if (!string.IsNullOrEmpty(res.ManualTxts[state]))
                    {
                        txt.Append(res.ManualTxts[state]);
                    }
                }
                else
                {
                    foreach (var item in res.ManualTxts)
                    {
                        txt.Append(item);
                    }
                }
            }
            return txt.ToString();
        }

        /// <summary>
        /// 字体裁剪 根据text生成新的ttf字库
        /// </summary>
        /// <param name="txtPath">txt的文件路径</param>
        /// <param name="ttfPath">ttf的文件路径</param>
        /// <param name="ttfName">裁剪后的后的ttf字体名称</param>
        [Obsolete]
        public static string CroppedString(string txtPath, string ttfPath, string ttfName, int type)
        {
            // Empty string for empty arguments or a missing source font; otherwise the output path
            // <TemporaryPath><MD5Str>\Font\<ttfName>.ttf, filled with glyphs for the characters
            // read from txtPath.
            if (string.IsNullOrEmpty(txtPath) || string.IsNullOrEmpty(ttfPath))
                return string.Empty;

            SfntlyFontHelper sfHelper = new SfntlyFontHelper();
            //ttf字体裁剪路径
            StringBuilder cppath = new StringBuilder();
            cppath.AppendFormat("{0}.ttf", ttfName);
            // The project's MD5Str names a separate subfolder per project under the temporary
            // path.
            string ttfPathCut = ConstValueBase.TemporaryPath + UIHelper.Ins.Project.Info.MD5Str;
            ttfPathCut += @"\Font\" + cppath.ToString();

            //字体文件不存在返回空字符串
            if (!File.Exists(ttfPath))
            {
                return string.Empty;
            }
            //进行字体裁剪
            sfHelper.ClipFont(ReadFile(txtPath), ttfPath, ttfPathCut);
            return ttfPathCut;
        }
        /// <summary>
        /// 通过使用的字符串 内部开外部关 通过依赖中处理各种加号下的路径 则不需要考虑type
        /// </summary>
        /// <param name="text"></param>
        /// <param name="ttfPath"></param>
        /// <param name="ttfName"></param>
        /// <returns></returns>
        public static string CroppedString(string text, string ttfPath, string ttfName)
        {
            // Returns an empty string for empty arguments or a missing source font, null if
            // clipping or copying throws, and the output path otherwise, so callers can tell the
            // three cases apart.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(ttfPath))
                return string.Empty;
            SfntlyFontHelper sfHelper = new SfntlyFontHelper();
            //ttf字体裁剪路径
            string folderPath = ConstValueBase.TemporaryPath + UIHelper.Ins.Project.Info.MD5Str + @"\Font\";
            // The Font folder is created before ClipFont or File.Copy write into it.
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            // 如果不存在的文件内 则直接写个空字符串 不影显示
            if (!File.Exists(ttfPath))
            {
                return string.Empty;
            }
            string ttfPathCut = Path.Combine(folderPath, ttfName + ".ttf");
            try
            {
                // IsCropped decides per font name whether to subset the font to the characters in
                // text or keep the whole font.
                if (Hmi.Core.Tool.FontManager.IsCropped(ttfName))
                {
                    sfHelper.ClipFont(text, ttfPath, ttfPathCut);
                }
                else //如果不裁剪则直接复制字体 供与Cpper使用
                {
                    // Overwrite is allowed, so a file of the same name from an earlier run is
                    // replaced.
                    File.Copy(ttfPath, ttfPathCut, true);
                }
            }
            catch (Exception ex)
            {
                sfHelper = null;
                GC.Collect();
                return null;
            }
            finally
            {
                sfHelper = null;
            }
            //进行字体裁剪
            return ttfPathCut;
        }
        #region 字体检查相关函数

        /// <summary>
        /// 读取文本文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static string ReadFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return string.Empty;
            StringBuilder txtBuilder = new StringBuilder();

            // Lines are appended without their line breaks, so the result is just the characters
            // of the file, which is all ClipFont is given.
            StreamReader reader = new StreamReader(path, Encoding.Default);
            string txt;
            while ((txt = reader.ReadLine()) != null)
            {
                txtBuilder.Append(txt);
            }
            reader.Close();
            return txtBuilder.ToString();
        }

        /// <summary>
        /// 写入文本文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="txt"></param>
        private static void WriteFile(string path, string str)
        {
            if (string.IsNullOrEmpty(path))
                return;
            //如果文件不存在
            if (!File.Exists(path))
            {
                // An empty file is created first; the writer then replaces the whole content
                // because append is false.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                fs.Close();
            }
            StreamWriter writer = new StreamWriter(path, false, Encoding.Default);
            writer.Write(str);
            writer.Flush();
            writer.Close();
            writer.Dispose();
        }

        /// <summary>
        /// 去除重复的字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string DeleteDuplicateString(string str)
        {
            // Distinct keeps the first occurrence of each UTF-16 char in order, so "abca" becomes
            // "abc". Characters above U+FFFF are compared as separate surrogate halves.
            var charSet = str.ToList().Distinct().ToArray();
            return new string(charSet);
        }

        #region 字符统计方式

        /// <summary>
        /// 获取字体文件中的全部文本
        /// </summary>
        /// <param name="fontName">>字体名称</param>
        /// <returns></returns>
        private static string GetFontChars(string fontName)
        {
            // A cache hit returns the earlier result for this font string without touching disk.
            if (FontsCache.ContainsKey(fontName))
                return FontsCache[fontName];

            if (!Hmi.Core.Tool.FontManager.SysFonts.ContainsKey(fontName))
            {
                LoggingService.Error("操作系统不包含字体" + fontName);
                return string.Empty;
            }
            // SysFonts maps a font name to paths; slot 0 is preferred, and slot 1 is used when
            // slot 0 is null.
            string path = Hmi.Core.Tool.FontManager.SysFonts[fontName][0] ?? Hmi.Core.Tool.FontManager.SysFonts[fontName][1];
            if (path == null || !File.Exists(path))
            {
                LoggingService.Error(fontName + "字体路径为空");
                return string.Empty;
            }
            // Only the first typeface that yields a GlyphTypeface is read, and the method returns
            // right after caching it; other typefaces in the same file are not merged.
            var fontFamilies = System.Windows.Media.Fonts.GetFontFamilies(path);
            foreach (var p in fontFamilies)
            {
                var ctypefaces = p.GetTypefaces();
                foreach (var item in ctypefaces)
                {
                    GlyphTypeface gtypeface;
                    if (!item.TryGetGlyphTypeface(out gtypeface))
                    {
                        continue;
                    }
                    StringBuilder str = new StringBuilder();
                    var charMaps = gtypeface.CharacterToGlyphMap;
                    foreach (var cu in charMaps.Keys)
                    {
                        // CharacterToGlyphMap keys are code points, so each is turned back into a
                        // string, and those above U+FFFF become surrogate pairs.
                        str.Append(GetStringByUnicode(cu));
                    }
                    FontsCache.Add(fontName, str.ToString());
                    return str.ToString();
                }
            }
            // Empty when no typeface gives a glyph face; callers then treat every character as
            // unsupported.
            return string.Empty;
        }

        /// <summary>
        /// 根据unicode获取字符串 一般情况下都是utf-32
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetStringByUnicode(int key)
        {
            // Code points below 0x10000 fit in one UTF-16 char.
            if (key < 65536)//不使用utf-32
            {
                return Convert.ToString((char)key);
            }
            else //使用utf-32
            {
                string hight = (0xD800 + ((key - 0x10000) >> 10 & 0x3ff)).ToString("X");

                string low = (0xDC00 + ((key - 0x10000) & 0x3ff)).ToString("X");

                return Regex.Unescape(string.Format("\\u{0}\\u{1}", hight, low));
            }
        }
        #endregion


        /// <summary>
        /// 文本内容是否合法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool VerifyFont(string text, StringStyle css)
        {
            // The key comes from ToFontString, not the ExceptBold form FontManager uses.
            var fontstr = css.Fonts.Name.ToFontString();
            string fontAllChar = GetFontChars(fontstr);
            string chetext = DeleteDuplicateString(text);
            StringBuilder exchars = new StringBuilder();
            foreach (var item in chetext)
            {
                // CR and LF are skipped because line breaks are not glyphs the font has to supply.
                if (item == '\r' || item == '\n')
                    continue;
                if (!fontAllChar.Contains(item))
                    exchars.Append(item);
            }
            if (exchars.Length == 0)
                return true;
            else
            {
                // Yes replaces the style's font name with the fixed default and counts as success.
                // No leaves the style as it is and returns false.
                var result = System.Windows.Forms.MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("字体[{0}]无法显示 \"{1}\", 是否恢复默认字体(Y/N)"), fontstr, exchars.ToString()), LanguageHelper.Ins.GetValueFromText("警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (result == System.Windows.Forms.DialogResult.No)
                    return false;
                else
                {
                    css.Fonts.Name = "微软雅黑";
                    return true;
                }
            }
        }

        /// <summary>
        /// 文本内容是否合法（重载）
        /// </summary>
        /// <param name="text"></param>
        /// <param name="fontname"></param>
        /// <returns></returns>
        public static bool VerifyFont(string text, string fontname)
        {
            // Same check with no dialog and no change to any style; it stops at the first missing
            // character and returns true for text without characters to check.
            var fontstr = fontname.ToFontString();
            string fontAllChar = GetFontChars(fontstr);
            string chetext = DeleteDuplicateString(text);
            foreach (var item in chetext)
            {
                if (item == '\r' || item == '\n')
                    continue;
                if (!fontAllChar.Contains(item))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 获取不能正常显示的字符
        /// </summary>
        /// <param name="text"></param>
        /// <param name="fontname"></param>
        /// <returns></returns>
        public static string GetInvalidateText(string text, string fontname)
        {
            // Returns each unsupported character once, in first-seen order, or an empty string
            // when all can be drawn.
            var fontstr = fontname.ToFontString();
            string fontAllChar = GetFontChars(fontstr);
            string chetext = DeleteDuplicateString(text);
            StringBuilder exchars = new StringBuilder();
            foreach (var item in chetext)
            {
                if (item == '\r' || item == '\n')
                    continue;
                if (!fontAllChar.Contains(item))
                    exchars.Append(item);
            }
            return exchars.ToString();
        }

        /// <summary>
        /// 检查指定文本集的字体使用情况
        /// </summary>
        /// <param name="res"></param>
        /// <param name="css"></param>
        /// <returns></returns>
        public static bool VerifyFont(StringRes res, StringStyle css)
        {
            // Wraps the style in a one-element list; since the list overload passes the position
            // as state, res is checked for state 0 only.
            return VerifyFont(res, new List<StringStyle>() { css });
        }


        /// <summary>
        /// 检查文本是否能正常显示
        /// </summary>
        /// <param name="reses"></param>
        /// <param name="csses"></param>
        /// <returns></returns>
        public static bool VerifyFont(List<StringRes> reses, List<StringStyle> csses)
        {
            // Resources and styles are paired by position; extra entries in the longer list are
            // not checked.
            List<string> result = new List<string>();
            List<int> failedIndexes = new List<int>();


            // Per-call cache of font character sets, so styles sharing a font trigger a single
            // lookup.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            int i = 0;

            while ((i < reses.Count) && (i < csses.Count))
            {
                var fontstr = csses[i].Fonts.Name.ToFontString();
                string fontAllChar;
                if (dic.ContainsKey(fontstr))
                {
                    fontAllChar = dic[fontstr];
                }
                else
                {
                    fontAllChar = GetFontChars(fontstr);
                    dic.Add(fontstr, fontAllChar);
                }
                // No state is given, so every state and language of the resource is checked
                // against this single font.
                string text = SplicingString(reses[i]);
                string chetext = DeleteDuplicateString(text);

                StringBuilder exchars = new StringBuilder();
                foreach (var item in chetext)
                {
                    if (item == '\r' || item == '\n')
                        continue;
                    if (!fontAllChar.Contains(item))
                        exchars.Append(item);
                }

                if (exchars.Length > 0)
                {
                    result.Add(string.Format(LanguageHelper.Ins.GetValueFromText("字体[{0}]无法显示 \"{1}\""), fontstr, exchars.ToString()));
                    // Failing positions are recorded so the reset below touches only those styles.
                    failedIndexes.Add(i);
                }
                i++;
            }

            // One dialog lists every failing pair. Yes resets all of them together, No changes
            // nothing and returns false.
            if (failedIndexes.Count > 0)
            {
                //提示功能
                var mbresult = System.Windows.Forms.MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("{0}, 是否恢复默认字体(Y/N)"), string.Join(",\r\n", result)), LanguageHelper.Ins.GetValueFromText("警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (mbresult == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
                //恢复默认字体
                foreach (var v in failedIndexes)
                {
                    csses[v].Fonts.Name = "微软雅黑";
                }
            }
            return true;
        }

        /// <summary>
        /// 检查文本是否能正常显示
        /// </summary>
        /// <param name="reses"></param>
        /// <param name="css"></param>
        /// <returns></returns>
        public static bool VerifyFont(List<StringRes> reses, StringStyle css)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            List<int> failedIndexes = new List<int>();
            // With multi-style on, language slot i of each resource whose IsStringUsed is set is
            // checked against the font of MutiStyles[i].
            if (css.MultiStyleUsed)
            {
                for (int i = 0; i < css.MutiStyles.Count; i++)
                {
                    StringBuilder text = new StringBuilder();
                    foreach (var res in reses)
                    {
                        if (res.IsStringUsed)
                        {
                            var item = UIHelper.Ins.Project.DataTables.StrLabelDT.Get(res.TableNo, res.RowNo);
                            // Text comes only from the label-table row given by TableNo and RowNo.
                            if ((item != null) && (!string.IsNullOrEmpty(item.Langs[i])))
                            {
                                text.Append(item.Langs[i]);
                            }
                        }
                    }
                    var supportChars = GetFontChars(css.MutiStyles[i].Fonts.Name.ToFontString());
                    // Characters are not deduplicated here; DeleteDuplicateString runs when the
                    // message is built.
                    var noSupportChar = text.ToString().ToList().FindAll(t => (t != '\r') && (t != '\n') && (!supportChars.Contains(t)));
                    if ((noSupportChar != null) && (noSupportChar.Count > 0))
                    {
                        // Here dic maps a font to its unsupported characters, so slots sharing a
                        // font add to a single message line.
                        if (dic.ContainsKey(css.MutiStyles[i].Fonts.Name.ToFontString()))
                        {
                            dic[css.MutiStyles[i].Fonts.Name.ToFontString()] += string.Join("", noSupportChar);
                        }
                        else
                        {
                            dic.Add(css.MutiStyles[i].Fonts.Name.ToFontString(), string.Join("", noSupportChar));
                        }
                        failedIndexes.Add(i);
                    }
                }
            }
            else
            {
                StringBuilder text = new StringBuilder();
                foreach (var res in reses)
                {
                    text.Append(SplicingString(res));
                }
                var supportChars = GetFontChars(css.Fonts.Name.ToFontString());
                var noSupportChar = text.ToString().ToList().FindAll(t => (t != '\r') && (t != '\n') && (!supportChars.Contains(t)));
                if ((noSupportChar != null) && (noSupportChar.Count > 0))
                {
                    dic.Add(css.Fonts.Name.ToFontString(), string.Join("", noSupportChar.Distinct()));
                    // -1 stands for the style's own font rather than a language slot.
                    failedIndexes.Add(-1);
                }
            }

            if (failedIndexes.Count > 0)
            {
                StringBuilder msg = new StringBuilder();
                foreach (var s in dic)
                {
                    // One line per font, each listing its unsupported characters once.
                    msg.AppendFormat("[{0}]{1} \"{2}\"\r\n", s.Key, LanguageHelper.Ins.GetValueFromText("无法显示"), DeleteDuplicateString(s.Value));
                }
                msg.AppendFormat("{0}(Y/N)?", LanguageHelper.Ins.GetValueFromText("是否恢复默认字体"));

                //提示功能
                var mbresult = System.Windows.Forms.MessageBox.Show(msg.ToString(), LanguageHelper.Ins.GetValueFromText("警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (mbresult == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
                //恢复默认字体
                foreach (var v in failedIndexes)
                {
                    // -1 resets the style's own font; 0 to 7 reset that language slot; other
                    // values are passed over.
                    if (v == -1)
                        css.Fonts.Name = "微软雅黑";
                    else if (v >= 0 && v < 8)
                        css.MutiStyles[v].Fonts.Name = "微软雅黑";
                }
            }

            return true;
        }


        /// <summary>
        /// 检查文本是否能正常显示
        /// </summary>
        /// <param name="res"></param>
        /// <param name="css"></param>
        /// <returns></returns>
        public static bool VerifyFont(StringRes res, List<StringStyle> csses)
        {
            // needChangeFonts maps a position in csses to null, meaning reset the style's own
            // font, or to the language slots to reset. dic is the font character cache shared by
            // the CheckFont calls.
            List<string> result = new List<string>();

            //储存需要更换字体所引用的对象的Key+多语言的Index
            Dictionary<int, List<int>> needChangeFonts = new Dictionary<int, List<int>>();

            Dictionary<string, string> dic = new Dictionary<string, string>();
            
            for (int mainIndex = 0; mainIndex < csses.Count; mainIndex++)
            {
                Tuple<StringBuilder, string> cText = null;
                // For table-driven text, language slots 0 to 7 are checked one by one, each
                // against its own font. mainIndex is passed as the state, so style k is checked
                // against state k of res.
                if (CheckIsMuti(res, csses[mainIndex]))//多语言启用
                {
                    for (int muIndex = 0; muIndex < 8; muIndex++)
                    {
                        cText = CheckFont(ref dic, res, csses[mainIndex].MutiStyles[muIndex], muIndex, mainIndex);
                        if (cText.Item1.Length > 0)
                        {
                            result.Add(string.Format(LanguageHelper.Ins.GetValueFromText("字体[{0}]无法显示 \"{1}\""), cText.Item2, cText.Item1.ToString()));
                            if (!needChangeFonts.ContainsKey(mainIndex))
                                needChangeFonts.Add(mainIndex, new List<int>());
                            needChangeFonts[mainIndex].Add(muIndex);
                        }
                    }
                }
                else
                {
                    cText = CheckFont(ref dic, res, csses[mainIndex], -1, mainIndex);
                    if (cText.Item1.Length > 0)
                    {
                        result.Add(string.Format(LanguageHelper.Ins.GetValueFromText("字体[{0}]无法显示 \"{1}\""), cText.Item2, cText.Item1.ToString()));
                        // mainIndex differs on each iteration, so Add cannot meet a duplicate key.
                        needChangeFonts.Add(mainIndex, null);
                    }
                }
            }

            if (needChangeFonts.Count > 0)
            {
                //提示功能
                var mbresult = System.Windows.Forms.MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("{0}, 是否恢复默认字体(Y/N)"), string.Join(",\r\n", result)), LanguageHelper.Ins.GetValueFromText("警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (mbresult == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
                //恢复默认字体
                foreach (var v in needChangeFonts)
                {
                    // A null value was stored for styles checked without language slots.
                    if (v.Value == null)
                        csses[v.Key].Fonts.Name = "微软雅黑";
                    else
                    {
                        foreach (int vv in v.Value)
                        {
                            csses[v.Key].MutiStyles[vv].Fonts.Name = "微软雅黑";
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the unsupported characters (deduplicated, CR and LF skipped) together with the
        /// font key that was used. On a miss the caller's dic is filled, so later calls in the same
        /// check reuse it.
        /// </summary>
        private static Tuple<StringBuilder, string> CheckFont(ref Dictionary<string, string> dic,StringRes res, StringStyle style,int languageIndex =-1,int state = -1)
        {
            var fontstr = style.Fonts.Name.ToFontString();
            string fontAllChar;
            if (dic.ContainsKey(fontstr))
            {
                fontAllChar = dic[fontstr];
            }
            else
            {
                fontAllChar = GetFontChars(fontstr);
                dic.Add(fontstr, fontAllChar);
            }
            // languageIndex -1 takes every language of the state through SplicingString; otherwise
            // SplicingStringMuti takes only that language.
            var str = languageIndex == -1 ? SplicingString(res, state): SplicingStringMuti(res, languageIndex, state);
            string text = DeleteDuplicateString(str);
            StringBuilder exchars = new StringBuilder();
            foreach (var item in text)
            {
                if (item == '\r' || item == '\n')
                    continue;
                if (!fontAllChar.Contains(item))
                    exchars.Append(item);
            }
            return new Tuple<StringBuilder, string>(exchars, fontstr);
        }
        #endregion
    }
}
