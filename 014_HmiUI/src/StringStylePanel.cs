/*
 * Edits one text style (font family with bold/italic, size with an auto-size option, underline and
 * strikeout, color, alignment and alpha) and converts it to and from a StringStyle.
 * SetFontProperty pushes a StringStyle into the controls with most change handlers detached, and
 * GetFontProperty reads the controls back into a new StringStyle. Bold and italic travel twice: as
 * a suffix on the font name and as FontStyle flags. Each user edit reaches a handler that raises a
 * specific event and, for all but alpha, FontValueChanged. The style list is rebuilt for each
 * family from FontManager.SysFonts, and the alpha track bar and percent combo keep each other in
 * step.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Units.Style;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Markup;
using System.Windows.Media;

namespace Hmi.UI
{
    public partial class StringStylePanel : UserControl
    {
        // 字体列表 IEnumerable<string> FamilyNames 字体可能有不同的语言定义，同一个字体在不同系统语言下显示的字体不一样
        static List<string> _fams = null;
        /// <summary>
        /// Lazily built, process-wide list of WPF system font family names whose language resolves
        /// to the current UI culture. CmbFontStyle_DrawItem uses it to pick a family that can
        /// render the localized style names.
        /// </summary>
        static List<string> zhcnFamilys
        {
            get
            {
                if (_fams == null)
                {
                    try
                    {
                        // The list is assigned before the scan, so a later call never rescans,
                        // even if an exception cut the scan short and left the list partial or
                        // empty.
                        _fams = new List<string>();
                        var zhcn = System.Globalization.CultureInfo.CurrentUICulture;
                        foreach (var family in Fonts.SystemFontFamilies)
                        {
                            foreach (var fam in family.FamilyNames)
                            {
                                // Each family can carry names in several languages; only the name
                                // whose language's specific culture equals the current UI culture
                                // is kept, so a family usually adds at most one entry.
                                var cul = fam.Key.GetSpecificCulture();
                                if (cul.Equals(zhcn))
                                {
                                    if (fam.Key != null
                                        && !string.IsNullOrEmpty(fam.Value))
                                    {
                                        _fams.Add(fam.Value);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return _fams;
            }
        }

        #region 属性
        /// <summary>
        /// 字体影响
        /// </summary>
        [Category("外观")]
        [Browsable(true)]
        public bool IsFontFixed
        {
            get { return isFontFixed; }
            set
            {
                isFontFixed = value;
                // A fixed font locks the family combo. SetFontProperty and RefreshFontFixed also
                // force the fixed family while this is set.
                cmbFont.Enabled = !value;
            }
        }
        /// <summary>
        /// 字体面板是否显示
        /// </summary>
        [Category("外观")]
        [Browsable(true)]
        public bool IsFontShow
        {
            get { return isFontShow; }
            set
            {
                // Hides the family combo, the style combo and their label together; the values are
                // still read by GetFontProperty.
                isFontShow = value;
                cmbFont.Visible = value;
                cmbFontStyle.Visible = value;
                lblFont.Visible = value;
            }
        }
        /// <summary>
        /// 字体颜色面板是否显示
        /// </summary>  
        [Category("外观")]
        [Browsable(true)]
        public bool ForeColorVisible
        {
            get { return foreColorVisible; }
            set
            {
                foreColorVisible = value;
                lblColor.Visible = value;
                cmbColor.Visible = value;
            }
        }
        [Category("外观")]
        [Browsable(true)]
        public bool AlignVisible
        {
            get { return alignVisible; }
            set
            {
                alignVisible = value;
                lblAlign.Visible = value;
                cmbAlign.Visible = value;
            }
        }
        [Category("外观")]
        [Browsable(true)]
        public bool AutoSizeVisible
        {
            get { return autoSizeVisible; }
            set
            {
                autoSizeVisible = value;
                chkAutoSize.Visible = value;
            }
        }
        [Category("外观")]
        [Browsable(true)]
        public bool Customer
        {
            get { return customer; }
            set
            {
                // Both this setter and CustomSize's reapply column widths at once: the custom
                // string when Customer is true, otherwise the default string.
                customer = value;

                if (customer)
                    RebuildControl(customSize);
                else
                    RebuildControl(defaultSize);
            }
        }
        [Category("外观")]
        [Browsable(true)]
        public string CustomSize
        {
            get { return customSize; }
            set
            {
                // Changing the string has no visible effect unless Customer is already true.
                customSize = value;
                if (customer)
                    RebuildControl(customSize);
                else
                    RebuildControl(defaultSize);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Every panel event uses this signature. The sender is the inner control for the specific
        /// events and the panel itself for FontValueChanged.
        /// </summary>
        public delegate void ValueChanged(object sender, EventArgs e);
        public event ValueChanged FontValueChanged;
        public event ValueChanged FontNameChanged;
        public event ValueChanged FontSizeChanged;
        public event ValueChanged FontStyleChanged;
        public event ValueChanged FontColorChanged;
        public event ValueChanged FontAlphaChanged;
        public event ValueChanged FontAlignChanged;
        #endregion

        #region 字段
        /// <summary>
        /// 是否字体影响
        /// </summary>
        private bool isFontFixed = false;
        private bool isFontShow = true;
        private bool foreColorVisible = true;
        private bool alignVisible = true;
        private bool autoSizeVisible = true;
        private bool customer = false;
        /// <summary>
        /// Four comma-separated widths for the first four layout columns, parsed by RebuildControl;
        /// the fifth column stays percent-sized.
        /// </summary>
        private string customSize = "45, 145, 96, 150";
        private string defaultSize = "45, 145, 96, 150";
        /// <summary>
        /// Shared, mutable list of localized style names. BindingFontStyles edits it in place for
        /// each family, and it is bound directly as cmbFontStyle's data source.
        /// </summary>
        List<string> fontStyles = new List<string>();
        /// <summary>
        /// Family entries bound to cmbFont; Key is the value member, and the third SysFonts entry
        /// is supplied as the second constructor argument.
        /// </summary>
        List<FontSelectItem> fontDisplayItem = new List<FontSelectItem>();
        #endregion

        public StringStylePanel()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            // Data sources are bound before the handlers below are attached, so the initial
            // binding raises none of the panel's events.
            InitialStylePanel();

            this.Load += new EventHandler(StringStylePanel_Load);
            this.cmbFont.SelectedIndexChanged += new EventHandler(CmbFont_SelectedIndexChanged);
            this.cmbSize.SelectedIndexChanged += new EventHandler(CmbSize_SelectedIndexChanged);
            this.chkAutoSize.CheckedChanged += new EventHandler(ChkAutoSize_CheckedChanged);
            this.cmbColor.SelectedColorChanged += new EventHandler(CmbColor_SelectedColorChanged);
            this.cmbAlign.SelectedAlignChanged += new ComboBoxExAlignStyle.AlignEventHandler(CmbAlign_SelectedAlignChanged);
            this.tkbAlpha.ValueChanged += new EventHandler(TkbAlpha_ValueChanged);
            this.cmbAlpha.SelectedIndexChanged += new EventHandler(CmbAlpha_SelectedIndexChanged);
            this.cmbAlpha.TextUpdate += new EventHandler(CmbAlpha_TextUpdate);
            // Paints cmbAlign's items with a percent sign appended (see CmbAlpha_DrawItem).
            this.cmbAlign.DrawItem += new DrawItemEventHandler(CmbAlpha_DrawItem);
            this.cmbFontStyle.SelectedIndexChanged += new EventHandler(CmbFontStyleChanged);
            this.cmbFontStyle.DrawItem += new DrawItemEventHandler(CmbFontStyle_DrawItem);

        }


        public void SetFontProperty(StringStyle css)
        {
            if (css == null)
                return;

            // Handlers are detached so loading a style does not raise change events for every
            // control; they are reattached in the same set at the end. The track bar handler is
            // not among them, so FontAlphaChanged can still fire here when the alpha differs.
            this.cmbFont.SelectedIndexChanged -= new EventHandler(CmbFont_SelectedIndexChanged);
            this.cmbSize.SelectedIndexChanged -= new EventHandler(CmbSize_SelectedIndexChanged);            
            this.cmbColor.SelectedColorChanged -= new EventHandler(CmbColor_SelectedColorChanged);
            this.cmbAlign.SelectedAlignChanged -= new ComboBoxExAlignStyle.AlignEventHandler(CmbAlign_SelectedAlignChanged);
            this.chkAutoSize.CheckedChanged -= new EventHandler(ChkAutoSize_CheckedChanged);
            this.chkUnderLine.CheckedChanged -= new EventHandler(CmbFontStyleChanged);
            this.chkDelLine.CheckedChanged -= new EventHandler(ChkDelLine_CheckedChanged);
            this.cmbFontStyle.SelectedIndexChanged -= new EventHandler(CmbFontStyleChanged);

            this.IsFontFixed = css.Fonts.IsFontFixed;

            // When no item matches the requested family, SelectedValue reads null and the first
            // family is taken, so BindingFontStyles and the preview font below always get a name
            // if the list is not empty.
            cmbFont.SelectedValue = isFontFixed ? "微软雅黑" : FontStatic.ToFontString(css.Fonts.Name);
            if (cmbFont.SelectedValue == null)
            {
                cmbFont.SelectedIndex = 0;
            }
            BindingFontStyles(cmbFont.SelectedValue?.ToString());
            // The longer suffix is tested first because a name ending in " bold italic" also ends
            // in " italic"; "Arial bold italic" would otherwise show as italic only.
            if (css.Fonts.Name.EndsWith(" bold italic")) cmbFontStyle.Text = LanguageHelper.Ins.GetValueFromText("加粗倾斜");
            else if (css.Fonts.Name.EndsWith(" italic")) cmbFontStyle.Text = LanguageHelper.Ins.GetValueFromText("倾斜");
            else if (css.Fonts.Name.EndsWith(" bold")) cmbFontStyle.Text = LanguageHelper.Ins.GetValueFromText("加粗");
            else cmbFontStyle.Text = LanguageHelper.Ins.GetValueFromText("常规");

            // The range check only logs; the size text below is assigned whether or not the value
            // is in the list.
            var list = cmbSize.DataSource as List<float>;
            if (list == null || list.Count == 0)
            {
                LoggingService.Info("控件字体大小数据源未初始化！");
            }
            else
            {
                if (!list.Exists(p => p == css.Fonts.Size))
                {
                    LoggingService.Info(string.Format("当前控件字体大小{0}不在应该在的范围内", css.Fonts.Size));                    
                }
            }

            cmbSize.Text = css.Fonts.Size.ToString();

            // Auto-size disables manual size entry, matching what ChkAutoSize_CheckedChanged does
            // on user input.
            cmbSize.Enabled = !css.Fonts.AutoSize;

            chkAutoSize.Checked = css.Fonts.AutoSize;


            SetFontStyle(css.Style);

            //文字颜色
            cmbColor.Color= Hmi.BaseTool.ConvertHelper.IntToColor(css.Colors);
            //文字对齐
            cmbAlign.SetAlign(css.Align);
            //透明度
            tkbAlpha.Value = css.Alpha;
            // The style combo's own font previews the chosen family at 9 points with the loaded
            // style flags.
            cmbFontStyle.Font = new Font(cmbFont.SelectedValue?.ToString(), 9, css.Style);

            this.cmbFont.SelectedIndexChanged += new EventHandler(CmbFont_SelectedIndexChanged);
            this.cmbSize.SelectedIndexChanged += new EventHandler(CmbSize_SelectedIndexChanged);
            this.cmbColor.SelectedColorChanged += new EventHandler(CmbColor_SelectedColorChanged);
            this.cmbAlign.SelectedAlignChanged += new ComboBoxExAlignStyle.AlignEventHandler(CmbAlign_SelectedAlignChanged);
            this.chkAutoSize.CheckedChanged += new EventHandler(ChkAutoSize_CheckedChanged);
            this.chkUnderLine.CheckedChanged += new EventHandler(CmbFontStyleChanged);
            this.chkDelLine.CheckedChanged += new EventHandler(ChkDelLine_CheckedChanged);
            this.cmbFontStyle.SelectedIndexChanged += new EventHandler(CmbFontStyleChanged);


        }

        public void RefreshFontFixed(bool isFontFixed)
        {
            // Writes the field instead of IsFontFixed, but applies the same enable rule. Turning
            // fixing off leaves the current family selected.
            this.isFontFixed = isFontFixed;
            if (isFontFixed)
                cmbFont.SelectedValue = "微软雅黑";
            cmbFont.Enabled = !isFontFixed;
        }

        public StringStyle GetFontProperty()
        {
            // Builds a fresh StringStyle from the current control state. For example, family X
            // with the bold-italic choice and underline checked gives Name "X bold italic" and
            // Style Underline|Bold|Italic.
            StringStyle css = new StringStyle();

            css.Fonts.Name = GetFontName();
            // The shown text is used when it parses. Otherwise Convert.ToSingle returns 0 for a
            // null SelectedItem, and the floor below then raises it to 4.
            float shownSize;
            css.Fonts.Size = float.TryParse(cmbSize.Text, out shownSize) ? shownSize : Convert.ToSingle(cmbSize.SelectedItem);
            // The floor matches the smallest entry in the size list. In Pt projects that is 4 px
            // converted to points; otherwise it is 4.
            if (UIHelper.Ins.Project != null && UIHelper.Ins.Project.Info.FontUnit == (int)HMIProjectFontUnitEnum.Pt)
            {
                if (css.Fonts.Size < ConvertHelper.PxToPt(4f))
                {
                    css.Fonts.Size = ConvertHelper.PxToPt(4f);
                }
            }
            else
            {
                if (css.Fonts.Size < 4)
                {
                    css.Fonts.Size = 4;
                }
            }

            // IsFontFixed is copied from the field so that a later SetFontProperty restores the
            // same lock.
            css.Fonts.AutoSize = chkAutoSize.Checked;
            css.Fonts.IsFontFixed = isFontFixed;

            css.Style = GetFontStyle();

            css.Colors = ConvertHelper.ColorToInt(cmbColor.Color);
            css.Alpha = tkbAlpha.Value;

            css.Align = cmbAlign.GetAlign();

            return css;
        }
        /// <summary>
        /// 获取字体名称信息
        /// </summary>
        /// <returns></returns>
        private string GetFontName()
        {
            // When no family is selected, fontName is null and the concatenation below yields only
            // the suffix.
            string fontName = cmbFont.SelectedValue?.ToString();
            // Regular adds no suffix; the comparison uses the localized text, so it must match the
            // strings BindingFontStyles put in the list.
            if (cmbFontStyle.Text == LanguageHelper.Ins.GetValueFromText("加粗倾斜"))
            {
                fontName += " bold italic";
            }
            else if (cmbFontStyle.Text == LanguageHelper.Ins.GetValueFromText("倾斜"))
            {
                fontName += " italic";
            }
            else if (cmbFontStyle.Text == LanguageHelper.Ins.GetValueFromText("加粗"))
            {
                fontName += " bold";
            }
            return fontName;
        }

        private void RebuildControl(string size)
        {
            // Int32.Parse accepts the spaces after the commas, so "45, 145, 96, 150" parses. A
            // non-numeric part throws FormatException after the earlier columns have already been
            // resized.
            string[] arr = size.Split(',');

            // Any count other than four is ignored and leaves the current widths in place.
            if (arr.Length != 4)
                return;

            int width = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                width = Int32.Parse(arr[i]);
                tlpFont.ColumnStyles[i].Width = width;
            }

            int width1 = Int32.Parse(arr[1]);
            // The three labels all take the second value minus 3; with the default string that is
            // 145 − 3 = 142.
            lblColor.Width = lblAlign.Width = lblFont.Width = width1 - 3;
        }

        /// <summary>
        /// 设置下划线删除线
        /// </summary>
        /// <param name="style"></param>
        private void SetFontStyle(FontStyle style)
        {
            // Only underline and strikeout are set here; bold and italic come from the style
            // combo's text.
            chkUnderLine.Checked = (style & FontStyle.Underline) == FontStyle.Underline;
            chkDelLine.Checked = (style & FontStyle.Strikeout) == FontStyle.Strikeout;
        }
        private FontStyle GetFontStyle()
        {
            // Combines the two check boxes with the bold/italic choice in the style combo;
            // "regular" adds no flag.
            FontStyle fontStyle = FontStyle.Regular;
            if (chkUnderLine.Checked)
            {
                fontStyle |= FontStyle.Underline;
            }
            if (chkDelLine.Checked)
            {
                fontStyle |= FontStyle.Strikeout;
            }
            if (cmbFontStyle.Text == LanguageHelper.Ins.GetValueFromText("加粗"))
            {
                fontStyle |= FontStyle.Bold;
            }
            else if (cmbFontStyle.Text == LanguageHelper.Ins.GetValueFromText("倾斜"))
            {
                fontStyle |= FontStyle.Italic;
            }
            else if (cmbFontStyle.Text == LanguageHelper.Ins.GetValueFromText("加粗倾斜"))
            {
                fontStyle |= FontStyle.Bold;
                fontStyle |= FontStyle.Italic;
            }
            return fontStyle;
        }
        /// <summary>
        /// 更新字体的绑定
        /// </summary>
        /// <param name="fontName"></param>
        private void BindingFontStyles(string fontName)
        {
            // An empty name or a family unknown to FontManager leaves the current style list and
            // binding untouched.
            if (string.IsNullOrEmpty(fontName) || !FontManager.SysFonts.ContainsKey(fontName))
            {
                return;
            }
            // A null first entry means the family lacks the regular and italic forms; a null
            // second entry means it lacks bold and bold italic. The list is edited in place, so
            // entries survive from the previous family unless removed here.
            string[] suffix = FontManager.SysFonts[fontName];
            // 如果后缀名为 null，删掉该属性
            if (suffix[0] == null)
            {
                fontStyles.Remove(LanguageHelper.Ins.GetValueFromText("常规"));
                fontStyles.Remove(LanguageHelper.Ins.GetValueFromText("倾斜"));
            }
            else
            {
                if (!fontStyles.Contains(LanguageHelper.Ins.GetValueFromText("常规"))) fontStyles.Add(LanguageHelper.Ins.GetValueFromText("常规"));
                if (!fontStyles.Contains(LanguageHelper.Ins.GetValueFromText("倾斜"))) fontStyles.Add(LanguageHelper.Ins.GetValueFromText("倾斜"));
            }
            if (suffix[1] == null)
            {
                fontStyles.Remove(LanguageHelper.Ins.GetValueFromText("加粗"));
                fontStyles.Remove(LanguageHelper.Ins.GetValueFromText("加粗倾斜"));
            }
            else
            {
                if (!fontStyles.Contains(LanguageHelper.Ins.GetValueFromText("加粗"))) fontStyles.Add(LanguageHelper.Ins.GetValueFromText("加粗"));
                if (!fontStyles.Contains(LanguageHelper.Ins.GetValueFromText("加粗倾斜"))) fontStyles.Add(LanguageHelper.Ins.GetValueFromText("加粗倾斜"));
            }
            // 排序
            fontStyles.Sort(delegate (string a, string b)
            {
                if (a.Length != b.Length)
                    return a.Length - b.Length;
                else
                    return a.CompareTo(b);
            });

            //绑定字形
            cmbFontStyle.DataSource = null;
            // Clearing the source first makes the combo re-read the same List instance, which
            // gives no change notification of its own.
            cmbFontStyle.DataSource = fontStyles;
        }
        /// <summary>
        /// 按照配置文件初始化面板信息
        /// </summary>
        private void InitialStylePanel()
        {
            fontDisplayItem.Clear();
            //初始化字体信息
            foreach (var font in FontManager.SysFonts.Keys)
            {
                fontDisplayItem.Add(new FontSelectItem(font, FontManager.SysFonts[font][2]));
            }
            cmbFont.DataSource = fontDisplayItem;
            // English UI shows the family's original name; other languages show the key. The
            // selected value is always the key.
            cmbFont.DisplayMember = LanguageHelper.Ins.GetLanguage().Equals("en-US") ? "OriName" : "Key";
            cmbFont.ValueMember = "Key";

            //初始化文字大小
            List<float> fontSize = new List<float>();
            if (UIHelper.Ins.Project != null && UIHelper.Ins.Project.Info.FontUnit == (int)HMIProjectFontUnitEnum.Pt)
            {
                // Pixel sizes 4 to 400 are converted to points, and duplicates are skipped in case
                // the conversion maps neighbouring pixel sizes to the same point value. The
                // smallest entry is the floor GetFontProperty enforces.
                for (int i = 4; i < 401; i++)
                {
                    float ptSize = ConvertHelper.PxToPt(i);
                    if (!fontSize.Contains(ptSize))
                    {
                        fontSize.Add(ptSize);
                    }
                }
            }
            else
            {
                for (int i = 4; i < 401; i++)
                {
                    fontSize.Add(i);
                }
            }
            cmbSize.DataSource = fontSize;

            //初始化文字透明度
            cmbAlpha.DataSource = Enumerable.Range(0, 101).ToList();
        }

        /// <summary>
        /// Reapplies the visibility and lock fields, then rebuilds layout row 1. Hiding the color
        /// controls moves the size label and combo into columns 0 and 1; otherwise size sits in
        /// columns 2 and 3 and color returns to columns 0 and 1.
        /// </summary>
        private void StringStylePanel_Load(object sender, System.EventArgs e)
        {
            cmbFont.Enabled = !isFontFixed;
            lblColor.Visible = foreColorVisible;
            cmbColor.Visible = foreColorVisible;
            chkAutoSize.Visible = autoSizeVisible;
            // Both pairs are removed before they are added back so the re-add below sets fresh
            // cell positions.
            if (tlpFont.Controls.Contains(lblColor) && tlpFont.Controls.Contains(cmbColor))
            {
                tlpFont.Controls.Remove(lblColor);
                tlpFont.Controls.Remove(cmbColor);
            }
            if (tlpFont.Controls.Contains(cmbSize) && tlpFont.Controls.Contains(lblFontSize))
            {
                tlpFont.Controls.Remove(cmbSize);
                tlpFont.Controls.Remove(lblFontSize);
            }
            if (!foreColorVisible)
            {
                tlpFont.Controls.Add(lblFontSize, 0, 1);
                tlpFont.Controls.Add(cmbSize, 1, 1);
            }
            else
            {
                tlpFont.Controls.Add(lblFontSize, 2, 1);
                tlpFont.Controls.Add(cmbSize, 3, 1);
                tlpFont.Controls.Add(lblColor, 0, 1);
                tlpFont.Controls.Add(cmbColor, 1, 1);
            }
        }

        private void CmbFont_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rebinding the style list for a new family can drop the current choice. The previous
            // text is reselected when the new family still offers it; otherwise the combo keeps
            // whatever the rebind selected.
            if (!string.IsNullOrEmpty(cmbFont.SelectedValue?.ToString()))
            {
                string preFontStyle = cmbFontStyle.Text;
                BindingFontStyles(cmbFont.SelectedValue?.ToString());
                var index = fontStyles.IndexOf(preFontStyle);
                if (index >= 0) cmbFontStyle.SelectedIndex = index;
                cmbFontStyle.Font = new Font(cmbFont.SelectedValue?.ToString(), 9, GetFontStyle());
            }

            this.FontNameChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);

            // The preview is rebuilt from the combo's display text, after the events above have
            // been raised.
            cmbFontStyle.Font = new Font(cmbFont.Text, 9, GetFontStyle());
        }

        private void CmbSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.FontSizeChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);
        }

        private void ChkAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto-size disables manual size entry. It is reported as a size change even
            // though the size value itself does not change.
            cmbSize.Enabled = !chkAutoSize.Checked;
            this.FontSizeChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);
        }
        private void ChkDelLine_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both decoration check boxes report as a style change: the designer wires underline
            // to CmbFontStyleChanged and strikeout here.
            this.FontStyleChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);
        }

        private void CmbColor_SelectedColorChanged(object sender, EventArgs e)
        {
            this.FontColorChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);
        }
        private void CmbAlign_SelectedAlignChanged(object sender, EventArgs e)
        {
            this.FontAlignChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);
        }
        private void CmbFontStyleChanged(object sender, EventArgs e)
        {
            this.FontStyleChanged?.Invoke(sender, e);
            this.FontValueChanged?.Invoke(this, e);
        }

        private void TkbAlpha_ValueChanged(object sender, EventArgs e)
        {
            // Converts the 0–255 track value to a whole percent; for example 128 gives 128 × 100 /
            // 255 ≈ 50.2, shown as "50". Only FontAlphaChanged is raised, not FontValueChanged.
            this.cmbAlpha.Text = (this.tkbAlpha.Value * 100.0f / this.tkbAlpha.Maximum).ToString("F0");
            this.FontAlphaChanged?.Invoke(this, e);
        }

        private void CmbAlpha_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAlpha.SelectedItem == null) return;
            // Percent to track value uses integer division, so 50% gives 255 × 50 / 100 = 127,
            // which converts back to "50". The inequality check stops a needless ValueChanged
            // round trip.
            var value = this.tkbAlpha.Maximum * Convert.ToInt32(cmbAlpha.SelectedItem) / 100;
            if (this.tkbAlpha.Value != value) this.tkbAlpha.Value = value;
        }

        private void CmbAlpha_TextUpdate(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbAlpha.Text)) return;
            ushort value;
            // Negative, fractional or non-numeric text fails the ushort parse and is answered with
            // a warning and the percent derived from the track bar.
            if (ushort.TryParse(cmbAlpha.Text, out value))
            {
                // Values above 100 are clamped after a warning; for example "150" becomes "100"
                // and moves the track bar to 255.
                if (value > 100)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("透明度上限为 100%"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbAlpha.Text = "100";
                    value = 100;
                }
                var trackValue = tkbAlpha.Maximum * value / 100;
                if (this.tkbAlpha.Value != trackValue) this.tkbAlpha.Value = trackValue;
                // The caret is put back at the end because rewriting Text while the user types
                // would otherwise move it.
                cmbAlpha.SelectionStart = cmbAlpha.Text.Length;
            }
            else
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前输入无效，请重新输入！"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbAlpha.Text = (this.tkbAlpha.Value * 100.0f / this.tkbAlpha.Maximum).ToString("F0");
            }
        }

        private void CmbAlpha_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index −1 is raised for the empty edit area and has no item to draw.
            if (e.Index == -1) return;
            var brush = SystemBrushes.Window;
            var brushes = SystemBrushes.WindowText;
            // Selected items use highlight colors; the text is centered and drawn with a percent
            // sign.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                brush = SystemBrushes.Highlight;
                brushes = SystemBrushes.HighlightText;
            }
            e.Graphics.FillRectangle(brush, e.Bounds);
            var sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            e.Graphics.DrawString(cmbAlign.Items[e.Index]?.ToString() + "%", e.Font, brushes, e.Bounds, sf);
        }

        private void CmbFontStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;
            var brushes = SystemBrushes.WindowText;
            var sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            FontStyle fontStyle = FontStyle.Regular;
            // Flags come from substring tests, so the bold italic entry, which contains both
            // localized words, is drawn bold and italic.
            if (cmbFontStyle.Items[e.Index].ToString().Contains(LanguageHelper.Ins.GetValueFromText("加粗")))
            {
                fontStyle |= FontStyle.Bold;
            }
            if (cmbFontStyle.Items[e.Index].ToString().Contains(LanguageHelper.Ins.GetValueFromText("倾斜")))
            {
                fontStyle |= FontStyle.Italic;
            }
            Font showFont = e.Font;
            // When the current-culture family list is non-empty and the combo's font is not in it,
            // the first listed family is used instead so the localized names can be drawn.
            if (zhcnFamilys != null && _fams.Count > 0 && !_fams.Contains(e.Font.Name))
            {
                showFont = new Font(_fams[0], e.Font.Size, fontStyle);
            }
            else
            {
                showFont = new Font(showFont, fontStyle);
            }
            e.Graphics.DrawString(cmbFontStyle.Items[e.Index].ToString(), showFont, brushes, e.Bounds, sf);
        }
    }
}
