/*
 * Binds one XYTrendScaleUnit's scale and mark settings to the panel's controls. SetScalePanel
 * loads them, and GetScaleUnit writes them back as new ScaleStyles and MarkStyles objects.
 * SetScaleNumeric records the variable's data type and format, and the decimal-digit handler later
 * reads them to cap the integer-digit box. The main and sub tick length handlers keep main at
 * least as long as sub; they are detached while values are loaded. Changing either digit box
 * raises NumericChanged with both current digit counts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.Core.Tool;

namespace Hmi.Units.Component.XYTrendChart
{
    /// <summary>
    /// 刻度样式
    /// </summary>
    public partial class ScaleStylePanel : UserControl
    {
        #region Variate

        /// <summary>
        /// 刻度样式修改事件
        /// </summary>
        public EventHandler<ScaleEventArgs> NumericChanged;

        /// <summary>
        /// Defaults used until SetScaleNumeric is called; NudDecimalNum_ValueChanged reads them to
        /// compute the integer-digit limit.
        /// </summary>
        private VarDataTypes currentType = VarDataTypes.Word;
        private DigitalFmts currentFmt = DigitalFmts.Signed;

        #endregion

        #region Constructors

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScaleStylePanel()
        {
            InitializeComponent();

            // Runs after InitializeComponent so every child control exists when its text is
            // translated.
            LanguageHelper.Ins.SetControlLaunguage(this);

            // The designer leaves these boxes at the NumericUpDown default minimum of 0, so
            // raising it here rules out zero divisions.
            nudMainScaleNum.Minimum = 1;
            nudSubScaleNum.Minimum = 1;
            Load += ScaleStylePanel_Load;
            // If the user empties a box and leaves it, SetNudValue puts the last valid value back
            // into the text.
            nudMainScaleNum.LostFocus += (sender, e) => { SetNudValue(nudMainScaleNum); };
            nudMainScaleLen.LostFocus += (sender, e) => { SetNudValue(nudMainScaleLen); };
            chkSubUsed.CheckedChanged += ChkSubUsed_CheckedChanged;
            nudSubScaleNum.LostFocus += (sender, e) => { SetNudValue(nudSubScaleNum); };
            nudMainScaleLen.ValueChanged += NudMainScaleLen_ValueChanged;
            nudSubScaleLen.ValueChanged += NudSubScaleLen_ValueChanged;
            nudSubScaleLen.LostFocus += (sender, e) => { SetNudValue(nudSubScaleLen); };
            chkMarkUsed.CheckedChanged += ChkMarkUsed_CheckedChanged;
            rdoNone.CheckedChanged += RdoNone_CheckedChanged;
            nudIntegerNum.LostFocus += (sender, e) => { SetNudValue(nudIntegerNum); };
            nudDecimalNum.LostFocus += (sender, e) => { SetNudValue(nudDecimalNum); };
            // Unlike the decimal box, an integer-digit change only reports the new counts and does
            // not adjust any limits.
            nudIntegerNum.ValueChanged += (sender, e) => { NumericChanged?.Invoke(sender, new ScaleEventArgs((int)nudIntegerNum.Value, (int)nudDecimalNum.Value)); };
            nudDecimalNum.ValueChanged += NudDecimalNum_ValueChanged;

            // grpSub also receives chkSubUsed because that check box sits on the group's border in
            // place of caption text.
            grpMain.Paint += (sender, e) => { GrpHelper.Paint(grpMain, GroupStyle.Border); };
            grpSub.Paint += (sender, e) => { GrpHelper.Paint(grpSub, chkSubUsed, GroupStyle.Border); };
            grpMark.Paint += (sender, e) => { GrpHelper.Paint(grpMark, GroupStyle.Border); };
        }

        #endregion

        /// <summary>
        /// 设置属性显示
        /// </summary>
        /// <param name="scaleUnit"></param>
        public void SetScalePanel(XYTrendScaleUnit scaleUnit)
        {
            // Assigning a NumericUpDown value outside its Minimum..Maximum range throws, so stored
            // values must fit the box limits.
            cmbColorScale.Color = ConvertHelper.IntToColor(scaleUnit.ScaleStyle.ScaleColor);
            nudMainScaleNum.Value = scaleUnit.ScaleStyle.MainScaleNum;
            // The length handlers are detached so the half-loaded state cannot warn and clamp. For
            // example, stored main 5 and sub 3, with sub still showing 8, would otherwise reset
            // main to 8. They are reattached once both lengths are set.
            nudMainScaleLen.ValueChanged -= NudMainScaleLen_ValueChanged;
            nudSubScaleLen.ValueChanged -= NudSubScaleLen_ValueChanged;
            nudMainScaleLen.Value = scaleUnit.ScaleStyle.MainScaleLen;

            chkSubUsed.Checked = scaleUnit.ScaleStyle.SubScaleUsed;
            nudSubScaleNum.Value = scaleUnit.ScaleStyle.SubScaleNum;
            nudSubScaleLen.Value = scaleUnit.ScaleStyle.SubScaleLen;
            nudMainScaleLen.ValueChanged += NudMainScaleLen_ValueChanged;
            nudSubScaleLen.ValueChanged += NudSubScaleLen_ValueChanged;

            // Setting this raises ChkMarkUsed_CheckedChanged, which shows or hides the whole mark
            // layout.
            chkMarkUsed.Checked = scaleUnit.MarkUsed;
            // MarkType 0 selects none, 1 selects numeric, and any other value selects percent,
            // matching the encoding in GetScaleUnit.
            if (scaleUnit.MarkStyle.MarkType == 0)
                rdoNone.Checked = true;
            else if (scaleUnit.MarkStyle.MarkType == 1)
                rdoNumeric.Checked = true;
            else
                rdoPercent.Checked = true;
            // When marks are off, the stored digit counts are ignored and 4 integer and 0 decimal
            // digits are shown.
            nudIntegerNum.Value = (chkMarkUsed.Checked ? scaleUnit.MarkStyle.IntegerNum : 4);
            nudDecimalNum.Value = (chkMarkUsed.Checked ? scaleUnit.MarkStyle.DecimalNum : 0);
            markPanel.SetFontProperty(scaleUnit.MarkStyle.MarkCss);
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="scaleUnit"></param>
        public void GetScaleUnit(XYTrendScaleUnit scaleUnit)
        {
            // New style objects replace the unit's references instead of being edited in place.
            scaleUnit.ScaleStyle = new ScaleStyles()
            {
                ScaleColor = ConvertHelper.ColorToInt(cmbColorScale.Color),
                MainScaleNum = (int)nudMainScaleNum.Value,
                MainScaleLen = (int)nudMainScaleLen.Value,
                SubScaleUsed = chkSubUsed.Checked,
                SubScaleNum = (int)nudSubScaleNum.Value,
                SubScaleLen = (int)nudSubScaleLen.Value,
            };

            scaleUnit.MarkUsed = chkMarkUsed.Checked;
            scaleUnit.MarkStyle = new MarkStyles()
            {
                MarkType = rdoNone.Checked ? 0 : (rdoNumeric.Checked ? 1 : 2),
                IntegerNum = (int)nudIntegerNum.Value,
                DecimalNum = (int)nudDecimalNum.Value,
                MarkCss = markPanel.GetFontProperty()
            };
        }

        /// <summary>
        /// 设置数字类型及数字格式
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="dataFmt"></param>
        public void SetScaleNumeric(VarDataTypes dataType, DigitalFmts dataFmt)
        {
            currentType = dataType;
            currentFmt = dataFmt;

            // Worked example: NumericLen 5, DecimalLen 2, decimal box 3, integer box 4.
            // displayDecimal is min(3,2)=2, displayInteger is 5−2=3 and displayNumeric is
            // min(4,3)=3.
            int currentNumericLen = ConvertHelper.NumericLen(currentFmt.ToString(), currentType.ToString());
            int currentDecimalLen = ConvertHelper.DecimalLen(currentFmt.ToString(), currentType.ToString(), true);
            int displayDecimalLen = Math.Min((int)nudDecimalNum.Value, currentDecimalLen);
            int displayIntegerLen = currentNumericLen - displayDecimalLen;
            int displayNumericLen = Math.Min((int)nudIntegerNum.Value, displayIntegerLen);

            // Each Maximum is set before its Value. Assigning nudDecimalNum.Value fires
            // NudDecimalNum_ValueChanged, which recomputes the integer maximum from the new
            // decimal count.
            nudIntegerNum.Maximum = displayIntegerLen;
            nudIntegerNum.Value = displayNumericLen;
            nudDecimalNum.Maximum = currentDecimalLen;
            nudDecimalNum.Value = displayDecimalLen;

            // BCD and Hex formats have no decimal part, so the decimal label and box are hidden
            // for them.
            lblDecimalNum.Visible = (dataFmt != DigitalFmts.BCD && dataFmt != DigitalFmts.Hex) ? true : false;
            nudDecimalNum.Visible = (dataFmt != DigitalFmts.BCD && dataFmt != DigitalFmts.Hex) ? true : false;
        }

        private void ScaleStylePanel_Load(object sender, EventArgs e)
        {
        }

        private void ChkSubUsed_CheckedChanged(object sender, System.EventArgs e)
        {
            lblSubScaleNum.Visible = chkSubUsed.Checked;
            nudSubScaleNum.Visible = chkSubUsed.Checked;
            lblSubScaleLen.Visible = chkSubUsed.Checked;
            nudSubScaleLen.Visible = chkSubUsed.Checked;
        }

        private void NudMainScaleLen_ValueChanged(object sender, EventArgs e)
        {
            //主刻度长度不能小于副刻度长度
            if (nudMainScaleLen.Value < nudSubScaleLen.Value)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("主刻度长度不能小于副刻度长度"),
                                LanguageHelper.Ins.GetValueFromText("警告"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                // Reassigning Value raises ValueChanged again, but main now equals sub, so no
                // second warning appears.
                nudMainScaleLen.Value = nudSubScaleLen.Value;
            }
        }

        private void NudSubScaleLen_ValueChanged(object sender, EventArgs e)
        {
            if (nudSubScaleLen.Value > nudMainScaleLen.Value)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("副刻度长度不能超过主刻度长度"),
                                LanguageHelper.Ins.GetValueFromText("警告"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                // As in the main handler, the re-raised event finds sub equal to main and does
                // nothing.
                nudSubScaleLen.Value = nudMainScaleLen.Value;
            }
        }

        private void ChkMarkUsed_CheckedChanged(object sender, System.EventArgs e)
        {
            tlpMark.Visible = chkMarkUsed.Checked;
        }

        private void RdoNone_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires only when rdoNone itself changes, so switching between numeric and percent
            // leaves these as they are.
            lblIntegerNum.Visible = !rdoNone.Checked;
            nudIntegerNum.Visible = !rdoNone.Checked;
            lblDecimalNum.Visible = !rdoNone.Checked;
            nudDecimalNum.Visible = !rdoNone.Checked;
            markPanel.Visible = !rdoNone.Checked;
        }

        private void SetNudValue(NumericUpDown nud)
        {
            if (nud == null) return;
            // A NumericUpDown's ActiveControl is its inner edit box; an empty text there is
            // refilled from Value.
            if (nud.ActiveControl != null && nud.ActiveControl.Text == "")
                nud.ActiveControl.Text = nud.Value.ToString();
        }

        private void NudDecimalNum_ValueChanged(object sender, EventArgs e)
        {
            // Example: NumericLen 5 and decimal 2 give an integer maximum of 3. Decimal 5 gives 0,
            // which is raised to 1 to match the box's minimum. Lowering Maximum below the current
            // value pulls the value down, firing the integer handler's NumericChanged before this
            // one.
            int currentNumericLen = ConvertHelper.NumericLen(currentFmt.ToString(), currentType.ToString());
            int digit = currentNumericLen - (int)nudDecimalNum.Value;
            if (digit < 1) digit = 1;
            nudIntegerNum.Maximum = digit;

            NumericChanged?.Invoke(sender, new ScaleEventArgs((int)nudIntegerNum.Value, (int)nudDecimalNum.Value));
        }
    }
}
