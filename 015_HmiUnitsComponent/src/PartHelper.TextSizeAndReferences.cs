/*
 * Fits text to control bounds by choosing font sizes, measures text for string resources, and
 * keeps the project's string, macro, recipe and window usage records in step with a control.
 * GetFontSize scales the font by the ratio of control size to measured text size and snaps the
 * result to FontSizeCollection. It then walks that list down or up with GetTextSize until the text
 * just fits. GetTextSize sums per-character widths through GetMaxWidth, which caches them in the
 * static htFont tables, and takes height as line height times the largest line count. The
 * reference methods clear, add or update entries keyed by control name and window number.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Units.ControlStyle;
using System;
using Hmi.Project.Control.DataTableControl;
using System.ComponentModel.Design;
using Hmi.Units.Component.FunctionKey;

namespace Hmi.Units.Component
{
    public partial class PartHelper
    {
        /// <summary>
        /// 根据控件大小适配字体大小
        /// </summary>
        /// <returns></returns>
        public static float GetFontSize(System.Drawing.Graphics g, string[] texts, XJFont font, int width, int height)
        {
            // Null or empty text, or a non-positive width or height, leaves the font size
            // unchanged.
            if (texts == null || texts.Length <= 0 || width <= 0 || height <= 0)
                return font.Size;

            // The name Font Creator Program is measured as 微软雅黑; GetTextSize makes the same
            // substitution, but only for that exact name.
            var fontName = font.Name == "Font Creator Program" ? "微软雅黑" : font.Name;

            //原始文本宽高
            var s = PartHelper.GetTextSize(g, texts, fontName, font.Size);

            // For valid input GetTextSize keeps the width at least 1. Example: a 200x40 control
            // and 100x20 text give rates 2.0 and 2.0.
            var rateX = (float)width / s.Width;
            var rateY = (float)height / s.Height;

            //缩放宽高后文本字体大小
            var newSizePX = ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0 ? (int)font.Size : ConvertHelper.PtToPx(font.Size);
            // Font unit 0 means sizes are already in pixels; otherwise the point size is converted
            // to pixels first. The smaller rate is used so that both dimensions fit. Example: 12
            // px with rates 2.5 and 1.5 gives round(18) = 18.
            newSizePX = (int)System.Math.Round(newSizePX * System.Math.Min(rateX, rateY));

            // The size is clamped to 4..400 px, the same range FontSizeCollection is built from,
            // so the IndexOf lookup below can find it.
            if (newSizePX < 4)
            {
                newSizePX = 4;
            }
            else if (newSizePX > 400)
            {
                newSizePX = 400;
            }

            // The size is converted back to the project's unit, so it is comparable with the
            // FontSizeCollection entries.
            var newSize = ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0 ? newSizePX : ConvertHelper.PxToPt(newSizePX);

            // An estimate already at the minimum is returned without any search.
            if (newSize == _minFontSize)
                return newSize;

            //获取缩小化文本宽高
            var newTextSize = PartHelper.GetTextSize(g, texts, fontName, newSize);

            //计算文本字体大小索引
            var index = PartHelper.FontSizeCollection.IndexOf(newSize);

            // A size that is not in the list falls back to _minFontSize.
            if (index == -1)
                return _minFontSize;

            // The proportional estimate is only a starting point. If the real measured text
            // overflows, smaller list entries are tried in turn.
            if (newTextSize.Width > width || newTextSize.Height > height)//新文本宽高大于控件宽高
            {
                //查找文本字体大小表
                for (int i = index - 1; i >= 0; i--)
                {
                    // The minimum entry is returned without being measured, so _minFontSize is the
                    // floor even if the text still overflows at that size.
                    if (FontSizeCollection[i] == _minFontSize)
                    {
                        return _minFontSize;
                    }

                    // calcEmpty true makes blank text still count a full line height, so the fit
                    // test is not passed by the height-1 shortcut in GetTextSize.
                    var news = PartHelper.GetTextSize(g, texts, fontName, FontSizeCollection[i], true);

                    if (news.Width <= width && news.Height <= height)
                    {
                        return FontSizeCollection[i];
                    }
                }
            }
            else if (newTextSize.Width < width && newTextSize.Height < height)//新文本宽高小于控件宽高
            {
                //查找文本字体大小表
                for (int i = index + 1; i < FontSizeCollection.Count; i++)
                {
                    // When growing, the first larger size that overflows ends the search. If every
                    // larger size fits, the loop ends and the original estimate is returned, not
                    // the largest fitting size.
                    var news = PartHelper.GetTextSize(g, texts, fontName, FontSizeCollection[i], true);

                    if (news.Width > width || news.Height > height)
                    {
                        // i starts at index + 1, so i - 1 is at worst the estimate itself.
                        return FontSizeCollection[i - 1];
                    }
                }
            }

            // This is reached when the estimate fits but touches a bound exactly (equal width or
            // height), or when the growing loop runs off the end of the list.
            return newSize;
        }

        /// <summary>
        /// Mutates the given style in place and returns the same object. With no MutiStyles,
        /// DefaultText is fitted into the bounds. Otherwise each sub-style is fitted to its own
        /// text, built by FontHelper.SplicingStringMuti for index i, and the top-level Fonts.Size
        /// is left unchanged.
        /// </summary>
        public static StringStyle CalcEachFontSize(System.Drawing.Graphics g, StringRes res, StringStyle style, int width, int height)
        {
            if (style.MutiStyles == null)
            {
                style.Fonts.Size = GetFontSize(g, res.DefaultText, style.Fonts, width, height);
            }
            else
            {
                for (int i = 0; i < style.MutiStyles.Count; i++)
                {
                    var text = FontHelper.SplicingStringMuti(res, i);
                    var s = style.MutiStyles[i];
                    s.Fonts.Size = GetFontSize(g, text, s.Fonts, width, height);
                }
            }

            return style;
        }

        /// <summary>
        /// A lazily built, ascending list of candidate font sizes in the project's unit. Pixel mode
        /// holds the integers 4..400. Point mode holds PxToPt of each of those integers, without
        /// repeats. The list is stored in a static field and shared by every caller.
        /// </summary>
        public static List<float> FontSizeCollection
        {
            get
            {
                // The list is rebuilt when it is missing or when its first entry no longer equals
                // _minFontSize. A change of font unit alone does not trigger a rebuild unless that
                // first entry also changes.
                if (PartHelper._fontSizeCollection == null || PartHelper._fontSizeCollection[0] != PartHelper._minFontSize)
                {
                    PartHelper._fontSizeCollection = new System.Collections.Generic.List<float>();
                    if (ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0)
                    {
                        for (var i = 4; i < 401; i++)
                        {
                            PartHelper._fontSizeCollection.Add(i);
                        }
                    }
                    else
                    {
                        for (var i = 4; i < 401; i++)
                        {
                            var s = ConvertHelper.PxToPt(i);

                            // Contains skips a value that PxToPt has already produced for a
                            // smaller pixel size. This keeps the entries distinct, so IndexOf
                            // finds a single position.
                            if (!PartHelper._fontSizeCollection.Contains(s))
                            {
                                PartHelper._fontSizeCollection.Add(s);
                            }
                        }
                    }
                }

                return PartHelper._fontSizeCollection;
            }
        }

        /// <summary>
        /// Returns the smallest box the text needs at _minFontSize. With sub-styles, each
        /// sub-style's text is measured in its own font name, and the largest width and largest
        /// height are combined, even when they come from different sub-styles.
        /// </summary>
        public static System.Drawing.Size CalcMinSizeByFont(Graphics g, StringRes res, StringStyle style)
        {
            if (res == null || style == null)
                return System.Drawing.Size.Empty;

            if (style.MutiStyles == null)
            {
                // The StringRes overload is used so that label-table and manual text sources are
                // measured the same way as elsewhere.
                return GetTextSize(g, res, style.Fonts.Name, _minFontSize);
            }
            else
            {
                int width = 0;
                int height = 0;
                for (var i = 0; i < style.MutiStyles.Count; i++)
                {
                    StringStyle s = style.MutiStyles[i];
                    string text = FontHelper.SplicingStringMuti(res, i);
                    var size = GetTextSize(g, text, s.Fonts.Name, _minFontSize);
                    height = Math.Max(size.Height, height);
                    width = Math.Max(size.Width, width);
                }

                return new System.Drawing.Size(width, height);
            }
        }

        /// <summary>
        /// 根据控件大小适配字体大小
        /// </summary>
        /// <returns></returns>
        public static float GetFontSize(System.Drawing.Graphics g, string texts, XJFont font, int width, int height)
        {
            // Wraps the single string in a one-element array, so one line-count and width path
            // serves both overloads.
            return GetFontSize(g, new string[] { texts }, font, width, height);
        }

        /// <summary>
        /// Selects the width cache in htFonts for the project's font unit. The cache is shared
        /// static state, nested as font name, then character (or '中' for every Chinese character),
        /// then size, then width.
        /// </summary>
        static Hashtable htFont
        {
            get
            {
                // If the project or its Info is null, FontUnit is null and GetValueOrDefault gives
                // 0.
                var fontUnit = ((HMIProject_V3)UIHelper.Ins.Project)?.Info?.FontUnit;
                return htFonts[fontUnit.GetValueOrDefault()];
            }
        }

        /// <summary>
        /// 根据文本内容计算文本宽高
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static System.Drawing.Size GetTextSize(System.Drawing.Graphics g, string[] texts, string font, float size, bool calcEmpty = false)
        {
            // Returns Size.Empty (0x0) for a null Graphics, null or empty texts, an empty font
            // name or a non-positive size.
            if (g == null || texts == null || texts.Length <= 0 || string.IsNullOrEmpty(font) || size <= 0)
            {
                return System.Drawing.Size.Empty;
            }

            if (font == "Font Creator Program")
                font = "微软雅黑";

            Size s = System.Drawing.Size.Empty;
            // The width is kept at least 1, so GetFontSize can divide by it.
            s.Width = Math.Max(GetMaxWidth(g, texts, font, size), 1);

            // count is the largest number of '\n'-separated lines in any entry, and never less
            // than 1.
            int count = GetMaxHeight(texts);

            //文本对象:空 或 null 时 
            if (string.IsNullOrWhiteSpace(string.Join(string.Empty, texts)) && !calcEmpty)
            {
                // Text that is all blank gets height 1 unless calcEmpty is set. The search loops
                // in GetFontSize set it, so their fit tests see a real line height.
                s.Height = 1;
            }
            else
            {
                // Height is the height of one line multiplied by the line count. Example: three
                // lines at a line height of 16 give 48.
                s.Height = HmiRenderHelper.GetHeight(g, font, size) * count;
            }

            return s;
        }

        /// <summary>
        /// Returns the largest integer font size whose line height fits in height. It starts from a
        /// proportional estimate and steps down by 1. Example: size 10 with line height 14 and a
        /// target of 30 gives rate 2.14 and estimate 21, then tries 21, 20 and so on. It never
        /// searches upward, and an estimate of 0 or less is returned as is.
        /// </summary>
        public static int GetTextHeight(System.Drawing.Graphics g, XJFont font, int height)
        {
            // The font size is truncated to an integer for this reference measurement.
            int size = HmiRenderHelper.GetHeight(g, font.Name, (int)font.Size);
            float rate = (float)height / size;

            int newSize = (int)(font.Size * rate);

            for (int i = newSize; i > 0; i--)
            {
                int newSizeHeight = HmiRenderHelper.GetHeight(g, font.Name, i);

                if (newSizeHeight <= height)
                    return i;
            }

            return newSize;
        }

        /// <summary>
        /// Returns the longest line across all entries. Multi-line entries are split on '\n' and
        /// checked recursively. Null or empty entries are skipped, ties keep the first line found,
        /// and the result is empty when nothing qualifies.
        /// </summary>
        private static string GetMaxLength(string[] array)
        {
            string maxString = string.Empty;

            for (int i = 0; i < array.Length; i++)
            {
                if (string.IsNullOrEmpty(array[i]))
                    continue;

                string[] s = array[i].Split('\n');

                if (s.Length > 1)
                {
                    var temp = GetMaxLength(s);

                    if (maxString.GetLength() < temp.GetLength())
                        maxString = temp;
                }
                else if (s.Length == 1)
                {
                    if (maxString.GetLength() < s[0].GetLength())
                        maxString = s[0];
                }
            }
            return maxString;
        }

        /// <summary>
        /// Width of the widest line, computed as the sum of cached per-character widths rather than
        /// one measurement of the whole string. Null or empty entries are skipped, so the result is
        /// 0 when nothing is measured.
        /// </summary>
        private static int GetMaxWidth(System.Drawing.Graphics g, string[] texts, string font, float size)
        {
            int maxWidth = 0;

            foreach (var text in texts)
            {
                int width = 0;
                
                if (string.IsNullOrEmpty(text))
                    continue;

                var s = text.Split('\n');

                if (s.Length == 1)
                {
                    if (string.IsNullOrEmpty(s[0]))
                        continue;

                    // Each font name gets its own character table the first time it is seen,
                    // inside the table for the current font unit.
                    if (!htFont.ContainsKey(font))
                    {
                        htFont.Add(font, new Hashtable());
                    }
                    Hashtable arg = (Hashtable)htFont[font];

                    foreach (var charItem in s[0].ToCharArray())
                    {
                        var cha = new string(charItem, 1);

                        // All Chinese characters share the single key '中'. The width measured for
                        // the first Chinese character at a given size is reused for every Chinese
                        // character at that size.
                        if (LanguageHelper.Ins.HasChinese(cha))
                        {
                            if (arg.ContainsKey('中'))
                            {
                                var dic = arg['中'] as Hashtable;
                                // On a cache hit the stored width is added. On a miss the
                                // character is measured with HmiRenderHelper.GetWidth and the
                                // width is stored under this size.
                                if (dic.ContainsKey(size))
                                {
                                    width += (int)(dic[size]);
                                }
                                else
                                {
                                    var count = HmiRenderHelper.GetWidth(g, cha, font, size);
                                    dic.Add(size, count);

                                    width += count;
                                }
                            }
                            else
                            {
                                var count = HmiRenderHelper.GetWidth(g, cha, font, size);
                                var item = new Hashtable
                                {
                                        { size, count }
                                };
                                arg.Add('中', item);

                                width += count;
                            }
                        }
                        else
                        {
                            // Any other character is cached under itself, so each distinct
                            // character is measured once per font, size and font unit.
                            if (arg.ContainsKey(charItem))
                            {
                                var dic = arg[charItem] as Hashtable;
                                if (dic.ContainsKey(size))
                                {
                                    width += (int)(dic[size]);
                                }
                                else
                                {
                                    var count = HmiRenderHelper.GetWidth(g, cha, font, size);
                                    dic.Add(size, count);

                                    width += count;
                                }
                            }
                            else
                            {
                                var count = HmiRenderHelper.GetWidth(g, cha, font, size);
                                var item = new Hashtable
                                    {
                                        { size, count }
                                    };
                                arg.Add(charItem, item);

                                width += count;
                            }
                        }
                    }
                }

                else if (s.Length > 1)
                {
                    // Multi-line text recurses with its lines as an array, which yields the width
                    // of the widest line.
                    width = Math.Max(width, GetMaxWidth(g, s, font, size));
                }

                maxWidth = Math.Max(maxWidth, width);
            }

            return maxWidth;
        }

        /// <summary>
        /// Returns the largest line count among non-empty entries, and at least 1. Example: "a\nb"
        /// and "c" give 2. A trailing '\n' adds an empty line to the count.
        /// </summary>
        private static int GetMaxHeight(string[] array)
        {
            int height = 1;

            for (int i = 0; i < array.Length; i++)
            {
                if (string.IsNullOrEmpty(array[i]))
                    continue;

                string[] s = array[i].Split('\n');

                if (s.Length > height)
                    height = s.Length;
            }

            return height;
        }

        /// <summary>
        /// 根据文本内容计算文本宽高
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static System.Drawing.Size GetTextSize(System.Drawing.Graphics g, string text, string font, float size)
        {
            // calcEmpty stays false here, so blank text measures as height 1.
            return GetTextSize(g, new string[] { text }, font, size);
        }

        /// <summary>
        /// 获取StringRes文本自适应控件的宽高
        /// </summary>
        /// <param name="g"></param>
        /// <param name="res"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static System.Drawing.Size GetTextSize(System.Drawing.Graphics g, StringRes res, string font, float size)
        {
            // The text source is chosen in priority order: LabelName (the status table), then
            // TableNo/RowNo (the label table), then ManualTxts. Hidden text always reports 1x1.
            if (res == null)
                return Size.Empty;

            System.Drawing.Size s = System.Drawing.Size.Empty;

            if (!res.IsTextVisble)
            {
                s.Width = 1;
                s.Height = 1;
                return s;
            }

            if (!string.IsNullOrEmpty(res.LabelName))
            {
                var label = ProjectControl.Instance.ProjectDataTableControl.StringStatusTableControl.GetItem(res.LabelName);
                if (label != null)
                {
                    // Each language is measured on its own and the maximum width and height are
                    // kept. s starts as Empty, so a label with no languages gives 0x0.
                    foreach (var langText in label.Langs)
                    {
                        var langSize = GetTextSize(g, langText, font, size);
                        s.Width = Math.Max(s.Width, langSize.Width);
                        s.Height = Math.Max(s.Height, langSize.Height);
                    }
                }
            }
            else if (res.TableNo >= 0 && res.RowNo >= 0)
            {
                var labelTable = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetStringLabelTableControl(res.TableNo);
                if (labelTable != null)
                {
                    var label = labelTable.GetItem(res.RowNo);
                    if (label != null)
                    {
                        // All languages of the row are measured together. The width is that of the
                        // widest line, and the height uses the largest line count among them.
                        s = PartHelper.GetTextSize(g, label.Langs, font, size);
                    }
                }
            }
            else
            {
                // ManualTxts is measured only when no label name and no valid table/row pair is
                // set.
                s = PartHelper.GetTextSize(g, res.ManualTxts, font, size);
            }

            return s;
        }

        /// <summary>
        /// 通过样式获取StringRes文本自适应控件的宽高
        /// </summary>
        /// <param name="g"></param>
        /// <param name="res"></param>
        /// <param name="font"></param>
        /// <param name="index">状态</param>
        /// <returns></returns>
        public static Size GetTextSizeMuti(Graphics g, StringRes res, StringStyle csses, int status = -1)
        {
            // Measures each style at its own font size. A size below _minFontSize is raised to it,
            // and that change is written into the style passed in. status is passed through to
            // SplicingStringMuti.
            if (res == null || csses == null)
                return Size.Empty;

            if (csses.MutiStyles == null)
            {
                // A single style is measured through the StringRes overload, so label and manual
                // sources apply here too.
                if (csses.Fonts.Size < _minFontSize) csses.Fonts.Size = _minFontSize;

                return GetTextSize(g, res, csses.Fonts.Name, csses.Fonts.Size);
            }
            else
            {
                int width = 0;
                int height = 0;
                for (var i = 0; i < csses.MutiStyles.Count; i++)
                {
                    StringStyle s = csses.MutiStyles[i];
                    if (s.Fonts.Size < _minFontSize) s.Fonts.Size = _minFontSize;
                    string text = FontHelper.SplicingStringMuti(res, i, status);
                    var size = GetTextSize(g, text, s.Fonts.Name, s.Fonts.Size);
                    height = Math.Max(size.Height, height);
                    width = Math.Max(size.Width, width);
                }

                return new System.Drawing.Size(width, height);
            }
        }

        /// <summary>
        /// Each style is measured with its array index as the status. Example: styles [a, b]
        /// measure a with status 0 and b with status 1. Width and height start at 1, so a non-empty
        /// array never yields a zero dimension.
        /// </summary>
        public static Size GetTextSizeMuti(Graphics g, StringRes res, StringStyle[] csses)
        {
            if (res == null || csses == null || csses.Length == 0)
                return Size.Empty;

            int width = 1;
            int height = 1;
            for (var i = 0; i < csses.Length; i++)
            {
                StringStyle s = csses[i];
                var size = GetTextSizeMuti(g, res, s, i);
                height = Math.Max(size.Height, height);
                width = Math.Max(size.Width, width);
            }

            return new System.Drawing.Size(width, height);
        }

        public static Size GetTextSizeMuti(Graphics g, StringRes res, List<StringStyle> csses)
        {
            if (res == null || csses == null || csses.Count <= 0)
                return Size.Empty;

            // Converts the list to an array and delegates to the array overload, so both share one
            // index-as-status rule.
            return PartHelper.GetTextSizeMuti(g, res, csses.ToArray());
        }

        /// <summary>
        /// 加载当前控件的默认资源
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ctrlName"></param>
        /// <param name="winNo"></param>
        public static void LoadDefault(ref ResIdRef id, string ctrlName, int winNo)
        {
            // Finds the first shape with the given control name in window winNo. id is left
            // unchanged when no shape matches or when the shape's config is not a
            // UnitDefCtrlConfig.
            var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
            var shape = win.shapes.Find(t => t.CtrlName == ctrlName);

            if (shape == null)
                return;

            var control = shape as BaseSelectedControl;
            var s = control?.GetConfig() as UnitDefCtrlConfig;
            if (s != null)
            {
                // The default resource at index 0 replaces the caller's reference.
                id = s.GetDefaultRes(0);
            }
        }

        /// <summary>
        /// 删除数据绑定命令
        /// </summary>
        /// <param name="idRef"></param>
        public static void DeleteDatavarCmd(params DataVarIdRef[] idRefs)
        {
            // For each non-empty reference, the offset link on the resolved data variable is
            // cleared and the reference's VarInfo is detached. Empty references are skipped.
            var source = new Dictionary<DataVarIdRef, DataVarInfo>();
            var offset = new Dictionary<DataVarInfo, DataVarInfo>();
            foreach (var idRef in idRefs)
            {
                if (idRef.IsEmpty)
                    continue;

                var dataVar = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(idRef);
                if (dataVar.OffsetDataVar != null)
                    dataVar.OffsetDataVar = null;

                idRef.VarInfo = null;
            }
        }

        /// <summary>
        /// 删除指定设备绑定的变量
        /// </summary>
        /// <param name="deviceId"></param>
        public static void DelDevVarInfo(int deviceId)
        {
            if (UIHelper.Ins.Project == null)
                return;

            foreach (var dataVarInfo in ProjectControl.Instance.ProjectPortVarControl.EnumlateAllShapesDatavarInfo())
            {
                if (dataVarInfo != null && dataVarInfo.DevId == deviceId)
                {
                    var type = dataVarInfo.DataType;
                    dataVarInfo.DevId = 0;
                    dataVarInfo.DBId = 0;
                    // The register type is chosen by the enum name of the data type: "Bit" gets 0,
                    // and any other type gets RegTypes.VarOffset.
                    dataVarInfo.RegType = (short)(((VarDataTypes)dataVarInfo.DataType).ToString() == "Bit" ? 0 : (short)RegTypes.VarOffset);
                    dataVarInfo.Addr = 0;
                    dataVarInfo.Addr2 = -1;
                    dataVarInfo.DataFmt = (short)DigitalFmts.Signed;
                    dataVarInfo.UsedLabelName = string.Empty;
                    dataVarInfo.UsedLabelType = LabelUsedType.NoUsedLabel;
                }
            }

            // Matching label names are collected first and removed afterwards, so nothing is
            // removed while the label enumeration is still running.
            var invalids = new List<string>();
            foreach (var label in ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel())
            {
                if (label.DataVar.DevId == deviceId)
                {
                    invalids.Add(label.LabelName);
                }
            }
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            foreach (var name in invalids)
            {
                // Each user label bound to the device is removed by name after
                // RefreshLabelRefMessage has run.
                ProjectControl.Instance.ProjectPortVarControl.RemoveUserLabel(name);
            }
        }

        /// <summary>
        /// 添加文本引用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ctrlName"></param>
        /// <param name="winno"></param>
        public static void UpdateReses(List<StringRes> reses, string ctrlName, int winno)
        {
            // Rebuilds a control's string references. All of the control's entries in both tables
            // are cleared first, then one entry is added per resource. A resource with both a
            // label name and a valid table/row pair is registered in both tables. Window numbers
            // below 1 are ignored.
            if (string.IsNullOrEmpty(ctrlName) || winno < 1)
            {
                return;
            }

            UIHelper.Ins.Project.DataTables.StrStatusDT.RemoveUsedCtrl(ctrlName, winno);
            UIHelper.Ins.Project.DataTables.StrLabelDT.RemoveUsedCtrl(ctrlName, winno);

            foreach (var res in reses)
            {
                if (res == null)
                {
                    continue;
                }

                if (!string.IsNullOrEmpty(res.LabelName))
                {
                    UIHelper.Ins.Project.DataTables.StrStatusDT.AddUsedCtrl(res.LabelName, ctrlName, winno);
                }
                if (res.TableNo >= 0 && res.RowNo >= 0)
                {
                    UIHelper.Ins.Project.DataTables.StrLabelDT.AddUsedCtrl(res.TableNo, res.RowNo, ctrlName, winno);
                }
            }
        }

        /// <summary>
        /// Single-resource variant. A present source updates the control's entry in its table, and
        /// an absent source removes the control from that table. The two tables are handled
        /// independently.
        /// </summary>
        public static void UpdateRes(StringRes res, string ctrlName, int winno)
        {
            if ((res == null) || (string.IsNullOrEmpty(ctrlName)) || winno < 1)
            {
                return;
            }

            if (!string.IsNullOrEmpty(res.LabelName))
            {
                UIHelper.Ins.Project.DataTables.StrStatusDT.UpdateUsedCtrl(res.LabelName, ctrlName, winno);
            }
            else
            {
                UIHelper.Ins.Project.DataTables.StrStatusDT.RemoveUsedCtrl(ctrlName, winno);
            }

            if (res.TableNo >= 0 && res.RowNo >= 0)
            {
                UIHelper.Ins.Project.DataTables.StrLabelDT.UpdateUserCtrl(res.TableNo, res.RowNo, ctrlName, winno);
            }
            else
            {
                UIHelper.Ins.Project.DataTables.StrLabelDT.RemoveUsedCtrl(ctrlName, winno);
            }
        }

        /// <summary>
        /// 去掉文本引用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ctrlName"></param>
        /// <param name="winno"></param>
        public static void RemoveRes(string ctrlName, int winno)
        {
            // Clears the control's entries in both string tables. An empty name or a window number
            // below 1 does nothing.
            if (string.IsNullOrEmpty(ctrlName) || winno < 1)
            {
                return;
            }
            UIHelper.Ins.Project.DataTables.StrStatusDT.RemoveUsedCtrl(ctrlName, winno);
            UIHelper.Ins.Project.DataTables.StrLabelDT.RemoveUsedCtrl(ctrlName, winno);
        }

        /// <summary>
        /// 编译工程前需调用的函数
        /// </summary>
        /// <param name="res"></param>
        public static void CompileStringRes(StringRes res)
        {
            // Rewrites TableNo and RowNo in place to the values IndexOf returns for them. If
            // either lookup gives -1, both become -1, so the resource no longer counts as
            // table-bound. Calling it again feeds the rewritten values back into IndexOf.
            if (res == null)
                return;

            if (res.TableNo >= 0 && res.RowNo >= 0)
            {
                var y = UIHelper.Ins.Project.DataTables.StrLabelDT.IndexOf(res.TableNo);
                var x = UIHelper.Ins.Project.DataTables.StrLabelDT.IndexOf(res.TableNo, res.RowNo);

                if (y != -1 && x != -1)
                {
                    // The IndexOf results are narrowed to short to match the resource fields.
                    res.TableNo = (short)y;
                    res.RowNo = (short)x;
                }
                else
                {
                    res.TableNo = -1;
                    res.RowNo = -1;
                }
            }
        }

        /// <summary>
        /// 编译时判断模式后修改固化字体
        /// </summary>
        /// <param name="fontStyle"></param>
        public static void FixedFontName(StringStyle fontStyle)
        {
            // Fonts that are not fixed are left alone. Fixed names become Font Creator Program
            // with " bold" and/or " italic" added from the style flags. Example: Bold|Italic gives
            // "Font Creator Program bold italic". The measuring code substitutes only the bare
            // name, not these suffixed forms.
            if (!fontStyle.Fonts.IsFontFixed)
                return;

            string font = "Font Creator Program";
            if (fontStyle.Style.HasFlag(System.Drawing.FontStyle.Bold)) font += " bold";
            if (fontStyle.Style.HasFlag(System.Drawing.FontStyle.Italic)) font += " italic";
            fontStyle.Fonts.Name = font;

            if (fontStyle.MutiStyles != null)
            {
                // Each sub-style is renamed from its own style flags, whatever its own IsFontFixed
                // value is.
                fontStyle.MutiStyles.ForEach(x =>
                {
                    var name = "Font Creator Program";
                    if (x.Style.HasFlag(System.Drawing.FontStyle.Bold)) name += " bold";
                    if (x.Style.HasFlag(System.Drawing.FontStyle.Italic)) name += " italic";
                    x.Fonts.Name = name;
                });
            }
        }

        public static void SetFontFixed(StringStyle fontStyle)
        {
            // The font counts as fixed when the project does not use Unicode. Sub-styles take the
            // parent's flag. Fixed fonts are renamed to 微软雅黑 plus style suffixes, and names are
            // left unchanged when the font is not fixed.
            fontStyle.Fonts.IsFontFixed = !ProjectControl.Instance.ProjectSystemSetControl.IsUnicodeUsed();

            if (fontStyle.Fonts.IsFontFixed)
            {
                string font = "微软雅黑";
                if (fontStyle.Style.HasFlag(System.Drawing.FontStyle.Bold)) font += " bold";
                if (fontStyle.Style.HasFlag(System.Drawing.FontStyle.Italic)) font += " italic";
                fontStyle.Fonts.Name = font;
            }

            if (fontStyle.MutiStyles != null)
            {
                fontStyle.MutiStyles.ForEach(x =>
                {
                    x.Fonts.IsFontFixed = fontStyle.Fonts.IsFontFixed;

                    if (fontStyle.Fonts.IsFontFixed)
                    {
                        string name = "微软雅黑";
                        if (x.Style.HasFlag(System.Drawing.FontStyle.Bold)) name += " bold";
                        if (x.Style.HasFlag(System.Drawing.FontStyle.Italic)) name += " italic";
                        x.Fonts.Name = name;
                    }
                });
            }
        }

        /// <summary>
        /// 更新数据结构集合中的相关引用
        /// </summary>
        /// <param name="reses"></param>
        /// <param name="ctrlName"></param>
        /// <param name="winno"></param>
        public static void UpdateFunctions(List<BaseFuncRes>[] reses, string ctrlName, int winno)
        {
            // Registers the control as a user of every macro, recipe and window that its key
            // functions refer to. Unlike UpdateReses, no existing entries are removed first. Macro
            // names keep duplicates, so AddUsedCtrls may run more than once for the same name.
            // Recipe names and window numbers are de-duplicated by Union.
            List<string> macroNames = new List<string>();
            IEnumerable<string> recipeNames = new List<string>();
            IEnumerable<int> windows = new List<int>();

            foreach (var res in reses)
            {
                if (res == null)
                {
                    continue;
                }

                //宏按键
                macroNames.AddRange(res.Where(n => (n as FunctionCallKeyFunc) != null && (n as FunctionCallKeyFunc).FuncName != "Nop")
                    .Select(n => (n as FunctionCallKeyFunc).FuncName));

                //配方
                IEnumerable<string> recipes = res.Select(func =>
                {
                    if (func is DownLoadRecipeKeyFunc)
                    {
                        return ((func as DownLoadRecipeKeyFunc)).RecipeName;
                    }
                    else if (func is UpLoadRecipeKeyFunc)
                    {
                        return ((func as UpLoadRecipeKeyFunc)).RecipeName;
                    }

                    // Functions that are not recipe functions yield an empty string, which the
                    // registration loop skips.
                    return string.Empty;
                });
                // Union removes repeated names and is evaluated lazily, when the foreach below
                // enumerates recipeNames.
                recipeNames = recipeNames.Union(recipes.Where(t => t != "Nop"));

                //页面
                IEnumerable<int> winnos = res.Select(func =>
                {
                    if (func is CloseWinKeyFunc)
                    {
                        return ((CloseWinKeyFunc)func).WinNo;
                    }
                    else if (func is OpenWinKeyFunc)
                    {
                        // An open-window function with the OpenWindow action refers to
                        // ExchangeWinNo. Any other action refers to PopUpWinNo.
                        return ((OpenWinKeyFunc)func).Action == (int)WinActionType.OpenWindow
                            ? ((OpenWinKeyFunc)func).ExchangeWinNo
                            : ((OpenWinKeyFunc)func).PopUpWinNo;
                    }
                    else if (func is SwitchScreenKeyFunc)
                    {
                        // A screen switch counts only for the OpenWindow action. Otherwise it
                        // yields the sentinel -1, which is filtered out.
                        return ((SwitchScreenKeyFunc)func).Action == (int)WindowOperType.OpenWindow
                            ? ((SwitchScreenKeyFunc)func).WinNo
                            : -1;
                    }

                    return -1;
                });

                // The -1 sentinels are dropped and the window numbers are merged without repeats
                // across all lists.
                windows = windows.Union(winnos.Where(t => t != -1));
            }

            foreach (var item in macroNames)
            {
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }
                UIHelper.Ins.Project.Macros.AddUsedCtrls(item, ctrlName, winno);
            }

            foreach (var item in recipeNames)
            {
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }
                UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(item, ctrlName, winno);
            }

            foreach (var item in windows)
            {
                if (item == -1)
                {
                    continue;
                }
                ProjectControl.Instance.ProjectPagesControl.AddWinUsedCtrl(item, ctrlName, winno);
            }
        }

        /// <summary>
        /// Gives the tab headers the 微软雅黑 font at 9 and every page the 宋体 font at 9. New Font
        /// objects are created on each call.
        /// </summary>
        public static void SetTabFont(TabControl tab)
        {
            tab.Font = new System.Drawing.Font("微软雅黑", 9);

            for (var i = 0; i < tab.TabPages.Count; i++)
            {
                tab.TabPages[i].Font = new System.Drawing.Font("宋体", 9);
            }
        }

        /// <summary>
        /// 设置numericUpDown控件的值
        /// </summary>
        /// <param name="nud"></param>
        /// <param name="value"></param>
        public static void SetNumValue(NumericUpDown nud, decimal value)
        {
            // Clamps to Minimum..Maximum before assigning, because NumericUpDown.Value throws
            // ArgumentOutOfRangeException outside that range.
            if (value > nud.Maximum)
            {
                nud.Value = nud.Maximum;
            }
            else if (value < nud.Minimum)
            {
                nud.Value = nud.Minimum;
            }
            else
            {
                nud.Value = value;
            }
        }

        /// <summary>
        /// Clamps value into min..max. max is checked first. Example: 15 with max 10 and min 0
        /// gives 10.
        /// </summary>
        public static void SetIntValue(ref int obj, int value, int max, int min)
        {
            if (value > max)
            {
                obj = max;
            }
            else if (value < min)
            {
                obj = min;
            }
            else
            {
                obj = value;
            }
        }
    }
}
