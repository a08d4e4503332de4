/*
 * Edits three text styles of a table (title, column title and data), each with its own row height,
 * through one shared StringStylePanel and one row-height spinner. Clicking one of three header
 * labels sets styleIndex, which picks the entry of the styles, rowHeights and multiLangsFlags
 * arrays that the panel and spinner show. Edits flow back through Font_ValueChanged and the
 * spinner's LostFocus. SetStyleAndHeight must run first to fill the arrays, since the handlers
 * dereference the stored styles; GetStyle and GetHeight read the results back. Each style change
 * is reported through the Title, ColTitle or Text event, carrying the language index or -1.
 */
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Project.Units.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.UI.UserControls
{
    public partial class TableStringStyle : UserControl
    {
        /// <summary>
        /// Slot 0 holds the table title style, 1 the column title style and 2 the data style,
        /// matching the header label columns 0 to 2 and the values styleIndex takes.
        /// </summary>
        private StringStyle[] styles = new StringStyle[3];
        /// <summary>
        /// Row height per slot, parallel to styles. Each write either clamps to the spinner's range
        /// or copies the spinner's value, so stored heights stay within 1 to 100; an entry never
        /// written stays 0.
        /// </summary>
        private int[] rowHeights = new int[3];
        /// <summary>
        /// Slot shown in the panel and spinner, and also the header column that TlpFont_CellPaint
        /// highlights.
        /// </summary>
        private int styleIndex = 0;
        /// <summary>
        /// When an entry is true, that slot's edits go to MutiStyles[language] instead of the base
        /// style.
        /// </summary>
        private bool[] multiLangsFlags = new bool[3];
        /// <summary>
        /// When false, the row-height label and spinner are hidden while the column title slot is
        /// selected.
        /// </summary>
        private bool colTitleHeightVisible = true;
        /// <summary>
        /// Hidden from the property grid. Setting it raises the box's CheckedChanged when the value
        /// changes, which copies the selected style onto the other slots.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool SameStyleUsed
        {
            get { return chkSameStyle.Checked; }
            set { chkSameStyle.Checked = value; }
        }
        /// <summary>
        /// Raised with the combo box's selected index when another language is picked.
        /// </summary>
        public EventHandler<IntEventArgs> SelectedLanguageChanged;
        /// <summary>
        /// The three style events carry the language index that changed, or -1 when that slot uses
        /// a single style.
        /// </summary>
        public EventHandler<IntEventArgs> TitleStringStyleChanged;
        public EventHandler<IntEventArgs> ColTitleStringStyleChanged;
        public EventHandler<IntEventArgs> TextStringStyleChanged;
        public TableStringStyle()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            // The clamps elsewhere compare against these bounds, since assigning
            // NumericUpDown.Value outside Minimum..Maximum throws ArgumentOutOfRangeException.
            nudRowHeight.Minimum = 1;
            nudRowHeight.Maximum = 100;

            // Eight languages, listed as 1 to 8. List index k addresses MutiStyles[k], and the
            // count matches CreateNew(8) and the bound of the sync loop.
            cmbLanguage.DataSource = Enumerable.Range(1, 8).ToList();

            lblTitle.MouseClick += new MouseEventHandler(LblFont_MouseClick);
            lblColTitle.MouseClick += new MouseEventHandler(LblFont_MouseClick);
            lblData.MouseClick += new MouseEventHandler(LblFont_MouseClick);
            chkSameStyle.CheckedChanged += new EventHandler(ChkSameStyle_CheckedChanged);
            stringPanel.FontValueChanged += new StringStylePanel.ValueChanged(Font_ValueChanged);
            // The row height is committed on LostFocus rather than on each value change, so code
            // that switches slots saves the spinner's shown value itself.
            nudRowHeight.LostFocus += new EventHandler(NudRowHeight_ValueChanged);
            // Wired after the data source is set, so any selection change raised while binding
            // does not reach the handler before styles holds anything.
            cmbLanguage.SelectedIndexChanged += new EventHandler(CmbLanguage_SelectedIndexChanged);
            tlpFont.CellPaint += new TableLayoutCellPaintEventHandler(TlpFont_CellPaint);
            cmbLanguage.DrawItem += new DrawItemEventHandler(CmbLanguage_DrawItem);
        }

        /// <summary>
        /// Loads up to three styles and heights, in parallel lists, and selects the first used
        /// slot: title when titleUsed, else column title when colTitleUsed, else data. Styles are
        /// stored by reference, so MutiStyles created here change the caller's objects, and
        /// measured heights are written back into the caller's list.
        /// </summary>
        public void SetStyleAndHeight(List<StringStyle> styles,List<int> rowHeights, bool titleUsed,bool colTitleUsed, bool titleMultiLanguageUsed = false,bool colTitleMultiLanguageUsed = false, bool rowTitleMultiLanguageUsed = false,bool colTitleHeightVisible = true)
        {
            styleIndex = titleUsed ? 0 : (colTitleUsed ? 1 : 2);
            multiLangsFlags[0] = titleMultiLanguageUsed;
            multiLangsFlags[1] = colTitleMultiLanguageUsed;
            multiLangsFlags[2] = rowTitleMultiLanguageUsed;
            this.colTitleHeightVisible = colTitleHeightVisible;
            for (int i = 0; i < styles.Count; i++)
            {
                this.styles[i] = styles[i];
                if(multiLangsFlags[i] && styles[i].MutiStyles == null)
                {
                    //旧项目表格组件没有多语言
                    styles[i].MutiStyles = styles[i].CreateNew(8);
                }
                if(i == styleIndex)
                {
                    // A multi-language selected slot shows language 0 here, whatever the combo box
                    // shows.
                    var style = multiLangsFlags[i] ? styles[i].MutiStyles[0] : styles[i];
                    stringPanel.IsFontFixed = style.Fonts.IsFontFixed;
                    stringPanel.SetFontProperty(style);
                }
            }
            for (int i = 0; i < rowHeights.Count; i++)
            {
                // A height of 0 means unset. It is measured from that slot's font name and size
                // before clamping.
                if(rowHeights[i] == 0)
                {
                    using(var g = CreateGraphics())
                    {
                        rowHeights[i] = HmiRenderHelper.GetHeight(g, styles[i].Fonts.Name, styles[i].Fonts.Size);
                    }
                }
                // Clamp into the spinner's range, e.g. 150 is stored as 100.
                if (rowHeights[i] < nudRowHeight.Minimum) this.rowHeights[i] = (int)nudRowHeight.Minimum;
                else if (rowHeights[i] > nudRowHeight.Maximum) this.rowHeights[i] = (int)nudRowHeight.Maximum;
                else this.rowHeights[i] = rowHeights[i];
                if (i == styleIndex) nudRowHeight.Value = this.rowHeights[i];
            }
            // Disabling a label marks its slot as unused.
            lblTitle.Enabled = titleUsed;
            lblColTitle.Enabled = colTitleUsed;
            lblLanguage.Visible = multiLangsFlags[styleIndex];
            cmbLanguage.Visible = multiLangsFlags[styleIndex];
        }
        /// <summary>
        /// Enables or disables the title (type 0) or column title (type 1) label; any other type
        /// leaves the labels alone. If the selected slot is turned off, selection falls to the
        /// first enabled slot, e.g. turning off the title while it is selected and the column title
        /// is enabled moves to slot 1.
        /// </summary>
        public void SetTitleUsed(bool isTitleUsed,int type)
        {
            if (type == 0) lblTitle.Enabled = isTitleUsed;
            else if (type == 1) lblColTitle.Enabled = isTitleUsed;
            if(!isTitleUsed && type == styleIndex)
            {
                styleIndex = lblTitle.Enabled ? 0 : (lblColTitle.Enabled ? 1 : 2);
            }
            // Reapplies the selected slot's current flag. This refreshes the panel and the combo's
            // visibility, and raises the changed event for types 0 and 1.
            if(styles != null && styles.Length > styleIndex && styles[styleIndex] != null)
            {
                SetMultiLanguageUsed(multiLangsFlags[styleIndex], styleIndex);
            }
            if(rowHeights!= null && rowHeights.Length > styleIndex && rowHeights[styleIndex] != 0)
            {
                if (rowHeights[styleIndex] < nudRowHeight.Minimum) nudRowHeight.Value = nudRowHeight.Minimum;
                else if (rowHeights[styleIndex] > nudRowHeight.Maximum) nudRowHeight.Value = nudRowHeight.Maximum;
                else nudRowHeight.Value = rowHeights[styleIndex];
            }
            // Repaint so TlpFont_CellPaint moves the highlight to the current styleIndex.
            tlpFont.Refresh();
        }
        /// <summary>
        /// Turns multi-language editing on or off for one slot. Turning it on creates eight
        /// per-language styles only when none exist, so earlier ones are kept. Turning it off only
        /// clears the flag; GetStyle later drops MutiStyles.
        /// </summary>
        public void SetMultiLanguageUsed(bool isMultiLanguageUsed,int type)
        {
            if (type < 0 || type >= styles.Length) return;
            if (isMultiLanguageUsed && !multiLangsFlags[type])
            {
                multiLangsFlags[type] = true;
                if(styles[type].MutiStyles == null)
                {
                    styles[type].MutiStyles = styles[type].CreateNew(8);
                }
            }
            else if(!isMultiLanguageUsed && multiLangsFlags[type])
            {
                multiLangsFlags[type] = false;
            }
            if(type == styleIndex)
            {
                lblLanguage.Visible = isMultiLanguageUsed;
                cmbLanguage.Visible = isMultiLanguageUsed;
                // With no selection SelectedIndex is -1, so language 0 is shown instead.
                var index = Math.Max(0, cmbLanguage.SelectedIndex);
                var style = isMultiLanguageUsed ? styles[styleIndex].MutiStyles[index] : styles[styleIndex];
                stringPanel.IsFontFixed = style.Fonts.IsFontFixed;
                stringPanel.SetFontProperty(style);
            }
            // Only types 0 and 1 raise an event here; the data slot raises none.
            var args = new IntEventArgs(multiLangsFlags[type] ? cmbLanguage.SelectedIndex : -1);
            if(type == 0)
            {
                TitleStringStyleChanged?.Invoke(this, args);
            }
            else if(type == 1)
            {
                ColTitleStringStyleChanged?.Invoke(this, args);
            }
        }
        /// <summary>
        /// Returns the stored style object itself, or null for an index outside 0 to 2. For a slot
        /// not in multi-language mode it first sets MutiStyles to null, so a later
        /// SetMultiLanguageUsed(true, ...) on that slot starts from fresh CreateNew(8) styles.
        /// </summary>
        public StringStyle GetStyle(int index)
        {
            if (index < 0 || index >= styles.Length)
            {
                return null;
            }
            else
            {
                if(!multiLangsFlags[index] && styles[index] != null)
                {
                    styles[index].MutiStyles = null;
                }
                return styles[index];
            }
        }
        /// <summary>
        /// Title style for the language chosen in the combo box, or the single title style when the
        /// title is not multi-language.
        /// </summary>
        public StringStyle GetTitleStyle()
        {
            //标题
            if (multiLangsFlags[0])
            {
                return styles[0].MutiStyles[cmbLanguage.SelectedIndex];
            }
            else
            {
                return styles[0];
            }
        }
        /// <summary>
        /// Returns 0 for an index outside 0 to 2.
        /// </summary>
        public int GetHeight(int index)
        {
            if (index < 0 || index >= rowHeights.Length) return 0;
            return rowHeights[index];
        }
        private void LblFont_MouseClick(object sender, MouseEventArgs e)
        {            
            // The spinner value is only committed on LostFocus, so it is saved here before
            // styleIndex moves to another slot.
            if (rowHeights[styleIndex] != nudRowHeight.Value)
            {
                //换到另一个样式时保存当前样式的行高
                rowHeights[styleIndex] = (int)nudRowHeight.Value;
            }
            // The clicked label is identified by its Name, not by reference.
            switch (((Label)sender).Name)
            {
                case "lblTitle":
                    styleIndex = 0;
                    break;
                case "lblColTitle":
                    styleIndex = 1;
                    break;
                case "lblData":
                    styleIndex = 2;
                    break;
            }
            // Loads the new slot's style for the shown language into the panel, and shows the
            // language picker only for a multi-language slot.
            if(styles != null && styleIndex < styles.Length)
            {
                var index = Math.Max(0, cmbLanguage.SelectedIndex);
                var style = multiLangsFlags[styleIndex] ? styles[styleIndex].MutiStyles[index] : styles[styleIndex];
                stringPanel.IsFontFixed = style.Fonts.IsFontFixed;
                stringPanel.SetFontProperty(style);//实际调用FontValueChanged事件
                lblLanguage.Visible = multiLangsFlags[styleIndex];
                cmbLanguage.Visible = multiLangsFlags[styleIndex];
            }
            if(rowHeights != null && styleIndex < rowHeights.Length)
            {
                if (rowHeights[styleIndex] < nudRowHeight.Minimum) nudRowHeight.Value = nudRowHeight.Minimum;
                else if (rowHeights[styleIndex] > nudRowHeight.Maximum) nudRowHeight.Value = nudRowHeight.Maximum;
                else nudRowHeight.Value = rowHeights[styleIndex];                
            }
            // Syncing is offered only when the selected slot's base font is not fixed; the
            // per-language font is not consulted.
            chkSameStyle.Enabled = !styles[styleIndex].Fonts.IsFontFixed;
            // Row-height controls stay visible for title and data, and for the column title only
            // when colTitleHeightVisible is set.
            lblRowHeight.Visible = styleIndex != 1 || colTitleHeightVisible;
            nudRowHeight.Visible = styleIndex != 1 || colTitleHeightVisible;
            tlpFont.Refresh();
        }
        /// <summary>
        /// While checked, copies the selected slot's style onto the other two slots. Font name goes
        /// only to targets whose font is not fixed; size, colors, alignment and alpha are always
        /// copied. Unchecking leaves the copied values in place. Font_ValueChanged also calls this,
        /// so edits keep propagating while the box is checked.
        /// </summary>
        private void ChkSameStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSameStyle.Checked)
            {
                for (int i = 0; i < styles.Length; i++)
                {
                    if (i == styleIndex) continue;
                    // When the source is multi-language, a target without per-language styles gets
                    // eight new ones, so the loop below can index 0 to 7.
                    if(multiLangsFlags[styleIndex] && !styles[i].MultiStyleUsed)
                    {
                        //旧版本组件没有多语言
                        styles[i].MutiStyles = styles[i].CreateNew(8);
                    }
                    // A multi-language source copies language by language, e.g. language 3 of the
                    // title goes to language 3 of column title and data. Otherwise only the base
                    // styles are copied.
                    if (multiLangsFlags[styleIndex])
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            if (!styles[i].MutiStyles[k].Fonts.IsFontFixed)
                            {
                                styles[i].MutiStyles[k].Fonts.Name = styles[styleIndex].MutiStyles[k].Fonts.Name;
                                styles[i].MutiStyles[k].Fonts.IsFontFixed = false;
                            }
                            styles[i].MutiStyles[k].Fonts.Size = styles[styleIndex].MutiStyles[k].Fonts.Size;
                            styles[i].MutiStyles[k].Colors = styles[styleIndex].MutiStyles[k].Colors;
                            styles[i].MutiStyles[k].Align = styles[styleIndex].MutiStyles[k].Align;
                            styles[i].MutiStyles[k].Alpha = styles[styleIndex].MutiStyles[k].Alpha;
                        }
                    }
                    else
                    {
                        if (!styles[i].Fonts.IsFontFixed)
                        {
                            styles[i].Fonts.Name = styles[styleIndex].Fonts.Name;
                            styles[i].Fonts.IsFontFixed = false;
                        }
                        styles[i].Fonts.Size = styles[styleIndex].Fonts.Size;
                        styles[i].Colors = styles[styleIndex].Colors;
                        styles[i].Align = styles[styleIndex].Align;
                        styles[i].Alpha = styles[styleIndex].Alpha;
                    }

                    // Each updated target slot is reported, with the incoming sender passed
                    // through.
                    var args = new IntEventArgs(multiLangsFlags[i] ? cmbLanguage.SelectedIndex : -1);
                    if (i == 0)
                    {
                        TitleStringStyleChanged?.Invoke(sender, args);
                    }
                    else if (i == 1)
                    {
                        ColTitleStringStyleChanged?.Invoke(sender, args);
                    }
                    else
                    {
                        TextStringStyleChanged?.Invoke(sender, args);
                    }                    
                }
            }
        }
        /// <summary>
        /// Stores the panel's style into the selected slot: into the current language entry when
        /// multi-language, otherwise as the base style.
        /// </summary>
        private void Font_ValueChanged(object sender, EventArgs e)
        {
            if (multiLangsFlags[styleIndex])
            {
                styles[styleIndex].MutiStyles[cmbLanguage.SelectedIndex] = stringPanel.GetFontProperty();
            }
            else
            {
                // The base style is replaced by the panel's result, so the per-language list of
                // the old object is carried over to keep it.
                var mutiStyles = styles[styleIndex].MutiStyles;
                styles[styleIndex] = stringPanel.GetFontProperty();
                styles[styleIndex].MutiStyles = mutiStyles;
            }
            // Sync runs before the selected slot's own event, so listeners hear about the other
            // slots first.
            ChkSameStyle_CheckedChanged(sender, e);
            var args = new IntEventArgs(multiLangsFlags[styleIndex] ? cmbLanguage.SelectedIndex : -1);
            if (styleIndex == 0)
            {
                TitleStringStyleChanged?.Invoke(sender, args);
            }
            else if (styleIndex == 1)
            {
                ColTitleStringStyleChanged?.Invoke(this, args);
            }
            else
            {
                TextStringStyleChanged?.Invoke(this, args);
            }
        }
        /// <summary>
        /// Despite the name, this runs on the spinner's LostFocus and writes its value into the
        /// selected slot.
        /// </summary>
        private void NudRowHeight_ValueChanged(object sender, EventArgs e)
        {
            rowHeights[styleIndex] = (int)nudRowHeight.Value;
        }
        private void CmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 index that a cleared selection reports.
            if (cmbLanguage.SelectedIndex < 0 || cmbLanguage.SelectedIndex >= cmbLanguage.Items.Count) return;
            // Shows the chosen language's style of the selected slot in the panel.
            var style = styles[styleIndex].MutiStyles[cmbLanguage.SelectedIndex];
            stringPanel.SetFontProperty(style);

            SelectedLanguageChanged?.Invoke(sender, new IntEventArgs(cmbLanguage.SelectedIndex));
            // The title event is raised on every language change, with -1 when the title is not
            // multi-language.
            TitleStringStyleChanged?.Invoke(sender, new IntEventArgs(multiLangsFlags[0] ? cmbLanguage.SelectedIndex : -1));
        }
        /// <summary>
        /// Draws the header row and a frame around the lower row. Lines use Right - 1 and Bottom -
        /// 1 so they stay inside the cell bounds.
        /// </summary>
        private void TlpFont_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                // Each of the three label cells gets a gray border, and the column equal to
                // styleIndex is filled with the highlight color. The label colors are set to
                // match, so the selected label reads white on the highlight.
                if (e.Column == 0 || e.Column == 1 || e.Column == 2)
                {
                    e.Graphics.DrawRectangle(Pens.LightGray, e.CellBounds);
                    if (e.Column == styleIndex)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.CellBounds);
                    }

                    if (styleIndex == 0)
                    {
                        lblTitle.ForeColor = Color.White;
                        lblTitle.BackColor = SystemColors.Highlight;
                        lblColTitle.ForeColor = Color.Black;
                        lblColTitle.BackColor = Color.White;
                        lblData.ForeColor = Color.Black;
                        lblData.BackColor = Color.White;
                    }
                    else if (styleIndex == 1)
                    {
                        lblTitle.ForeColor = Color.Black;
                        lblTitle.BackColor = Color.White;
                        lblColTitle.ForeColor= Color.White;
                        lblColTitle.BackColor = SystemColors.Highlight; ;
                        lblData.ForeColor = Color.Black;
                        lblData.BackColor = Color.White;
                    }
                    else
                    {
                        lblTitle.ForeColor = Color.Black;
                        lblTitle.BackColor = Color.White;
                        lblColTitle.ForeColor = Color.Black;
                        lblColTitle.BackColor = Color.White;
                        lblData.ForeColor = Color.White;
                        lblData.BackColor = SystemColors.Highlight;
                    }
                }
                else
                {
                    // Column 3, beside the checkbox, gets only its top and right edges, closing
                    // the header frame.
                    Point[] points1 = new Point[3];
                    points1[0] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                    points1[1] = new Point(e.CellBounds.Right - 1, e.CellBounds.Top);
                    points1[2] = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom);
                    e.Graphics.DrawLines(Pens.LightGray, points1);
                }
            }
            else if (e.Row == 1)
            {
                // Row 1 gets left and bottom in column 0, bottom in columns 1 and 2, and bottom
                // and right in column 3, which together outline the lower row.
                if (e.Column == 0)
                {
                    Point[] points1 = new Point[3];
                    points1[0] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                    points1[1] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1);
                    points1[2] = new Point(e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLines(Pens.LightGray, points1);
                }
                else if (e.Column == 1 || e.Column == 2)
                {
                    e.Graphics.DrawLine(Pens.LightGray, new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1), new Point(e.CellBounds.Right, e.CellBounds.Bottom - 1));
                }
                else
                {
                    Point[] points1 = new Point[3];
                    points1[0] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1);
                    points1[1] = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    points1[2] = new Point(e.CellBounds.Right - 1, e.CellBounds.Top);
                    e.Graphics.DrawLines(Pens.LightGray, points1);
                }
            }
        }
        private void CmbLanguage_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is drawn when no item exists, so nothing is painted.
            if (e.Index == -1) return;

            var textBrush = SystemBrushes.WindowText;
            var backBrush = SystemBrushes.Window;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                textBrush = SystemBrushes.Window;
                backBrush = SystemBrushes.Highlight;
            }
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            var format = new StringFormat() { LineAlignment = StringAlignment.Center };
            // Item text is the localized format filled with index + 1, so index 0 reads as number
            // 1; the bound values are not used for the text.
            e.Graphics.DrawString(string.Format(LanguageHelper.Ins.GetValueFromText("语言{0}"), e.Index + 1), new System.Drawing.Font("微软雅黑", 9), textBrush, e.Bounds, format);
        }
    }
}
