/*
 * Lets the user search project screens for text styles set to a chosen font and style, then swap
 * them for another font. The constructor wires the events and calls BindingSource(), which fills
 * the font lists and the search-range combo. BtnSearch_Click gathers shapes per window and passes
 * them to GetSearchedFonts. That method fills two shared collections with the same SearchedFont
 * objects: the flat `fonts` list shown in the grid, and `shapeCsses`, which groups matches by
 * shape. BtnReplace_Click works through the checked rows of `fonts`, while BtnReplaceAll_Click
 * works through every entry of `shapeCsses`. Both compare against `searchFontName` from the last
 * search, so a search has to come before a replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Units;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General;
using Hmi.UI.MainWin;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.SpecialCtrl.SearchAndReplaceFonts
{
    public partial class FontReplaceForm : HMIBaseForm
    {
        #region private field

        /// <summary>
        /// -1 means no accepted start number yet. TxtWinNo_Validating only changes it when the text
        /// parses to a positive number that does not exceed the accepted end number.
        /// </summary>
        private int startWinNo = -1;
        private int endWinNo = -1;
        /// <summary>
        /// One entry per matching StringStyle. It is bound to the grid through bsFonts, and replace
        /// code assumes grid row i shows fonts[i].
        /// </summary>
        BindingList<SearchedFont> fonts;
        /// <summary>
        /// Holds the same SearchedFont objects as `fonts`, grouped by the shape that owns them.
        /// BtnReplaceAll_Click iterates this instead of the checked grid rows.
        /// </summary>
        Dictionary<BaseShape, List<SearchedFont>> shapeCsses;
        /// <summary>
        /// The composed name, such as "&lt;font&gt; bold", taken from the last successful search.
        /// Both replace handlers compare the target with it and write it back when a replacement is
        /// rolled back.
        /// </summary>
        string searchFontName = string.Empty;
        private BindingSource bsFonts;

        #endregion
        public FontReplaceForm()
        {
            InitializeComponent();

            //设置界面语言
            LanguageHelper.Ins.SetControlLaunguage(this);
            //初始化查找列表数据
            fonts = new BindingList<SearchedFont>();
            shapeCsses = new Dictionary<BaseShape, List<SearchedFont>>();
            //事件绑定
            Load += FontReplaceForm_Load;
            rdoReplace.CheckedChanged += RdoReplace_CheckedChanged;
            chkSysWindows.CheckedChanged += ChkSysWindows_CheckedChanged;
            chkManual.CheckedChanged += ChkManual_CheckedChanged;
            // Both number boxes share one handler, which tells them apart by the control's Name.
            txtStartWinNo.Validating += TxtWinNo_Validating;
            txtEndWinNo.Validating += TxtWinNo_Validating;
            btnSearch.Click += BtnSearch_Click;
            btnReplace.Click += BtnReplace_Click;
            btnReplaceAll.Click += BtnReplaceAll_Click;
            chkAllChecked.CheckedChanged += ChkAllChecked_CheckedChanged;
            dgvFonts.CellMouseDoubleClick += DgvFonts_CellMouseDoubleClick;
            dgvFonts.CellFormatting += DgvFonts_CellFormatting;
            cmbSearchRange.DrawItem += CmbSearchRange_DrawItem;
            tlpBase.CellPaint += TlpBase_CellPaint;
            //界面属性的初始化
            dgvFonts.AutoGenerateColumns = false;
            // Draws a gray frame around the results panel to match the lines painted by
            // TlpBase_CellPaint.
            pnlSearch.Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics, pnlSearch.ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            };
            // These handlers are attached before BindingSource() runs. That way, binding the font
            // lists and preselecting a font already fills the matching style combo.
            cmbSearchFont.SelectedIndexChanged += CmbSearchFont_SelectedIndexChanged;
            cmbReplaceFont.SelectedIndexChanged += CmbReplaceFont_SelectedIndexChanged;
            //数据绑定
            BindingSource();
        }


        #region private method

        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindingSource()
        {
            //查找字体
            cmbSearchFont.DataSource = new BindingSource
            {
                DataSource = FontManager.SysFonts.Keys.ToList()
            };

            // Preselects "微软雅黑" when it exists in FontManager.SysFonts. Through
            // CmbSearchFont_SelectedIndexChanged this also loads that font's styles.
            if (cmbSearchFont.DataSource is BindingSource bsFont)
            {
                int index = bsFont.IndexOf("微软雅黑");
                if (index >= 0) cmbSearchFont.SelectedIndex = index;
            }

            //替换字体
            cmbReplaceFont.DataSource = new BindingSource
            {
                DataSource = FontManager.SysFonts.Keys.ToList()
            };

            // The order matters elsewhere. The current window, when there is one, comes first;
            // then the "全部" entry with WinId -1; then user screens and user windows.
            // CmbSearchRange_DrawItem relabels index 0, and ChkSysWindows_CheckedChanged rebuilds
            // the list around the -1 entry.
            List<HMIWindow> windows = new List<HMIWindow>();
            if (HMIApp.Ins.CurObvitec != null)
            {
                // The window being edited is found by the number held in CurObvitec.ObvitecId. It
                // may appear again further down among the user screens.
                HMIWindow curWnd = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(HMIApp.Ins.CurObvitec.ObvitecId);

                if (curWnd != null)
                {
                    windows.Add(curWnd);
                }
            }

            // This entry is a placeholder, not a real page. BtnSearch_Click recognises it by its
            // display name and searches every page instead.
            windows.Add(new HMIWindow { WinId = -1, WinName = LanguageHelper.Ins.GetValueFromText("全部") });

            IList<HMIWindow> ws = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserScreen);
            if (ws != null && ws.Count > 0)
            {
                windows.AddRange(ws);
            }
            IList<HMIWindow> dws = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserWindow);
            if (dws != null && dws.Count > 0)
            {
                windows.AddRange(dws);
            }
            //查找范围
            cmbSearchRange.DataSource = null;
            // The combo is first reset to null so that the new BindingSource replaces any earlier
            // binding.
            cmbSearchRange.DataSource = new BindingSource
            {
                DataSource = windows
            };
            cmbSearchRange.DisplayMember = "WinName";

            //查找列表
            bsFonts = new BindingSource()
            {
                DataSource = fonts
            };
            // BtnSearch_Click unbinds and rebinds this same BindingSource around each search.
            dgvFonts.DataSource = bsFonts;
        }


        /// <summary>
        /// 根据字体名称获得对应字体所有样式的名称
        /// </summary>
        /// <param name="fontName">字体名称</param>
        /// <returns>字体样式名称列表</returns>
        private List<string> GetFontStyles(string fontName)
        {
            // Returns null for an empty name or a font missing from SysFonts, so the style combo
            // gets no list.
            if (string.IsNullOrEmpty(fontName) || !FontManager.SysFonts.ContainsKey(fontName)) return null;

            List<string> styles = new List<string>();
            // A non-null entry 0 makes regular and italic available, and a non-null entry 1 makes
            // bold and bold italic available. With only entry 1 set, the list is just the two bold
            // styles.
            string[] stylesArray = FontManager.SysFonts[fontName];

            if (stylesArray[0] == null)
            {
                styles.Remove(LanguageHelper.Ins.GetValueFromText("常规"));
                styles.Remove(LanguageHelper.Ins.GetValueFromText("倾斜"));
            }
            else
            {
                if (!styles.Contains(LanguageHelper.Ins.GetValueFromText("常规"))) styles.Add(LanguageHelper.Ins.GetValueFromText("常规"));
                if (!styles.Contains(LanguageHelper.Ins.GetValueFromText("倾斜"))) styles.Add(LanguageHelper.Ins.GetValueFromText("倾斜"));
            }

            if (stylesArray[1] == null)
            {
                styles.Remove(LanguageHelper.Ins.GetValueFromText("加粗"));
                styles.Remove(LanguageHelper.Ins.GetValueFromText("加粗倾斜"));
            }
            else
            {
                if (!styles.Contains(LanguageHelper.Ins.GetValueFromText("加粗"))) styles.Add(LanguageHelper.Ins.GetValueFromText("加粗"));
                if (!styles.Contains(LanguageHelper.Ins.GetValueFromText("加粗倾斜"))) styles.Add(LanguageHelper.Ins.GetValueFromText("加粗倾斜"));
            }

            // Sorts by length first, then by string comparison. With the untranslated texts, the
            // three two-character names come first and "加粗倾斜" comes last.
            styles.Sort((a, b) =>
            {
                if (a.Length != b.Length) return a.Length - b.Length;

                return a.CompareTo(b);
            });

            return styles;
        }

        /// <summary>
        /// 根据字体名称和样式名称组合成新的字体名称
        /// </summary>
        /// <param name="name">字体名称</param>
        /// <param name="style">字体样式名称</param>
        /// <returns>字体名称</returns>
        private string GetFontName(string name, string style)
        {
            // Appends the English suffix that matches the localized style text. For example,
            // "Arial" with bold italic becomes "Arial bold italic". Regular or an unknown style
            // leaves the name as it is.
            string fontName = name;

            if (style == LanguageHelper.Ins.GetValueFromText("加粗倾斜"))
            {
                fontName += " bold italic";
            }
            else if (style == LanguageHelper.Ins.GetValueFromText("倾斜"))
            {
                fontName += " italic";
            }
            else if (style == LanguageHelper.Ins.GetValueFromText("加粗"))
            {
                fontName += " bold";
            }

            return fontName;
        }

        #endregion

        private void FontReplaceForm_Load(object sender, EventArgs e)
        {
            // The designer leaves this box checked, so unchecking it here raises
            // ChkManual_CheckedChanged. That disables the number boxes and enables the range
            // combo.
            chkManual.Checked = false;
        }

        protected override void OnOk()
        {
            base.OnOk();
        }

        #region event

        private void RdoReplace_CheckedChanged(object sender, EventArgs e)
        {
            // The replace controls follow the radio button. The two buttons also need results from
            // a search.
            lblReplace.Enabled = rdoReplace.Checked;
            lblReplaceFont.Enabled = rdoReplace.Checked;
            cmbReplaceFont.Enabled = rdoReplace.Checked;
            cmbReplaceStyle.Enabled = rdoReplace.Checked;

            btnReplace.Enabled = rdoReplace.Checked && fonts.Count > 0;
            btnReplaceAll.Enabled = rdoReplace.Checked && fonts.Count > 0;
        }

        /// <summary>
        /// 查找字体名称改变时
        /// </summary>
        private void CmbSearchFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the call when no font is selected, for example while the data source is being
            // rebound.
            if (cmbSearchFont.SelectedIndex < 0 || cmbSearchFont.SelectedIndex >= cmbSearchFont.Items.Count) return;

            // The old style is kept by position, not by name. Index 2 survives only if the new
            // font offers at least three styles, and the same position can name a different style
            // when fewer styles exist.
            int index = cmbSearchStyle.SelectedIndex;

            cmbSearchStyle.DataSource = GetFontStyles(cmbSearchFont.Text);

            if (index >= 0 && index < cmbSearchStyle.Items.Count)
            {
                cmbSearchStyle.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 替换字体名称改变时
        /// </summary>
        private void CmbReplaceFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbReplaceFont.SelectedIndex < 0 || cmbReplaceFont.SelectedIndex >= cmbReplaceFont.Items.Count) return;

            int index = cmbReplaceStyle.SelectedIndex;

            // Same as the search side: the style list is rebuilt and the previous index is kept
            // when it is still in range.
            cmbReplaceStyle.DataSource = GetFontStyles(cmbReplaceFont.Text);

            if (index >= 0 && index < cmbReplaceStyle.Items.Count)
            {
                cmbReplaceStyle.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 当获得需要搜索的窗口列表之后,查找系统画面的选项发生变化时
        /// </summary>
        private void ChkSysWindows_CheckedChanged(object sender, EventArgs e)
        {
            // Works on the list object that is currently bound. When checked, system screens and
            // system windows are appended to it in place.
            BindingSource bs = (BindingSource)cmbSearchRange.DataSource;
            List<HMIWindow> windows = bs.DataSource as List<HMIWindow>;

            if (chkSysWindows.Checked) //需要查找系统画面
            {
                IList<HMIWindow> menus = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.SysScreen);
                if (menus != null && menus.Count > 0)
                {
                    windows.AddRange(menus);
                }
                IList<HMIWindow> dialogs = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.SysWindow);
                if (dialogs != null && dialogs.Count > 0)
                {
                    windows.AddRange(dialogs);
                }
            }
            else //不需要查找系统画面
            {
                // Drops everything up to and including the -1 entry and keeps only numbers up to
                // 10000, the user ranges named in TxtWinNo_Validating. For [cur, All, 1, 2, 5001,
                // 20000], skipCount is 2 and the result is [1, 2, 5001]. The current window and
                // All are then inserted again at the front.
                int skipCount = windows.FindIndex(t => t.WinId == -1) + 1;
                windows = windows.Skip(skipCount).Where(t => t.WinId <= 10000).ToList();
                int allIndex = 0;
                if (HMIApp.Ins.CurObvitec != null)
                {
                    HMIWindow curWnd = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(HMIApp.Ins.CurObvitec.ObvitecId);

                    if (curWnd != null)
                    {
                        windows.Insert(0, curWnd);
                        allIndex = 1;
                    }
                }

                windows.Insert(allIndex, new HMIWindow { WinId = -1, WinName = LanguageHelper.Ins.GetValueFromText("全部") });
            }

            // The previous selection is found by display name before rebinding. The current window
            // matches at index 0 first, even though it may also appear later.
            int index = windows.FindIndex(t => t.WinName == cmbSearchRange.Text);

            cmbSearchRange.DataSource = null;
            cmbSearchRange.DataSource = new BindingSource
            {
                DataSource = windows
            };
            cmbSearchRange.DisplayMember = "WinName";

            if (index >= 0 && index < windows.Count)
            {
                cmbSearchRange.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 进行窗口搜索的方式
        /// </summary>
        private void ChkManual_CheckedChanged(object sender, EventArgs e)
        {
            lblNo.Enabled = chkManual.Checked;
            txtStartWinNo.Enabled = chkManual.Checked;
            lblRange.Enabled = chkManual.Checked;
            txtEndWinNo.Enabled = chkManual.Checked;
            // The range combo and the number boxes are never enabled together.
            cmbSearchRange.Enabled = !chkManual.Checked;

            // Repaints the owner-drawn combo so CmbSearchRange_DrawItem can switch to the disabled
            // text color.
            cmbSearchRange.Refresh();
        }

        /// <summary>
        /// 当用户输入的窗口范围文本改变时
        /// </summary>
        private void TxtWinNo_Validating(object sender, EventArgs e)
        {
            // Empty text is accepted silently and keeps the stored number. BtnSearch_Click checks
            // for empty boxes on its own.
            if (string.IsNullOrEmpty(((TextBox)sender).Text)) return;

            // The handler takes plain EventArgs, so it never cancels validation. On bad input it
            // only shows the number ranges; the text stays in the box and the stored number is
            // unchanged.
            if (!int.TryParse(((TextBox)sender).Text, out int no) || no <= 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}: {1}, {2}!\r\n", LanguageHelper.Ins.GetValueFromText("检测到输入非法字符"),
                    ((TextBox)sender).Text, LanguageHelper.Ins.GetValueFromText("请重新输入"));
                sb.AppendFormat("{0}: [1 - 5000]\r\n", LanguageHelper.Ins.GetValueFromText("用户画面范围"));
                sb.AppendFormat("{0}: [5001 - 10000]\r\n", LanguageHelper.Ins.GetValueFromText("用户窗体范围"));
                sb.AppendFormat("{0}: [20000 - 25000]\r\n", LanguageHelper.Ins.GetValueFromText("系统画面范围"));
                sb.AppendFormat("{0}: [25001 - 125000]\r\n", LanguageHelper.Ins.GetValueFromText("系统窗体范围"));
                MessageBox.Show(sb.ToString(), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (((TextBox)sender).Name == "txtEndWinNo")
            {
                // Compares against the accepted start number, not the text. With start 10, typing
                // 5 here restores the last accepted end number, or clears the box if there is
                // none.
                if (startWinNo != -1 && no < startWinNo)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("结束编号不能小于起始编号"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtEndWinNo.Text = endWinNo > 0 ? endWinNo.ToString() : "";
                }
                else endWinNo = no;
            }
            else if (((TextBox)sender).Name == "txtStartWinNo")
            {
                // Mirror of the end check. A start above the accepted end is refused and the box
                // goes back to the last accepted start.
                if (endWinNo != -1 && no > endWinNo)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("起始编号不能大于结束编号"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtStartWinNo.Text = startWinNo > 0 ? startWinNo.ToString() : "";
                }
                else startWinNo = no;
            }
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Unbinding means clearing and refilling `fonts` is not shown in the grid. The grid is
            // rebound only when the search finds something.
            dgvFonts.DataSource = null;

            // Keyed by window name, so names must be unique within the range: Dictionary.Add
            // throws on a duplicate key.
            Dictionary<string, List<BaseShape>> pageShapes = new Dictionary<string, List<BaseShape>>();

            if (chkManual.Checked)
            {
                if (string.IsNullOrEmpty(txtStartWinNo.Text) || string.IsNullOrEmpty(txtEndWinNo.Text))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请输入需要查询的窗口编号范围"), LanguageHelper.Ins.GetValueFromText("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Uses the stored numbers rather than the box text. Text that failed validation is
                // therefore ignored in favour of the last accepted values.
                if (startWinNo < 0 || endWinNo < 0 || startWinNo > endWinNo)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("查询的窗口编号范围错误"), LanguageHelper.Ins.GetValueFromText("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Walks every number in the inclusive range and skips numbers with no window. A
                // range of 1 to 5000 makes 5000 lookups.
                for (int i = startWinNo; i <= endWinNo; i++)
                {
                    HMIWindow pageElement = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(i);

                    if (pageElement != null)
                    {
                        pageShapes.Add(pageElement.WinName, pageElement.shapes);
                    }
                }
            }
            else
            {
                // When nothing is selected, the method returns before the results are cleared, so
                // the old results stay in `fonts` while the grid remains unbound.
                HMIWindow winSelectedZoom = (HMIWindow)cmbSearchRange.SelectedItem;
                if (winSelectedZoom == null) return;

                // The All entry is recognised by its localized name, not by WinId -1. Pages
                // without a name are skipped below.
                if (winSelectedZoom.WinName == LanguageHelper.Ins.GetValueFromText("全部"))
                {
                    List<SortedList<int, HMIWindow>> pages = ProjectControl.Instance.ProjectPagesControl.GetAllPages();

                    foreach (SortedList<int, HMIWindow> page in pages)
                    {
                        foreach (HMIWindow pageElement in page.Values)
                        {
                            if (pageElement.WinName == null) continue;

                            pageShapes.Add(pageElement.WinName, pageElement.shapes);
                        }
                    }
                }
                else
                {
                    pageShapes.Add(winSelectedZoom.WinName, winSelectedZoom.shapes);
                }
            }


            // Both collections are cleared only once a range has been accepted. Early returns
            // above leave the previous results in place.
            fonts.Clear();
            shapeCsses.Clear();

            if (pageShapes != null && pageShapes.Count > 0)
            {
                // Stored for the replace handlers. For example, the search font with style bold
                // becomes "<font> bold" through GetFontName.
                searchFontName = GetFontName(cmbSearchFont.Text, cmbSearchStyle.Text);

                foreach (KeyValuePair<string, List<BaseShape>> kv in pageShapes)
                {
                    GetSearchedFonts(kv.Value, kv.Key, searchFontName);
                }
            }

            // Replace stays disabled after an empty search even in replace mode.
            btnReplace.Enabled = rdoReplace.Checked && fonts.Count > 0;
            btnReplaceAll.Enabled = rdoReplace.Checked && fonts.Count > 0;

            if (fonts.Count == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("未找到符合条件的字体"), LanguageHelper.Ins.GetValueFromText("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //绑定查找字体列表
            dgvFonts.DataSource = this.bsFonts;
            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("查询完成"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 获得对应范围内使用搜索字体的所有图形
        /// </summary>
        /// <param name="shapes">搜索图形列表</param>
        /// <param name="winName">搜索画面名称</param>
        /// <param name="searchFontName">搜索字体名称</param>
        private void GetSearchedFonts(List<BaseShape> shapes, string winName, string searchFontName)
        {
            // A null shape list or an empty search name adds nothing.
            if (shapes == null || string.IsNullOrEmpty(searchFontName)) return;

            // Built for this window only. Its key check keeps a shape from being collected twice
            // within the same list.
            Dictionary<BaseShape, List<StringStyle>> shapeStyleDic =
                new Dictionary<BaseShape, List<StringStyle>>();

            foreach (BaseShape item in shapes)
            {
                // Groups are opened one level deep. The child control, not the group, becomes the
                // key, so replacement acts on the child.
                UnionShape us = item as UnionShape;
                if (us != null)
                {
                    foreach (BaseShape bs in us.shapes)
                    {
                        BaseSelectedControl ctrl = bs as BaseSelectedControl;
                        if (ctrl != null && !shapeStyleDic.ContainsKey(bs))
                        {
                            // A style matches when its font is not fixed and its name equals the
                            // search name, ignoring case.
                            List<StringStyle> styles =
                                ctrl.GetStringStyle().FindAll(t => !t.Fonts.IsFontFixed && t.Fonts.Name.Equals(
                                    searchFontName, StringComparison.OrdinalIgnoreCase));

                            if (styles != null && styles.Count > 0)
                            {
                                shapeStyleDic.Add(bs, styles);
                            }
                        }
                    }
                }
                else
                {
                    BaseSelectedControl ctrl = item as BaseSelectedControl;
                    if (ctrl != null && !shapeStyleDic.ContainsKey(item))
                    {
                        List<StringStyle> styles =
                            ctrl.GetStringStyle().FindAll(t => !t.Fonts.IsFontFixed && t.Fonts.Name.Equals(
                                searchFontName, StringComparison.OrdinalIgnoreCase));

                        if (styles != null && styles.Count > 0)
                        {
                            shapeStyleDic.Add(item, styles);
                        }
                    }
                }
            }

            // Each matching style becomes one SearchedFont. The same object goes into both `fonts`
            // and `shapeCsses`, so a rename through either one is seen by the other.
            foreach (KeyValuePair<BaseShape, List<StringStyle>> kv in shapeStyleDic)
            {
                if (!shapeCsses.ContainsKey(kv.Key))
                {
                    shapeCsses.Add(kv.Key, new List<SearchedFont>());
                }

                foreach (StringStyle css in kv.Value)
                {
                    SearchedFont font = new SearchedFont(winName, kv.Key, css);
                    fonts.Add(font);
                    shapeCsses[kv.Key].Add(font);
                }
            }
        }

        private void BtnReplace_Click(object sender, EventArgs e)
        {
            // Only checked rows are replaced. With none checked, the user is told and nothing
            // changes.
            if (fonts.Count(n => n.IsChecked) == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请勾选需要替换的字体"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string toFontName = GetFontName(cmbReplaceFont.Text, cmbReplaceStyle.Text);

            // Choosing the same name and style as the search returns silently.
            if (this.searchFontName == toFontName) return;

            //记录所有替换失败的图形
            List<WarnMessage> warnings = new List<WarnMessage>();

            //记录所有被替换的画面
            List<int> replacedWndIds = new List<int>();

            for (int i = 0; i < fonts.Count; i++)
            {
                // Grid row i is assumed to show fonts[i]; the warning text below reads column 2 of
                // that row.
                if (!fonts[i].IsChecked || !(fonts[i].Shape is BaseSelectedControl sc)) continue;
                List<int> changedStyles = new List<int>();
                // A style in multi-style mode has eight sub-styles. Those still named exactly like
                // the search font (case-sensitive here) are renamed, and their indexes are kept so
                // they can be rolled back.
                if (fonts[i].Css.MultiStyleUsed)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (fonts[i].Css.MutiStyles[j].Fonts.Name == searchFontName)
                        {
                            fonts[i].Css.MutiStyles[j].Fonts.Name = toFontName;
                            changedStyles.Add(j);
                        }
                    }
                }
                fonts[i].Css.Fonts.Name = toFontName;

                // 处理不兼容的字体 （检查不兼容字体的逻辑: 删除wpp目录的fonts目录下的字体文件后启动HMI）
                var fontfiles = new Dictionary<string, string>();
                // OnFontManager fills fontfiles keyed by font name. When the target is not there,
                // an empty file string is still passed to VerifyFont; BtnReplaceAll_Click skips
                // the check in that case instead.
                sc.OnFontManager(fontfiles);
                var fontFileStr = fontfiles.ContainsKey(toFontName) ? fontfiles[toFontName] : "";
                if (!FontHelper.VerifyFont(fontFileStr, toFontName))
                {
                    // The warning text is the formatted position cell, for example "ctrlName :
                    // desc", as shown by DgvFonts_CellFormatting.
                    var warn = new WarnMessage(dgvFonts[2, i].FormattedValue,
                        LanguageHelper.Ins.GetValueFromText("不兼容显示内容"));
                    warnings.Add(warn);
                    // 字体没法替换就是不兼容，恢复成原来的字体样式
                    fonts[i].Css.Fonts.Name = searchFontName;
                    foreach (int k in changedStyles) fonts[i].Css.MutiStyles[k].Fonts.Name = searchFontName;
                    continue;
                }

                //根据发布的图形的一些条件判断是否要同步修改
                if (SyncUpdatePublicShapes(sc))
                {
                    //修改画面的ID
                    IList<HMIWindow> windows = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserScreen);
                    // When the shape is public and was synced, every user screen is queued so that
                    // any page layering those screens gets refreshed below.
                    replacedWndIds.AddRange(windows.Select(t => t.WinId));
                }

                sc.UpdateRender(); //重新绘制
                // Marks the page as changed so its data is saved later. The shape is redrawn
                // first.
                ProjectManager.Ins.RegisterChangedPage(sc.WinNo, false);

                //添加记录的原因是因为可能会出现对处于顶层或底层画面的图形进行替换，需要保存顶层或底层的序列化数据
                if (!replacedWndIds.Contains(sc.WinNo))
                {
                    // Duplicates are avoided here, but the user-screen list added above can still
                    // repeat IDs; the later Distinct handles the parents.
                    replacedWndIds.Add(sc.WinNo);
                }
            }

            //出现因为字体不一致导致不能替换的显示提醒页面
            if (warnings.Count > 0)
            {
                // Lists every control whose replacement was rolled back. The success message below
                // is then skipped.
                using (FontWarnForm form = new FontWarnForm(warnings))
                {
                    form.ShowDialog();
                }
            }

            // A changed window may be used as the top or bottom layer of other pages. Those parent
            // pages are gathered from UsedTopWinIds and UsedBtmWinIds.
            if (replacedWndIds.Count > 0)
            {
                List<int> existsParent = new List<int>();
                foreach (int i in replacedWndIds)
                {
                    HMIWindow wnd = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(i);//wnd可能是顶层或底层画面

                    if (wnd != null)
                    {
                        if (wnd.UsedTopWinIds.Count > 0)
                        {
                            existsParent.AddRange(wnd.UsedTopWinIds);
                        }
                        if (wnd.UsedBtmWinIds.Count > 0)
                        {
                            existsParent.AddRange(wnd.UsedBtmWinIds);
                        }
                    }
                }

                // Only parents open as WorkbenchFrm documents are reloaded. Their layer shapes are
                // fetched again and all shapes are redrawn, so the new font shows without
                // reopening the page.
                foreach (int i in existsParent.Distinct())
                {
                    HMIWindow p = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(i);

                    if (p != null && HMICore.Ins.Frame.IMainForm.FindDoc(p.WinName) is WorkbenchFrm docFrm)
                    {
                        XList<BaseShape> topShapes = docFrm.GetWinShapes(p.Tempelement.TopWinId, p);
                        XList<BaseShape> bottomShapes = docFrm.GetWinShapes(p.Tempelement.BottomWinId, p);
                        docFrm.OBVITEC.ObvitecCore.SetAllShapes(p.XShapes, topShapes, bottomShapes);
                        docFrm.OBVITEC.ObvitecCore.InvalidateAllShapes();
                    }
                }
            }

            // Repaints the grid so the font column shows the new names through CellFormatting.
            dgvFonts.Refresh();
            HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateShapes();

            // Partial success shows only the warning dialog. No changes and no warnings shows
            // nothing.
            if (warnings.Count == 0 && replacedWndIds.Count > 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("替换完成"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 同步更新公用组件图形
        /// </summary>
        /// <param name="ctrl">当前组件图形</param>
        /// <returns>是否进行同步更新图形</returns>
        private bool SyncUpdatePublicShapes(BaseSelectedControl ctrl)
        {
            // Only shapes on user screens take part in public-shape syncing.
            PageType type = ProjectControl.Instance.ProjectPagesControl.GetPageType(ctrl.WinNo);
            if (type != PageType.UserScreen) return false;

            List<BaseShape> shapes = ProjectControl.Instance.ProjectPagesControl.GetAllWindowBaseShape(ctrl.WinNo);

            if (shapes == null || shapes.Count == 0) return false;

            //从所有的图形里面找到当前编辑的组件
            BaseShape bs = shapes.Find(sp =>
            {
                UnionShape ys = sp as UnionShape;

                if (ys != null)
                {
                    foreach (BaseShape ysp in ys.shapes)
                    {
                        if (ysp == ctrl)
                        {
                            return true;
                        }
                    }
                }
                else if (sp is BaseSelectedControl && sp == ctrl)
                {
                    return true;
                }

                return false;
            });

            // A shape that is not public returns false, and the caller then refreshes only its own
            // window.
            if (bs == null || !bs.IsPublic) return false;

            //获取与其公用的所有的图形
            List<BaseShape> pubShapes = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(bs.PublicId);

            // When the first shape sharing the PublicId is a group, nothing is copied, yet the
            // method still returns true so the caller refreshes all user screens.
            if (!(pubShapes[0] is UnionShape)) //组合图形暂不支持同步
            {
                // Reads the styles after the rename, so every copy receives the new font names.
                List<StringStyle> styles = ctrl.GetStringStyle();

                foreach (BaseShape sp in pubShapes)
                {
                    // Skips the copy on the control's own window, which the caller has already
                    // updated.
                    if (sp.WinNo == ctrl.WinNo) continue;

                    BaseSelectedControl bsc = sp as BaseSelectedControl;
                    bsc.SetStringStyle(styles);
                    bsc.UpdateRender();
                    ProjectManager.Ins.RegisterChangedPage(sp.WinNo, false);
                }
            }

            return true;
        }

        private void BtnReplaceAll_Click(object sender, EventArgs e)
        {
            // Unlike BtnReplace_Click, this ignores the check boxes and processes every shape
            // found by the last search.
            string toFontName = GetFontName(cmbReplaceFont.Text, cmbReplaceStyle.Text);
            if (this.searchFontName == toFontName) return;

            // The elapsed milliseconds are written to the console after the loop.
            int startTick = Environment.TickCount;

            //记录所有替换失败的图形
            List<WarnMessage> warnings = new List<WarnMessage>();

            //记录所有被替换的画面
            List<int> replacedWndIds = new List<int>();

            foreach (KeyValuePair<BaseShape, List<SearchedFont>> kv in shapeCsses)
            {
                BaseSelectedControl sc = kv.Key as BaseSelectedControl;
                if (sc == null) continue;

                // Counts the styles on this shape that were rolled back. If all of them were, the
                // shape is neither redrawn nor marked changed.
                List<int> cannotFontIndexes = new List<int>();
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    List<int> changedStyles = new List<int>();
                    if (kv.Value[i].Css.MultiStyleUsed)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            if (kv.Value[i].Css.MutiStyles[j].Fonts.Name == searchFontName)
                            {
                                kv.Value[i].Css.MutiStyles[j].Fonts.Name = toFontName;
                                changedStyles.Add(j);
                            }
                        }
                    }
                    kv.Value[i].Css.Fonts.Name = toFontName;

                    // 处理不兼容的字体 （检查不兼容字体的逻辑: 删除wpp目录的fonts目录下的字体文件后启动HMI）
                    var fontfiles = new Dictionary<string, string>();
                    sc.OnFontManager(fontfiles);
                    var fontFileStr = fontfiles.ContainsKey(toFontName) ? fontfiles[toFontName] : "";
                    // An empty file string skips the check here. Only a known font file that fails
                    // VerifyFont triggers the rollback.
                    if (!string.IsNullOrEmpty(fontFileStr) && !FontHelper.VerifyFont(fontFileStr, toFontName))
                    {
                        // Builds the same "ctrlName : desc" text the grid shows, because this loop
                        // has no row index.
                        var warn = new WarnMessage($"{sc.CtrlName} : {kv.Value[i].Css.Desc}",
                            LanguageHelper.Ins.GetValueFromText("不兼容显示内容"));
                        warnings.Add(warn);
                        // 字体没法替换就是不兼容，恢复成原来的字体样式
                        kv.Value[i].Css.Fonts.Name = searchFontName;
                        foreach (int k in changedStyles) kv.Value[i].Css.MutiStyles[k].Fonts.Name = searchFontName;
                        cannotFontIndexes.Add(i);
                        continue;
                    }
                }
                // A shape with at least one successful style is still synced, redrawn and
                // registered, even if other styles on it failed.
                if (cannotFontIndexes.Count == kv.Value.Count) continue;

                //根据发布的图形的一些条件判断是否要同步修改
                if (SyncUpdatePublicShapes(sc))
                {
                    //修改画面的ID
                    IList<HMIWindow> windows = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserScreen);
                    // Same reason as in BtnReplace_Click: a synced public shape makes every user
                    // screen a candidate for refreshing parent pages.
                    replacedWndIds.AddRange(windows.Select(t => t.WinId));
                }

                sc.UpdateRender(); //重新绘制
                ProjectManager.Ins.RegisterChangedPage(sc.WinNo, false);

                //添加记录的原因是因为可能会出现对处于顶层或底层画面的图形进行替换，需要保存顶层或底层的序列化数据
                if (!replacedWndIds.Contains(sc.WinNo))
                {
                    replacedWndIds.Add(sc.WinNo);
                }
            }

            Console.WriteLine(Environment.TickCount - startTick);

            //出现因为字体不一致导致不能替换的显示提醒页面
            if (warnings.Count > 0)
            {
                using (FontWarnForm form = new FontWarnForm(warnings))
                {
                    form.ShowDialog();
                }
            }

            // Same parent refresh as in BtnReplace_Click: pages that use a changed window as a top
            // or bottom layer are reloaded when they are open.
            if (replacedWndIds.Count > 0)
            {
                List<int> existsParent = new List<int>();
                foreach (int i in replacedWndIds)
                {
                    HMIWindow wnd = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(i);//wnd可能是顶层或底层画面

                    if (wnd != null)
                    {
                        if (wnd.UsedTopWinIds.Count > 0)
                        {
                            existsParent.AddRange(wnd.UsedTopWinIds);
                        }

                        if (wnd.UsedBtmWinIds.Count > 0)
                        {
                            existsParent.AddRange(wnd.UsedBtmWinIds);
                        }
                    }
                }

                foreach (int i in existsParent.Distinct())
                {
                    HMIWindow p = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(i);

                    if (p != null && HMICore.Ins.Frame.IMainForm.FindDoc(p.WinName) is WorkbenchFrm docFrm)
                    {
                        XList<BaseShape> topShapes = docFrm.GetWinShapes(p.Tempelement.TopWinId, p);
                        XList<BaseShape> bottomShapes = docFrm.GetWinShapes(p.Tempelement.BottomWinId, p);
                        docFrm.OBVITEC.ObvitecCore.SetAllShapes(p.XShapes, topShapes, bottomShapes);
                        docFrm.OBVITEC.ObvitecCore.InvalidateAllShapes();
                    }
                }
            }

            dgvFonts.Refresh();
            HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateShapes();

            if (warnings.Count == 0 && replacedWndIds.Count > 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("替换完成"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 全选按钮状态改变时
        /// </summary>
        private void ChkAllChecked_CheckedChanged(object sender, EventArgs e)
        {
            //当Indeterminate 时checked改变对应图形选中状态
            if (chkAllChecked.CheckState != CheckState.Indeterminate)
            {
                // Sets every match, not just the visible rows, to the box's checked state.
                for (int i = 0; i < fonts.Count; i++)
                {
                    fonts[i].IsChecked = chkAllChecked.Checked;
                }
            }

            // Repaints the check column after IsChecked changed on the items.
            dgvFonts.Refresh();
        }

        /// <summary>
        /// 查询出的图形列表双击时
        /// </summary>
        private void DgvFonts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Uses the selected row instead of the event's row index; full-row selection makes the
            // clicked row the selected one.
            if (dgvFonts.SelectedRows.Count == 0) return;
            int rowIndex = dgvFonts.SelectedRows[0].Index;
            if (rowIndex < 0 || rowIndex >= fonts.Count) return;
            BaseShape sp = fonts[rowIndex].Shape;

            HMIWindow pe = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(sp.WinNo);
            if (pe == null) return;

            // Opens the page as a document when it is not already open, loads its data, then
            // brings it to the front with batch copy and the title set.
            WorkbenchFrm form = (WorkbenchFrm)HMICore.Ins.Frame.IMainForm.FindDoc(pe.WinName);

            if (form == null)
            {
                form = new WorkbenchFrm(sp.WinNo)
                {
                    Text = pe.WinName
                };

                HMICore.Ins.Frame.IMainForm.AddDoc(form, true);
                form.SetUnitsData(pe);
            }

            HMICore.Ins.Frame.IMainForm.SelCurDoc(form);
            //添加批量复制事件
            Hmi.UI.Forms.General.BatchCopyForm.BotchCopyManager.Ins.RegisterBatchCopyEvent(form.OBVITEC);
            HMICore.Ins.Frame.IMainForm.SetAppTitle(UIHelper.Ins.Project.Info.PrjName + " - " + pe.WinName);

            //选中对应图形
            foreach (BaseShape g in pe.shapes)
            {
                UnionShape us = g as UnionShape;
                if (us != null)
                {
                    foreach (BaseShape bs in us.shapes)
                    {
                        if (bs.WinNo == sp.WinNo && bs.CtrlName == sp.CtrlName)
                        {
                            form.OBVITEC.ObvitecCore.SelectCtrl(new List<BaseShape> { g });
                            break;
                        }
                    }
                }
                else if (g.WinNo == sp.WinNo && g.CtrlName == sp.CtrlName)
                {
                    form.OBVITEC.ObvitecCore.SelectCtrl(new List<BaseShape> { g });
                }
            }
        }

        private void DgvFonts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Column indexes follow the designer order: check, name, position, font. Position is
            // bound to Shape and is shown as the control name, plus " : " and Desc when Desc is
            // set.
            if (e.ColumnIndex == 2)
            {
                if (e.Value is BaseShape sp)
                {
                    e.Value = sp.CtrlName;
                    if (!string.IsNullOrEmpty(fonts[e.RowIndex].Css.Desc))
                    {
                        e.Value = e.Value + " : " + fonts[e.RowIndex].Css.Desc;
                    }
                }
            }
            else if (e.ColumnIndex == 3)
            {
                if (e.Value is StringStyle css)
                {
                    // The font column is bound to the StringStyle and shows its font name as
                    // passed through FontManager.Replace.
                    e.Value = FontManager.Replace(css.Fonts.Name);
                }
            }
        }

        /// <summary>
        /// 画面范围选择框合并单元格时
        /// </summary>
        private void CmbSearchRange_DrawItem(object sender, DrawItemEventArgs e)
        {
            // -1 arrives when the list is empty or nothing is selected.
            if (e.Index == -1) return;

            Brush bgBrush = SystemBrushes.Window;
            Brush textBrush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                bgBrush = SystemBrushes.Highlight;
                textBrush = SystemBrushes.HighlightText;
            }

            // Disabled text is drawn in ControlDark; ChkManual_CheckedChanged calls Refresh so
            // this takes effect.
            if (!cmbSearchRange.Enabled)
            {
                textBrush = SystemBrushes.ControlDark;
            }
            e.Graphics.FillRectangle(bgBrush, e.Bounds);

            string windowName = (cmbSearchRange.Items[e.Index] as HMIWindow).WinName;
            // Index 0 is the current window whenever one exists, so it is labelled as the current
            // page. Without a current window, index 0 is All and keeps its name.
            if (e.Index == 0 && !windowName.Equals(LanguageHelper.Ins.GetValueFromText("全部"))) windowName = LanguageHelper.Ins.GetValueFromText("当前页面");

            StringFormat sf = new StringFormat
            {
                LineAlignment = StringAlignment.Center
            };
            e.Graphics.DrawString(windowName, e.Font, textBrush, e.Bounds, sf);
        }

        /// <summary>
        /// TableLayout重绘时
        /// </summary>
        private void TlpBase_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row < 0 || e.Column < 0) return;

            // Draws the top border of the two group boxes. Rows 2 and 6 open the search and
            // replace groups, and rows 5 and 8 close them. The ends are pulled in 3 px on the left
            // and 4 px on the right to meet the side lines.
            if (e.Row == 2 || e.Row == 5 || e.Row == 6 || e.Row == 8)
            {
                Point startPoint = new Point(e.CellBounds.Left, e.CellBounds.Top);
                Point endPoint = new Point(e.CellBounds.Right, e.CellBounds.Top);
                if (e.Column == 0)
                {
                    startPoint.X += 3;
                }
                else if (e.Column == tlpBase.ColumnCount - 1)
                {
                    endPoint.X -= 4;
                }
                e.Graphics.DrawLine(Pens.Gray, startPoint, endPoint);
            }

            // Side lines run down rows 2 to 4 (font, range, numbers) and rows 6 to 7 (replace
            // font, buttons). They sit at the same 3 px and 4 px insets as the horizontal lines.
            if ((e.Row >= 2 && e.Row < 5) || (e.Row >= 6 && e.Row < 8))
            {
                if (e.Column == 0)
                {
                    e.Graphics.DrawLine(Pens.Gray, e.CellBounds.Left + 3, e.CellBounds.Top, e.CellBounds.Left + 3,
                        e.CellBounds.Bottom);
                }
                else if (e.Column == tlpBase.ColumnCount - 1)
                {
                    e.Graphics.DrawLine(Pens.Gray, e.CellBounds.Right - 4, e.CellBounds.Top, e.CellBounds.Right - 4,
                        e.CellBounds.Bottom);
                }
            }
        }
        #endregion
    }
}
