/*
 * Runs a tabbed property dialog for one digital display unit: on Load the Set* methods copy the
 * unit's state into panels, and OnOk runs the matching Get* methods to write the edits back. The
 * data type parsed from the read-address panel sets the allowed integer and decimal digit counts.
 * Those counts in turn bound the warning-limit panels, the scaling panels and the preview format
 * string. Load order matters because SetObjectModule fills selectedType before the display,
 * conversion and appearance modules read it. OnApply commits the edits, notifies the update
 * delegate, then keeps editing a deep clone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Var;

// ReSharper disable StringLiteralTypo

namespace Hmi.Units.Component.DigitalDisplay
{
    /// <summary>
    /// Property form for one DigitalDisplayUnit. Change handlers are wired in the constructor and
    /// in the Set* methods, and they keep the digit counts, bounds panels and previews in step with
    /// each other.
    /// </summary>
    public class DigitalDisplayForm : HMIBaseForm
    {
        /// <summary>
        /// Unit being edited. OnOk writes into it directly, and OnApply replaces it with a deep
        /// clone after committing.
        /// </summary>
        private DigitalDisplayUnit digitalDisplayUnit;
        public DigitalDisplayUnit DigitalDisplayObject
        {
            get => this.digitalDisplayUnit;
            set => this.digitalDisplayUnit = value;
        }

        private TableLayoutPanel tlpBase;
        private TabControl tabDigitDisplay;
        private TabPage tpObject;
        private TableLayoutPanel tlpObject;
        private GroupBox grpRead;
        private GeneralAddrPanel dvRead;
        private TabPage tpTransfer;
        private TableLayoutPanel tlpTransfer;
        private GroupBox grpConvert;
        private TableLayoutPanel tlpConvert;
        private TabPage tpSecurity;
        private TabPage tpAppear;
        private TabPage tpPosition;
        private ControlDescPanel ctrlDescPanel;
        /// <summary>
        /// Type parsed from the read panel's type string with Enum.TryParse. If parsing never
        /// succeeds it stays Unsigned_8Bit, and its enum name is split on '_' to look up digit
        /// limits.
        /// </summary>
        private DigitalTypes selectedType = DigitalTypes.Unsigned_8Bit;
        /// <summary>
        /// Total digit count for selectedType, from ConvertHelper.NumericLen. The integer spinner's
        /// maximum is this minus the decimal digits, floored at 1.
        /// </summary>
        private int numericLen = 0;
        /// <summary>
        /// Last string built by SetFmtStr. GetDisplayModule saves this field as it stands and does
        /// not rebuild it.
        /// </summary>
        private string fmtStr = string.Empty;
        private System.ComponentModel.IContainer components = null;
        //表格数据显示
        private TabPage tpDisplay;
        private TableLayoutPanel tlpDisplay;
        private CheckBox chkPsw;
        private CheckBox chkFillZero;
        private GroupBox grpBitNum;
        private TableLayoutPanel tlpNumBit;
        private Label lblInteger;
        private Label lblDecimal;
        private NumericUpDown nudInteger;
        private NumericUpDown nudDecimal;
        private CheckBox chkWarnUpper;
        //限制
        private GroupBox grpLmt;
        private TableLayoutPanel tlpLmt;
        private CheckBox chkWarnLower;
        private CheckBox chkWarnStyle;
        private NumOrVarPanel novWarnLower;
        private NumOrVarPanel novWarnUpper;
        private Label lblLowerWarn;
        private Label lblUpperWarn;
        private CheckBox chkFlashLower;
        private CheckBox chkFlashUpper;
        private Label lblWarnUpper;
        private Label lblWarnLower;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorUpper;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbColorLower;
        //比例转换
        private NumOrVarPanel novUpperSrc;
        private NumOrVarPanel novLowerSrc;
        private NumOrVarPanel novUpperRes;
        private NumOrVarPanel novLowerRes;
        private CheckBox chkConvert;
        private Label lblSource;
        private Label lblResult;
        private Label lblUpperSrc;
        private Label lblLowerSrc;
        private Label lblUpperRes;
        private Label lblLowerRes;
        private GroupBox grpReview;
        private DigitalConversionPanel digitalConvertPanel;
        //外观
        private TableLayoutPanel tlpAppear;
        private GroupBox grpFont;
        private StringStylePanel stringPanel;
        private ImageSetPanel imgPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private SecurityPanel securityPanel;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before localization and handler
        /// wiring. Handlers for the limit, scaling and read panels are attached later, during Load.
        /// </summary>
        public DigitalDisplayForm(DigitalDisplayUnit digitalDisplayUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            this.InitializeComponent();                                 //初始化控件
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.digitalDisplayUnit = digitalDisplayUnit;

            Load += this.DigitalDisplayForm_Load;
            chkPsw.CheckedChanged += this.ChkPsw_CheckedChanged;
            nudInteger.ValueChanged += this.NudNumeric_ValueChanged;
            nudInteger.LostFocus += this.NudNumeric_LostFocus;
            nudDecimal.ValueChanged += this.NudNumeric_ValueChanged;
            nudDecimal.LostFocus += this.NudNumeric_LostFocus;
            stringPanel.FontValueChanged += this.FontValue_ValueUpdated;      //添加事件
            tlpDisplay.CellPaint += this.TlpDisplay_CellPaint;
            // Each group box is repainted by GrpHelper. grpConvert also passes chkConvert, which
            // is placed at the top edge of that group in place of a caption.
            this.grpRead.Paint += delegate { GrpHelper.Paint(this.grpRead, GroupStyle.Border); };
            this.grpBitNum.Paint += delegate { GrpHelper.Paint(this.grpBitNum, GroupStyle.Border); };
            this.grpLmt.Paint += delegate { GrpHelper.Paint(this.grpLmt, GroupStyle.Border); };
            this.grpConvert.Paint += delegate { GrpHelper.Paint(grpConvert, this.chkConvert, GroupStyle.Border); };
            this.grpReview.Paint += delegate { GrpHelper.Paint(this.grpReview, GroupStyle.Border); };
            this.grpFont.Paint += delegate { GrpHelper.Paint(this.grpFont, GroupStyle.Border); };
        }

        //跳转到帮助页面所做的工作
        protected override string OnHelp()
        {
            // Relative help page path returned to the base form.
            return @"数值显示/数值显示.htm";
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void DigitalDisplayForm_Load(object sender, EventArgs e)
        {
            // Order matters: SetObjectModule sets selectedType, SetDisplayModule then sets the
            // digit spinners, and SetConvertModule and SetApperaModule read those spinner values.
            this.SetObjectModule();
            this.SetDisplayModule();
            this.SetConvertModule();
            this.SetApperaModule();                 //显示属性
            this.SetSecurityModule();
            this.SetPosModule();
            PartHelper.UpdateEvent(this);
        }

        //单击 OK 按钮所做的工作
        protected override void OnOk()
        {
            // GetPosMudule and GetDisplayModule must run before GetAppearModule. That method reads
            // the unit's Width, Height and FmtStr to compute the minimum size and the auto font
            // size.
            this.GetPosMudule();
            this.GetObjectModule();
            this.GetDisplayModule();
            this.GetConvertModule();
            this.GetAppearModule();
            this.GetSecurityModule();
        }

        /// <summary>
        /// Invalidates the old bounds grown by 10 pixels on each side, commits through OnOk and
        /// hands the committed unit to the update delegate. It then swaps in a deep clone, so later
        /// edits in this form do not touch the committed object. Finally it invalidates the new
        /// bounds and disables Apply.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();

            #region 存储相应的属性后, 进行界面刷新

            //控件原始矩形区域在父控件坐标系下的坐标
            Rectangle rect = new Rectangle(
                this.digitalDisplayUnit.X - 10,
                this.digitalDisplayUnit.Y - 10,
                this.digitalDisplayUnit.Width + 20,
                this.digitalDisplayUnit.Height + 20);
            //重画包含该矩形区域的最小矩形
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            #endregion

            //触发事件, 保存相关属性
            this.OnOk();
            // The delegate receives the committed instance, not the clone created right after.
            this.updatePropertyDel?.Invoke(this.digitalDisplayUnit, 0); //模拟一次返回操作

            //备份内存中的对象
            this.digitalDisplayUnit = ObjectClone.DeepClone(this.digitalDisplayUnit);

            #region 存储相应的属性后, 进行界面刷新

            //控件原始矩形区域在父控件坐标系下的坐标
            rect = new Rectangle(
                this.digitalDisplayUnit.X,
                this.digitalDisplayUnit.Y,
                this.digitalDisplayUnit.Width,
                this.digitalDisplayUnit.Height);
            //重画包含该矩形区域的最小矩形
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            #endregion
            //关闭"应用"按钮
            this.SetBtnApplyEnable(false);
        }

        #region 显示对象模块
        /// <summary>
        /// 显示对象模块
        /// </summary>
        private void SetObjectModule()
        {
            // The address is loaded only if InitialAddrPanel returns true. Both type-change events
            // are subscribed after SetAddr and share one handler.
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.digitalDisplayUnit);

            //读取变量
            if (this.dvRead.InitialAddrPanel())
                this.dvRead.SetAddr(this.digitalDisplayUnit.ReadVar,
                    GeneralAddrPanelInitData.CreatNew(this.isOpenFirst, this.digitalDisplayUnit.GetType()));  //对象地址分配
            this.dvRead.DatatypeAndTypeFormatChange += this.DvRead_DataTypeChanged;
            this.dvRead.SelectedTypeChanged += this.DvRead_DataTypeChanged;

            //修改绑定事件
            string curString = this.dvRead.GetTypeAndFormat();
            // If the type string does not parse, selectedType keeps its default and the decimal
            // controls keep their visibility. For every Hex and BCD type the decimal label and
            // spinner are hidden.
            if (Enum.TryParse(curString, out DigitalTypes result))
            {
                this.selectedType = result;
                bool flagDecimal = this.selectedType == DigitalTypes.Hex_8Bit
                                   || this.selectedType == DigitalTypes.Hex_16Bit
                                   || this.selectedType == DigitalTypes.Hex_32Bit
                                   || this.selectedType == DigitalTypes.Hex_64Bit
                                   || this.selectedType == DigitalTypes.BCD_8Bit
                                   || this.selectedType == DigitalTypes.BCD_16Bit
                                   || this.selectedType == DigitalTypes.BCD_32Bit
                                   || this.selectedType == DigitalTypes.BCD_64Bit;
                this.lblDecimal.Visible = !flagDecimal;
                this.nudDecimal.Visible = !flagDecimal;
            }
        }

        /// <summary>
        /// 获取显示对象模块属性
        /// </summary>
        private void GetObjectModule()
        {
            this.digitalDisplayUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
            // OnOK is given the control name. ReadVar is replaced only when it returns true,
            // otherwise the previous address stays.
            if (this.dvRead.OnOK(this.digitalDisplayUnit.CtrlName))
            {
                this.digitalDisplayUnit.ReadVar = this.dvRead.GetAddr();
            }
        }

        /// <summary>
        /// Returns at once if the new type string does not parse or equals the current type.
        /// Otherwise it re-derives every digit limit and bound for the new type.
        /// </summary>
        private void DvRead_DataTypeChanged(object sender, EventArgs e)
        {
            string curString = this.dvRead.GetTypeAndFormat();
            if (!Enum.TryParse(curString, out DigitalTypes result)
                || this.selectedType == result)
                return;
            this.selectedType = result;

            // Splits the enum name into a prefix and a width, for example Hex_16Bit gives "Hex"
            // and "16Bit". Both parts are passed to the ConvertHelper length lookups.
            string[] numeric = this.selectedType.ToString().Split('_');
            bool flagHex = numeric[0] == "Hex";
            bool flagBcd = numeric[0] == "BCD";
            this.numericLen = ConvertHelper.NumericLen(numeric[0], numeric[1]);
            int tempInteger = Convert.ToInt32(this.nudInteger.Value);
            int tempDecimal = Convert.ToInt32(this.nudDecimal.Value);

            // Hex and BCD types are shown without decimals, so the decimal count is forced to 0
            // before any limit is computed.
            if (flagHex || flagBcd)
                tempDecimal = 0;

            // Integer room is total digits minus the decimals actually usable. For example, with
            // NumericLen 10, DecimalLen 4 and 2 decimals requested, the maximum is 10 - min(2,4) =
            // 8. It is floored at 1 because the integer spinner's minimum is 1.
            int tempIntegerMax = this.numericLen - Math.Min(tempDecimal, ConvertHelper.DecimalLen(numeric[0], numeric[1]));
            if (tempIntegerMax < 1) tempIntegerMax = 1;

            if (tempInteger > tempIntegerMax)
            {
                tempInteger = tempIntegerMax;
            }

            // The decimal count is clamped to the type's decimal capacity, so asking for 6 when
            // DecimalLen gives 4 leaves 4.
            int tempDecimalMax = ConvertHelper.DecimalLen(numeric[0], numeric[1]);

            if (tempDecimal > tempDecimalMax)
            {
                tempDecimal = tempDecimalMax;
            }

            // Hex hides the decimal controls, while BCD keeps them visible but disabled. Other
            // types show and enable them.
            this.lblDecimal.Visible = !flagHex;
            this.nudDecimal.Visible = !flagHex;
            this.lblDecimal.Enabled = !flagBcd;
            this.nudDecimal.Enabled = !flagBcd;

            // Each bounds panel gets the new type and digit counts. An upper bound that ends up at
            // its panel's MinValue is moved to MaxValue, and a lower bound at MaxValue is moved to
            // MinValue. This keeps upper and lower bounds at opposite ends after the range
            // changes.
            this.novWarnUpper.SetType(this.selectedType, tempInteger, tempDecimal);
            if (this.novWarnUpper.NumVal == this.novWarnUpper.MinValue)
            {
                this.novWarnUpper.NumVal = this.novWarnUpper.MaxValue;
            }
            this.novWarnLower.SetType(this.selectedType, tempInteger, tempDecimal);
            if (this.novWarnLower.NumVal == this.novWarnLower.MaxValue)
            {
                this.novWarnLower.NumVal = this.novWarnLower.MinValue;
            }

            this.novUpperSrc.SetType(this.selectedType, tempInteger, tempDecimal);
            if (this.novUpperSrc.NumVal == this.novUpperSrc.MinValue)
            {
                this.novUpperSrc.NumVal = this.novUpperSrc.MaxValue;
            }
            this.novLowerSrc.SetType(this.selectedType, tempInteger, tempDecimal);
            if (this.novLowerSrc.NumVal == this.novLowerSrc.MaxValue)
            {
                this.novLowerSrc.NumVal = this.novLowerSrc.MinValue;
            }

            this.novUpperRes.SetType(this.selectedType, tempInteger, tempDecimal);
            if (this.novUpperRes.NumVal == this.novUpperRes.MinValue)
            {
                this.novUpperRes.NumVal = this.novUpperRes.MaxValue;
            }
            this.novLowerRes.SetType(this.selectedType, tempInteger, tempDecimal);
            if (this.novLowerRes.NumVal == this.novLowerRes.MaxValue)
            {
                this.novLowerRes.NumVal = this.novLowerRes.MinValue;
            }
            // The scaling preview is refreshed with the new digit format and the possibly reset
            // bounds.
            this.digitalConvertPanel.UpdateNumeric(this.selectedType, tempInteger, tempDecimal);
            this.digitalConvertPanel.Converted(
                this.novUpperSrc.NumVal,
                this.novLowerSrc.NumVal,
                this.novUpperRes.NumVal,
                this.novLowerRes.NumVal);

            // ValueChanged is detached while Maximum and Value are rewritten, so
            // NudNumeric_ValueChanged does not re-run all the panel updates for these programmatic
            // changes. Maximum is set before Value so the new value already fits the range.
            this.nudInteger.ValueChanged -= this.NudNumeric_ValueChanged;
            this.nudDecimal.ValueChanged -= this.NudNumeric_ValueChanged;
            this.nudInteger.Maximum = tempIntegerMax;
            this.nudInteger.Value = tempInteger;
            this.nudDecimal.Maximum = tempDecimalMax;
            this.nudDecimal.Value = tempDecimal;
            this.nudInteger.ValueChanged += this.NudNumeric_ValueChanged;
            this.nudDecimal.ValueChanged += this.NudNumeric_ValueChanged;

            //修改字体预览大小
            this.imgPanel.SetString(this.SetFmtStr(), null);
        }

        #endregion

        #region 数据显示

        /// <summary>
        /// Loads the password, leading-zero and digit settings, then the warning limits and warning
        /// colors. Stored digit counts are clamped into the spinner ranges before assignment,
        /// because NumericUpDown.Value throws outside Minimum..Maximum.
        /// </summary>
        private void SetDisplayModule()
        {
            // PswMode is stored as an int, and Convert.ToBoolean treats any nonzero value as
            // checked.
            this.chkPsw.Checked = Convert.ToBoolean(this.digitalDisplayUnit.PswMode);
            this.chkFillZero.Checked = this.digitalDisplayUnit.IsFillZero;
            //限制
            //数据位数
            string[] numeric = this.selectedType.ToString().Split('_');
            this.numericLen = ConvertHelper.NumericLen(numeric[0], numeric[1]);
            // The integer maximum here uses the stored decimal count Bct. With NumericLen 10 and
            // Bct 3 the maximum is 7, so a stored Act of 9 is shown as 7.
            int numericActMax = this.numericLen - this.digitalDisplayUnit.Accuracy.Bct;
            if (numericActMax < 1) numericActMax = 1;
            this.nudInteger.Maximum = numericActMax;
            if (this.digitalDisplayUnit.Accuracy.Act < this.nudInteger.Minimum)
            {
                this.nudInteger.Value = this.nudInteger.Minimum;
            }
            else if (this.digitalDisplayUnit.Accuracy.Act > this.nudInteger.Maximum)
            {
                this.nudInteger.Value = this.nudInteger.Maximum;
            }
            else
            {
                this.nudInteger.Value = this.digitalDisplayUnit.Accuracy.Act;
            }

            // The decimal maximum is the type's DecimalLen. A stored Bct above it is cut to that
            // maximum, and one below Minimum is raised to Minimum.
            this.nudDecimal.Maximum = ConvertHelper.DecimalLen(numeric[0], numeric[1]);
            if (this.digitalDisplayUnit.Accuracy.Bct < this.nudDecimal.Minimum)
            {
                this.nudDecimal.Value = this.nudDecimal.Minimum;
            }
            else if (this.digitalDisplayUnit.Accuracy.Bct > this.nudDecimal.Maximum)
            {
                this.nudDecimal.Value = this.nudDecimal.Maximum;
            }
            else
            {
                this.nudDecimal.Value = this.digitalDisplayUnit.Accuracy.Bct;
            }

            // The preview panel receives the clamped spinner values, not the raw stored ones.
            digitalConvertPanel.UpdateNumeric(selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            //报警显示
            //报警上限
            this.chkWarnUpper.Checked = this.digitalDisplayUnit.IsWarnUpperUsed;
            // The panel is filled before ValueChanged is attached, so loading a stored limit does
            // not run the upper/lower check. The CheckedChanged handler is then called directly
            // because Checked was set before it was subscribed.
            this.novWarnUpper.InitNumOrVarPanel(this.digitalDisplayUnit.WarnUpper, this.selectedType,
                Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.novWarnUpper.ValueChanged += this.NovWarn_ValueChanged;
            this.chkWarnUpper.CheckedChanged += this.ChkLimit_CheckedChanged;
            this.ChkLimit_CheckedChanged(this.chkWarnUpper, EventArgs.Empty);
            //报警下限
            this.chkWarnLower.Checked = this.digitalDisplayUnit.IsWarnLowerUsed;
            this.novWarnLower.InitNumOrVarPanel(this.digitalDisplayUnit.WarnLower, this.selectedType,
                Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.novWarnLower.ValueChanged += this.NovWarn_ValueChanged;
            this.chkWarnLower.CheckedChanged += this.ChkLimit_CheckedChanged;
            this.ChkLimit_CheckedChanged(this.chkWarnLower, EventArgs.Empty);
            //警示色彩
            this.chkWarnStyle.Checked = this.digitalDisplayUnit.IsWarnStyleUsed;
            // When warning colors are off, the pickers show fixed default colors and both flash
            // boxes are cleared instead of stored values. The stored WarnStyle objects may be null
            // in that case.
            if (!this.chkWarnStyle.Checked)
            {
                this.cmbColorUpper.Color = ConvertHelper.IntToColor(255);
                this.cmbColorLower.Color = ConvertHelper.IntToColor(65535);
                this.chkFlashUpper.Checked = false;
                this.chkFlashLower.Checked = false;
            }
            else
            {
                this.cmbColorUpper.Color = ConvertHelper.IntToColor(this.digitalDisplayUnit.WarnStyleUpper.Color);
                this.cmbColorLower.Color = ConvertHelper.IntToColor(this.digitalDisplayUnit.WarnStyleLower.Color);
                this.chkFlashUpper.Checked = this.digitalDisplayUnit.WarnStyleUpper.Flash;
                this.chkFlashLower.Checked = this.digitalDisplayUnit.WarnStyleLower.Flash;
            }
            // Same pattern as the limits: subscribe first, then call the handler once to apply the
            // current enable state.
            this.chkWarnStyle.CheckedChanged += this.ChkLimit_CheckedChanged;
            this.ChkLimit_CheckedChanged(this.chkWarnStyle, EventArgs.Empty);

        }

        /// <summary>
        /// Writes the display settings back. FmtStr comes from the fmtStr field, so it reflects the
        /// most recent SetFmtStr call.
        /// </summary>
        private void GetDisplayModule()
        {
            this.digitalDisplayUnit.PswMode = Convert.ToInt32(this.chkPsw.Checked);
            this.digitalDisplayUnit.FmtStr = this.fmtStr;
            this.digitalDisplayUnit.IsFillZero = this.chkFillZero.Checked;

            this.digitalDisplayUnit.Accuracy.Act = Convert.ToInt32(this.nudInteger.Value);
            this.digitalDisplayUnit.Accuracy.Bct = Convert.ToInt32(this.nudDecimal.Value);

            //报警上限
            this.digitalDisplayUnit.IsWarnUpperUsed = this.chkWarnUpper.Checked;
            // With the box unchecked, GetNovObject returns null and clears the panel. The next
            // line then stores the panel's MaxValue for the upper limit (and MinValue for the
            // lower one), so a disabled limit is saved as the range extreme and never as null.
            this.digitalDisplayUnit.WarnUpper = this.GetNovObject(this.novWarnUpper, this.chkWarnUpper.Checked);
            if (!this.chkWarnUpper.Checked) this.digitalDisplayUnit.WarnUpper = new NumOrVar(this.novWarnUpper.MaxValue);
            //报警下限
            this.digitalDisplayUnit.IsWarnLowerUsed = this.chkWarnLower.Checked;
            this.digitalDisplayUnit.WarnLower = this.GetNovObject(this.novWarnLower, this.chkWarnLower.Checked);
            if (!this.chkWarnLower.Checked) this.digitalDisplayUnit.WarnLower = new NumOrVar(this.novWarnLower.MinValue);
            //警示色彩
            this.digitalDisplayUnit.IsWarnStyleUsed = this.chkWarnStyle.Checked;
            // WarnStyle objects are created on demand when colors are enabled and set to null when
            // disabled. SetDisplayModule therefore reads them only when IsWarnStyleUsed is true.
            if (this.chkWarnStyle.Checked)
            {
                if (this.digitalDisplayUnit.WarnStyleUpper == null)
                {
                    this.digitalDisplayUnit.WarnStyleUpper = new WarnStyle();
                }
                this.digitalDisplayUnit.WarnStyleUpper.Color =
                    ConvertHelper.ColorToInt(this.cmbColorUpper.Color);
                this.digitalDisplayUnit.WarnStyleUpper.Flash = this.chkFlashUpper.Checked;

                if (this.digitalDisplayUnit.WarnStyleLower == null)
                {
                    this.digitalDisplayUnit.WarnStyleLower = new WarnStyle();
                }
                this.digitalDisplayUnit.WarnStyleLower.Color =
                    ConvertHelper.ColorToInt(this.cmbColorLower.Color);
                this.digitalDisplayUnit.WarnStyleLower.Flash = this.chkFlashLower.Checked;

            }
            else
            {
                this.digitalDisplayUnit.WarnStyleUpper = null;
                this.digitalDisplayUnit.WarnStyleLower = null;
            }

        }

        /// <summary>
        /// Builds the preview pattern from the spinners. Normal mode gives integer zeros, then a
        /// point and decimal zeros if decimals &gt; 0: 3 and 2 give "000.00", and 3 and 0 give
        /// "000". Password mode uses '*' and adds one extra star in place of the point: 3 and 2
        /// give six stars.
        /// </summary>
        private string SetFmtStr()
        {
            if (this.chkPsw.Checked)
            {
                this.fmtStr = new string('*', Convert.ToInt32(this.nudInteger.Value));
                if (this.nudDecimal.Value > 0)
                {
                    this.fmtStr += new string('*', Convert.ToInt32(this.nudDecimal.Value) + 1);
                }
            }
            else
            {
                this.fmtStr = new string('0', Convert.ToInt32(this.nudInteger.Value));
                if (this.nudDecimal.Value > 0)
                {
                    this.fmtStr += @".";
                    this.fmtStr += new string('0', Convert.ToInt32(this.nudDecimal.Value));
                }
            }

            return this.fmtStr;
        }

        /// <summary>
        /// Switching password mode changes the pattern characters, so the preview is rebuilt.
        /// </summary>
        private void ChkPsw_CheckedChanged(object sender, EventArgs e)
        {
            this.imgPanel.SetString(this.SetFmtStr(), null);
        }

        /// <summary>
        /// When the decimal spinner changes, the integer maximum becomes numericLen minus decimals,
        /// at least 1. With numericLen 10 and 3 decimals it becomes 7. Then every bounds panel is
        /// re-limited with the same min/max swap rule as a type change, and both previews are
        /// refreshed.
        /// </summary>
        private void NudNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (sender is NumericUpDown nud && nud.Name == @"nudDecimal")
            {
                int tempIntegerMax = this.numericLen - (int)nud.Value;
                if (tempIntegerMax < 1) tempIntegerMax = 1;
                this.nudInteger.Maximum = tempIntegerMax;
            }
            this.novWarnUpper.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novWarnUpper.NumVal == this.novWarnUpper.MinValue)
            {
                this.novWarnUpper.NumVal = this.novWarnUpper.MaxValue;
            }
            this.novWarnLower.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novWarnLower.NumVal == this.novWarnLower.MaxValue)
            {
                this.novWarnLower.NumVal = this.novWarnLower.MinValue;
            }
            this.novUpperSrc.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperSrc.NumVal == this.novUpperSrc.MinValue)
            {
                this.novUpperSrc.NumVal = this.novUpperSrc.MaxValue;
            }
            this.novLowerSrc.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerSrc.NumVal == this.novLowerSrc.MaxValue)
            {
                this.novLowerSrc.NumVal = this.novLowerSrc.MinValue;
            }
            this.novUpperRes.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperRes.NumVal == this.novUpperRes.MinValue)
            {
                this.novUpperRes.NumVal = this.novUpperRes.MaxValue;
            }
            this.novLowerRes.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerRes.NumVal == this.novLowerRes.MaxValue)
            {
                this.novLowerRes.NumVal = this.novLowerRes.MinValue;
            }
            this.digitalConvertPanel.UpdateNumeric(this.selectedType, Convert.ToInt32(this.nudInteger.Value),
                Convert.ToInt32(this.nudDecimal.Value));

            this.imgPanel.SetString(this.SetFmtStr(), null);
        }

        //失去焦点时若输入框为空, 恢复为当前数值
        private void NudNumeric_LostFocus(object sender, EventArgs e)
        {
            // If the spinner's edit box was left empty, its text is restored from the current
            // Value.
            var nud = sender as NumericUpDown;

            if (nud.ActiveControl != null && nud.ActiveControl.Text == @"")
            {
                nud.ActiveControl.Text = nud.Value.ToString();
            }
        }

        /// <summary>
        /// Dispatches on the sender's Name. Any other sender, or a non-checkbox sender, changes
        /// nothing.
        /// </summary>
        private void ChkLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox chk))
                return;
            switch (chk.Name)
            {
                case "chkWarnUpper":
                    this.lblUpperWarn.Enabled = this.chkWarnUpper.Checked;
                    this.novWarnUpper.Enabled = this.chkWarnUpper.Checked;
                    break;
                case "chkWarnLower":
                    this.lblLowerWarn.Enabled = this.chkWarnLower.Checked;
                    this.novWarnLower.Enabled = this.chkWarnLower.Checked;
                    break;
                case "chkWarnStyle":
                    this.lblWarnUpper.Enabled = this.chkWarnStyle.Checked;
                    this.cmbColorUpper.Enabled = this.chkWarnStyle.Checked;
                    this.chkFlashUpper.Enabled = this.chkWarnStyle.Checked;
                    this.lblWarnLower.Enabled = this.chkWarnStyle.Checked;
                    this.cmbColorLower.Enabled = this.chkWarnStyle.Checked;
                    this.chkFlashLower.Enabled = this.chkWarnStyle.Checked;
                    break;
            }
        }

        /// <summary>
        /// Warning limits must be strictly ordered, so equal values are rejected. A rejected upper
        /// value is reset to its panel's MaxValue, a rejected lower value to its MinValue, and a
        /// message is shown.
        /// </summary>
        private void NovWarn_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is NumOrVarPanel nov))
                return;
            switch (nov.Name)
            {
                case "novWarnUpper":
                    if (nov.NumVal <= this.novWarnLower.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("警报上限必须大于警报下限"), LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    break;
                case "novWarnLower":
                    if (nov.NumVal >= this.novWarnUpper.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("警报下限必须小于警报上限"), LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    break;
            }
        }

        /// <summary>
        /// Only row 0 is painted. Column 0 draws a light-gray bracket open on the right, and column
        /// 1 one open on the left, so together they frame the two checkboxes in that row. Each
        /// bracket sits 2 pixels below the cell top and 5 above its bottom.
        /// </summary>
        private void TlpDisplay_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                Point[] points = new Point[4];
                if (e.Column == 0)
                {
                    points[0] = new Point(e.CellBounds.Right, e.CellBounds.Top + 2);
                    points[1] = new Point(e.CellBounds.Left + 6, e.CellBounds.Top + 2);
                    points[2] = new Point(e.CellBounds.Left + 6, e.CellBounds.Bottom - 5);
                    points[3] = new Point(e.CellBounds.Right, e.CellBounds.Bottom - 5);
                }
                else if (e.Column == 1)
                {
                    points[0] = new Point(e.CellBounds.Left, e.CellBounds.Top + 2);
                    points[1] = new Point(e.CellBounds.Right - 7, e.CellBounds.Top + 2);
                    points[2] = new Point(e.CellBounds.Right - 7, e.CellBounds.Bottom - 5);
                    points[3] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 5);
                }

                e.Graphics.DrawLines(Pens.LightGray, points);
            }

        }

        #endregion

        #region 比例转换
        /// <summary>
        /// For each of the four scaling bounds, a null stored value is first seeded from the panel.
        /// SetType runs first so MaxValue or MinValue reflect the current type and digits, then the
        /// upper bounds take MaxValue and the lower bounds take MinValue. Every panel is then
        /// loaded before ValueChanged is attached, and the preview is computed once.
        /// </summary>
        private void SetConvertModule()
        {
            this.chkConvert.Checked = this.digitalDisplayUnit.IsConvertUsed;
            if (this.digitalDisplayUnit.NovUpperSrc == null)
            {
                this.novUpperSrc.SetType(this.selectedType,
                    Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
                this.digitalDisplayUnit.NovUpperSrc = new NumOrVar(this.novUpperSrc.MaxValue);
            }
            this.novUpperSrc.InitNumOrVarPanel(this.digitalDisplayUnit.NovUpperSrc, this.selectedType,
                Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.digitalDisplayUnit.NovLowerSrc == null)
            {
                this.novLowerSrc.SetType(this.selectedType,
                    Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
                this.digitalDisplayUnit.NovLowerSrc = new NumOrVar(this.novLowerSrc.MinValue);
            }
            this.novLowerSrc.InitNumOrVarPanel(this.digitalDisplayUnit.NovLowerSrc, this.selectedType,
                Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.digitalDisplayUnit.NovUpperRes == null)
            {
                this.novUpperRes.SetType(this.selectedType,
                    Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
                this.digitalDisplayUnit.NovUpperRes = new NumOrVar(this.novUpperRes.MaxValue);
            }
            this.novUpperRes.InitNumOrVarPanel(this.digitalDisplayUnit.NovUpperRes, this.selectedType,
                Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.digitalDisplayUnit.NovLowerRes == null)
            {
                this.novLowerRes.SetType(this.selectedType,
                    Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
                this.digitalDisplayUnit.NovLowerRes = new NumOrVar(this.novLowerRes.MinValue);
            }
            this.novLowerRes.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.novLowerRes.InitNumOrVarPanel(this.digitalDisplayUnit.NovLowerRes, this.selectedType,
                Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));

            // Handlers are attached after the values are loaded. ChkConvert_CheckedChanged is
            // called directly so the grid and preview match the stored flag.
            this.chkConvert.CheckedChanged += this.ChkConvert_CheckedChanged;
            this.ChkConvert_CheckedChanged(this.chkConvert, EventArgs.Empty);
            this.novUpperSrc.ValueChanged += this.NovConvert_ValueChanged;
            this.novLowerSrc.ValueChanged += this.NovConvert_ValueChanged;
            this.novUpperRes.ValueChanged += this.NovConvert_ValueChanged;
            this.novLowerRes.ValueChanged += this.NovConvert_ValueChanged;
            this.digitalConvertPanel.Converted(
                this.novUpperSrc.NumVal,
                this.novLowerSrc.NumVal,
                this.novUpperRes.NumVal,
                this.novLowerRes.NumVal);
        }

        /// <summary>
        /// When scaling is off, all four bounds are saved as null and the panels are cleared.
        /// SetConvertModule re-seeds them from the panel extremes on the next load.
        /// </summary>
        private void GetConvertModule()
        {
            this.digitalDisplayUnit.IsConvertUsed = this.chkConvert.Checked;
            this.digitalDisplayUnit.NovUpperSrc = this.GetNovObject(this.novUpperSrc, this.chkConvert.Checked);
            this.digitalDisplayUnit.NovLowerSrc = this.GetNovObject(this.novLowerSrc, this.chkConvert.Checked);
            this.digitalDisplayUnit.NovUpperRes = this.GetNovObject(this.novUpperRes, this.chkConvert.Checked);
            this.digitalDisplayUnit.NovLowerRes = this.GetNovObject(this.novLowerRes, this.chkConvert.Checked);
        }

        /// <summary>
        /// Returns the panel's value, resolved with the control name, only when check is true.
        /// Otherwise it clears the panel and returns null.
        /// </summary>
        private NumOrVar GetNovObject(NumOrVarPanel panel, bool check)
        {
            NumOrVar result = null;
            if (check) result = panel.GetNumOrVar(this.digitalDisplayUnit.CtrlName);
            else panel.Clear();
            return result;
        }

        /// <summary>
        /// Turning scaling off disables the four bound panels and hides the preview group.
        /// </summary>
        private void ChkConvert_CheckedChanged(object sender, EventArgs e)
        {
            this.tlpConvert.Enabled = this.chkConvert.Checked;
            this.grpReview.Visible = this.chkConvert.Checked;
        }

        /// <summary>
        /// Scaling bounds may be equal, but an upper below its lower (or a lower above its upper)
        /// is reset to the panel extreme with a message. The preview is recomputed after every
        /// change, including after a reset.
        /// </summary>
        private void NovConvert_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is NumOrVarPanel nov))
                return;
            switch (nov.Name)
            {
                case "novUpperSrc":
                    if (nov.NumVal < this.novLowerSrc.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("数据源上限必须大于数据源下限"), LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "novLowerSrc":
                    if (nov.NumVal > this.novUpperSrc.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("数据源下限必须小于数据源上限"), LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "novUpperRes":
                    if (nov.NumVal < this.novLowerRes.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("转换值上限必须大于转换值下限"), LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "novLowerRes":
                    if (nov.NumVal > this.novUpperRes.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("转换值下限必须小于转换值上限"), LanguageHelper.Ins.GetValueFromText("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
            }
            this.digitalConvertPanel.Converted(
                this.novUpperSrc.NumVal,
                this.novLowerSrc.NumVal,
                this.novUpperRes.NumVal,
                this.novLowerRes.NumVal);
        }

        #endregion

        #region 外观模块

        /// <summary>
        /// The image panel gets the control name, window number and resource key. The second Init
        /// argument tells it whether a key is already set, and its text preview uses the current
        /// format string and stored text style.
        /// </summary>
        private void SetApperaModule()
        {
            this.imgPanel.CtrlName = this.digitalDisplayUnit.CtrlName;
            this.imgPanel.WinNo = (ushort)this.digitalDisplayUnit.WinNo;
            this.imgPanel.Init(this.digitalDisplayUnit.Key, !this.digitalDisplayUnit.Key.IsEmpty);
            this.imgPanel.SetString(this.SetFmtStr(), this.digitalDisplayUnit.TextStyle);

            this.stringPanel.SetFontProperty(this.digitalDisplayUnit.TextStyle);
        }

        /// <summary>
        /// Saves the text style and checks the font against a fixed sample of digits, signs and
        /// letters. It measures FmtStr at the font size, or at 4 when AutoSize is on, to get
        /// MinSize, and grows Width and Height to at least that size. With AutoSize on, the font
        /// size is then fitted to the final bounds. The image panel is validated against those
        /// bounds, and Key is replaced only when it accepts them.
        /// </summary>
        private void GetAppearModule()
        {
            this.digitalDisplayUnit.TextStyle = this.stringPanel.GetFontProperty();
            string content = "0123456789.-+* ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            FontHelper.VerifyFont(content, this.digitalDisplayUnit.TextStyle);
            using (System.Drawing.Graphics graphics = CreateGraphics())
            {
                float tmpSize = this.digitalDisplayUnit.TextStyle.Fonts.Size;
                if (this.digitalDisplayUnit.TextStyle.Fonts.AutoSize)	// 自适应大小
                {
                    // When the project font unit is 0, the value 4 is used as is. Otherwise 4 is
                    // passed through PxToPt first.
                    tmpSize = ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0 ? 4 : ConvertHelper.PxToPt(4);
                }
                this.digitalDisplayUnit.MinSize = PartHelper.GetTextSize(graphics, this.digitalDisplayUnit.FmtStr,
                    this.digitalDisplayUnit.TextStyle.Fonts.Name, tmpSize);
                this.digitalDisplayUnit.Width = Math.Max(this.digitalDisplayUnit.Width, this.digitalDisplayUnit.MinSize.Width);
                this.digitalDisplayUnit.Height = Math.Max(this.digitalDisplayUnit.Height, this.digitalDisplayUnit.MinSize.Height);
                if (this.digitalDisplayUnit.TextStyle.Fonts.AutoSize)	// 自适应大小
                {
                    this.digitalDisplayUnit.TextStyle.Fonts.Size = PartHelper.GetFontSize(graphics, this.digitalDisplayUnit.FmtStr,
                        this.digitalDisplayUnit.TextStyle.Fonts, this.digitalDisplayUnit.Width, this.digitalDisplayUnit.Height);
                }
            }
            if (this.imgPanel.OnOk(this.digitalDisplayUnit.Width, this.digitalDisplayUnit.Height))
            {
                this.digitalDisplayUnit.Key = this.imgPanel.GetResIdRef();
            }
        }

        /// <summary>
        /// Each font change in the style panel is pushed to the image preview straight away.
        /// </summary>
        private void FontValue_ValueUpdated(object sender, EventArgs e)
        {
            this.imgPanel.SetFontStyle(this.stringPanel.GetFontProperty());
        }

        #endregion

        #region 安全模块

        private void SetSecurityModule()
        {
            // DigitalDisplayObject returns the same field as digitalDisplayUnit, so this loads the
            // edited unit's Perm.
            this.securityPanel.SetSecureProperty(this.DigitalDisplayObject.Perm);
        }

        private void GetSecurityModule()
        {
            // The panel writes its settings into the unit's existing Perm object. The control name
            // is passed alongside.
            this.securityPanel.GetSecureProperty(this.DigitalDisplayObject.Perm, this.digitalDisplayUnit.CtrlName);
        }

        #endregion

        #region 位置模块

        private void SetPosModule()
        {
            // Fills the position panel from the unit's location and size. GetPosMudule writes them
            // back at the start of OnOk.
            this.localPanel.SetControlSize(this.digitalDisplayUnit);
        }

        private void GetPosMudule()
        {
            this.localPanel.GetControlSize(this.digitalDisplayUnit);
        }
        #endregion

        #region 代码生成器

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the six tabs and their layouts. The spinner limits set here (integer 1 to 11
        /// starting at 4, decimal up to 11) are overwritten during Load. The read panel is limited
        /// to the Byte, Word, DWord and DDWord data types.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DigitalDisplayForm));
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabDigitDisplay = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.dvRead = new Hmi.UI.GeneralAddrPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.tpDisplay = new System.Windows.Forms.TabPage();
            this.tlpDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.grpBitNum = new System.Windows.Forms.GroupBox();
            this.tlpNumBit = new System.Windows.Forms.TableLayoutPanel();
            this.lblInteger = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudInteger = new System.Windows.Forms.NumericUpDown();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.chkPsw = new System.Windows.Forms.CheckBox();
            this.chkFillZero = new System.Windows.Forms.CheckBox();
            this.grpLmt = new System.Windows.Forms.GroupBox();
            this.tlpLmt = new System.Windows.Forms.TableLayoutPanel();
            this.lblLowerWarn = new System.Windows.Forms.Label();
            this.novWarnLower = new Hmi.UI.NumOrVarPanel();
            this.chkWarnUpper = new System.Windows.Forms.CheckBox();
            this.chkWarnStyle = new System.Windows.Forms.CheckBox();
            this.chkWarnLower = new System.Windows.Forms.CheckBox();
            this.novWarnUpper = new Hmi.UI.NumOrVarPanel();
            this.lblUpperWarn = new System.Windows.Forms.Label();
            this.lblWarnUpper = new System.Windows.Forms.Label();
            this.lblWarnLower = new System.Windows.Forms.Label();
            this.cmbColorUpper = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cmbColorLower = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.chkFlashUpper = new System.Windows.Forms.CheckBox();
            this.chkFlashLower = new System.Windows.Forms.CheckBox();
            this.tpTransfer = new System.Windows.Forms.TabPage();
            this.tlpTransfer = new System.Windows.Forms.TableLayoutPanel();
            this.grpConvert = new System.Windows.Forms.GroupBox();
            this.chkConvert = new System.Windows.Forms.CheckBox();
            this.tlpConvert = new System.Windows.Forms.TableLayoutPanel();
            this.novUpperSrc = new Hmi.UI.NumOrVarPanel();
            this.novLowerSrc = new Hmi.UI.NumOrVarPanel();
            this.novUpperRes = new Hmi.UI.NumOrVarPanel();
            this.novLowerRes = new Hmi.UI.NumOrVarPanel();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblUpperSrc = new System.Windows.Forms.Label();
            this.lblLowerSrc = new System.Windows.Forms.Label();
            this.lblUpperRes = new System.Windows.Forms.Label();
            this.lblLowerRes = new System.Windows.Forms.Label();
            this.grpReview = new System.Windows.Forms.GroupBox();
            this.digitalConvertPanel = new Hmi.UI.DigitalConversionPanel();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabDigitDisplay.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tpDisplay.SuspendLayout();
            this.tlpDisplay.SuspendLayout();
            this.grpBitNum.SuspendLayout();
            this.tlpNumBit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.grpLmt.SuspendLayout();
            this.tlpLmt.SuspendLayout();
            this.tpTransfer.SuspendLayout();
            this.tlpTransfer.SuspendLayout();
            this.grpConvert.SuspendLayout();
            this.tlpConvert.SuspendLayout();
            this.grpReview.SuspendLayout();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabDigitDisplay, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 713);
            this.tlpBase.TabIndex = 6;
            // 
            // tabDigitDisplay
            // 
            this.tabDigitDisplay.Controls.Add(this.tpObject);
            this.tabDigitDisplay.Controls.Add(this.tpDisplay);
            this.tabDigitDisplay.Controls.Add(this.tpTransfer);
            this.tabDigitDisplay.Controls.Add(this.tpAppear);
            this.tabDigitDisplay.Controls.Add(this.tpSecurity);
            this.tabDigitDisplay.Controls.Add(this.tpPosition);
            this.tabDigitDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDigitDisplay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabDigitDisplay.ItemSize = new System.Drawing.Size(75, 22);
            this.tabDigitDisplay.Location = new System.Drawing.Point(8, 8);
            this.tabDigitDisplay.Name = "tabDigitDisplay";
            this.tabDigitDisplay.SelectedIndex = 0;
            this.tabDigitDisplay.Size = new System.Drawing.Size(503, 702);
            this.tabDigitDisplay.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabDigitDisplay.TabIndex = 4;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpObject.Size = new System.Drawing.Size(495, 672);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.grpRead, 0, 1);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 3;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Size = new System.Drawing.Size(495, 664);
            this.tlpObject.TabIndex = 0;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.SystemColors.Window;
            this.grpRead.Controls.Add(this.dvRead);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Location = new System.Drawing.Point(6, 69);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 100);
            this.grpRead.TabIndex = 3;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取地址";
            // 
            // dvRead
            // 
            this.dvRead.AllowBit = true;
            this.dvRead.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvRead.IsAllowIndirect = true;
            this.dvRead.IsAllowUseLabel = true;
            this.dvRead.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvRead.Location = new System.Drawing.Point(10, 17);
            this.dvRead.Name = "dvRead";
            this.dvRead.OffsetVarInfo = null;
            this.dvRead.PlcDevice = "";
            this.dvRead.Size = new System.Drawing.Size(470, 80);
            this.dvRead.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 4;
            // 
            // tpDisplay
            // 
            this.tpDisplay.Controls.Add(this.tlpDisplay);
            this.tpDisplay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpDisplay.Location = new System.Drawing.Point(4, 26);
            this.tpDisplay.Name = "tpDisplay";
            this.tpDisplay.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpDisplay.Size = new System.Drawing.Size(495, 672);
            this.tpDisplay.TabIndex = 6;
            this.tpDisplay.Text = "数据显示";
            this.tpDisplay.UseVisualStyleBackColor = true;
            // 
            // tlpDisplay
            // 
            this.tlpDisplay.ColumnCount = 2;
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Controls.Add(this.grpBitNum, 0, 1);
            this.tlpDisplay.Controls.Add(this.chkPsw, 0, 0);
            this.tlpDisplay.Controls.Add(this.chkFillZero, 1, 0);
            this.tlpDisplay.Controls.Add(this.grpLmt, 0, 2);
            this.tlpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDisplay.Location = new System.Drawing.Point(0, 8);
            this.tlpDisplay.Name = "tlpDisplay";
            this.tlpDisplay.RowCount = 4;
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 212F));
            this.tlpDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplay.Size = new System.Drawing.Size(495, 664);
            this.tlpDisplay.TabIndex = 0;
            // 
            // grpBitNum
            // 
            this.grpBitNum.BackColor = System.Drawing.SystemColors.Window;
            this.tlpDisplay.SetColumnSpan(this.grpBitNum, 2);
            this.grpBitNum.Controls.Add(this.tlpNumBit);
            this.grpBitNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBitNum.Location = new System.Drawing.Point(6, 43);
            this.grpBitNum.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpBitNum.Name = "grpBitNum";
            this.grpBitNum.Size = new System.Drawing.Size(483, 54);
            this.grpBitNum.TabIndex = 5;
            this.grpBitNum.TabStop = false;
            this.grpBitNum.Text = "数字位数";
            // 
            // tlpNumBit
            // 
            this.tlpNumBit.ColumnCount = 4;
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpNumBit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNumBit.Controls.Add(this.lblInteger, 0, 0);
            this.tlpNumBit.Controls.Add(this.lblDecimal, 2, 0);
            this.tlpNumBit.Controls.Add(this.nudInteger, 1, 0);
            this.tlpNumBit.Controls.Add(this.nudDecimal, 3, 0);
            this.tlpNumBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNumBit.Location = new System.Drawing.Point(3, 17);
            this.tlpNumBit.Name = "tlpNumBit";
            this.tlpNumBit.RowCount = 1;
            this.tlpNumBit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNumBit.Size = new System.Drawing.Size(477, 34);
            this.tlpNumBit.TabIndex = 0;
            // 
            // lblInteger
            // 
            this.lblInteger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInteger.AutoSize = true;
            this.lblInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInteger.Location = new System.Drawing.Point(57, 6);
            this.lblInteger.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblInteger.Name = "lblInteger";
            this.lblInteger.Size = new System.Drawing.Size(56, 17);
            this.lblInteger.TabIndex = 0;
            this.lblInteger.Text = "整数位数";
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDecimal.Location = new System.Drawing.Point(245, 6);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 1;
            this.lblDecimal.Text = "小数位数";
            // 
            // nudInteger
            // 
            this.nudInteger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudInteger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudInteger.Location = new System.Drawing.Point(119, 3);
            this.nudInteger.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nudInteger.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInteger.Name = "nudInteger";
            this.nudInteger.Size = new System.Drawing.Size(92, 23);
            this.nudInteger.TabIndex = 2;
            this.nudInteger.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // nudDecimal
            // 
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudDecimal.Location = new System.Drawing.Point(307, 3);
            this.nudDecimal.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(90, 23);
            this.nudDecimal.TabIndex = 3;
            // 
            // chkPsw
            // 
            this.chkPsw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPsw.AutoSize = true;
            this.chkPsw.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPsw.Location = new System.Drawing.Point(23, 9);
            this.chkPsw.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.chkPsw.Name = "chkPsw";
            this.chkPsw.Size = new System.Drawing.Size(75, 21);
            this.chkPsw.TabIndex = 4;
            this.chkPsw.Text = "显示加密";
            this.chkPsw.UseVisualStyleBackColor = true;
            // 
            // chkFillZero
            // 
            this.chkFillZero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFillZero.AutoSize = true;
            this.chkFillZero.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFillZero.Location = new System.Drawing.Point(128, 9);
            this.chkFillZero.Name = "chkFillZero";
            this.chkFillZero.Size = new System.Drawing.Size(58, 21);
            this.chkFillZero.TabIndex = 1;
            this.chkFillZero.Text = "前导0";
            this.chkFillZero.UseVisualStyleBackColor = true;
            // 
            // grpLmt
            // 
            this.grpLmt.BackColor = System.Drawing.SystemColors.Window;
            this.tlpDisplay.SetColumnSpan(this.grpLmt, 2);
            this.grpLmt.Controls.Add(this.tlpLmt);
            this.grpLmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLmt.Location = new System.Drawing.Point(6, 103);
            this.grpLmt.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpLmt.Name = "grpLmt";
            this.grpLmt.Size = new System.Drawing.Size(483, 206);
            this.grpLmt.TabIndex = 10;
            this.grpLmt.TabStop = false;
            this.grpLmt.Text = "限制";
            // 
            // tlpLmt
            // 
            this.tlpLmt.ColumnCount = 4;
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));            
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpLmt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLmt.Controls.Add(this.lblLowerWarn, 2, 1);
            this.tlpLmt.Controls.Add(this.novWarnLower, 3, 1);
            this.tlpLmt.Controls.Add(this.chkWarnUpper, 0, 0);
            this.tlpLmt.Controls.Add(this.chkWarnStyle, 0, 2);
            this.tlpLmt.Controls.Add(this.chkWarnLower, 2, 0);
            this.tlpLmt.Controls.Add(this.novWarnUpper, 1, 1);
            this.tlpLmt.Controls.Add(this.lblUpperWarn, 0, 1);
            this.tlpLmt.Controls.Add(this.lblWarnUpper, 0, 3);
            this.tlpLmt.Controls.Add(this.lblWarnLower, 0, 4);
            this.tlpLmt.Controls.Add(this.cmbColorUpper, 1, 3);
            this.tlpLmt.Controls.Add(this.cmbColorLower, 1, 4);
            this.tlpLmt.Controls.Add(this.chkFlashUpper, 2, 3);
            this.tlpLmt.Controls.Add(this.chkFlashLower, 2, 4);
            this.tlpLmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLmt.Location = new System.Drawing.Point(3, 17);
            this.tlpLmt.Name = "tlpLmt";
            this.tlpLmt.RowCount = 5;
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLmt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLmt.Size = new System.Drawing.Size(477, 186);
            this.tlpLmt.TabIndex = 0;
            // 
            // lblLowerWarn
            // 
            this.lblLowerWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerWarn.AutoSize = true;
            this.lblLowerWarn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerWarn.Location = new System.Drawing.Point(269, 38);
            this.lblLowerWarn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerWarn.Name = "lblLowerWarn";
            this.lblLowerWarn.Size = new System.Drawing.Size(32, 17);
            this.lblLowerWarn.TabIndex = 20;
            this.lblLowerWarn.Text = "下限";
            // 
            // novWarnLower
            // 
            this.novWarnLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.novWarnLower.Location = new System.Drawing.Point(307, 33);
            this.novWarnLower.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.novWarnLower.Name = "novWarnLower";
            this.novWarnLower.NumVal = 0D;
            this.novWarnLower.Size = new System.Drawing.Size(150, 60);
            this.novWarnLower.TabIndex = 18;
            // 
            // chkWarnUpper
            // 
            this.chkWarnUpper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWarnUpper.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkWarnUpper, 2);
            this.chkWarnUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkWarnUpper.Location = new System.Drawing.Point(14, 6);
            this.chkWarnUpper.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.chkWarnUpper.Name = "chkWarnUpper";
            this.chkWarnUpper.Size = new System.Drawing.Size(99, 21);
            this.chkWarnUpper.TabIndex = 6;
            this.chkWarnUpper.Text = "启用报警上限";
            this.chkWarnUpper.UseVisualStyleBackColor = true;
            // 
            // chkWarnStyle
            // 
            this.chkWarnStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWarnStyle.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkWarnStyle, 2);
            this.chkWarnStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkWarnStyle.Location = new System.Drawing.Point(14, 102);
            this.chkWarnStyle.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.chkWarnStyle.Name = "chkWarnStyle";
            this.chkWarnStyle.Size = new System.Drawing.Size(99, 21);
            this.chkWarnStyle.TabIndex = 16;
            this.chkWarnStyle.Text = "启用警示色彩";
            this.chkWarnStyle.UseVisualStyleBackColor = true;
            // 
            // chkWarnLower
            // 
            this.chkWarnLower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWarnLower.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkWarnLower, 2);
            this.chkWarnLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkWarnLower.Location = new System.Drawing.Point(252, 6);
            this.chkWarnLower.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.chkWarnLower.Name = "chkWarnLower";
            this.chkWarnLower.Size = new System.Drawing.Size(99, 21);
            this.chkWarnLower.TabIndex = 11;
            this.chkWarnLower.Text = "启用报警下限";
            this.chkWarnLower.UseVisualStyleBackColor = true;
            // 
            // novWarnUpper
            // 
            this.novWarnUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.novWarnUpper.Location = new System.Drawing.Point(68, 33);
            this.novWarnUpper.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.novWarnUpper.Name = "novWarnUpper";
            this.novWarnUpper.NumVal = 0D;
            this.novWarnUpper.Size = new System.Drawing.Size(150, 60);
            this.novWarnUpper.TabIndex = 17;
            // 
            // lblUpperWarn
            // 
            this.lblUpperWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperWarn.AutoSize = true;
            this.lblUpperWarn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperWarn.Location = new System.Drawing.Point(30, 38);
            this.lblUpperWarn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperWarn.Name = "lblUpperWarn";
            this.lblUpperWarn.Size = new System.Drawing.Size(32, 17);
            this.lblUpperWarn.TabIndex = 19;
            this.lblUpperWarn.Text = "上限";
            // 
            // lblWarnUpper
            // 
            this.lblWarnUpper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarnUpper.AutoSize = true;
            this.lblWarnUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarnUpper.Location = new System.Drawing.Point(30, 132);
            this.lblWarnUpper.Name = "lblWarnUpper";
            this.lblWarnUpper.Size = new System.Drawing.Size(32, 17);
            this.lblWarnUpper.TabIndex = 23;
            this.lblWarnUpper.Text = "上限";
            // 
            // lblWarnLower
            // 
            this.lblWarnLower.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarnLower.AutoSize = true;
            this.lblWarnLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarnLower.Location = new System.Drawing.Point(30, 162);
            this.lblWarnLower.Name = "lblWarnLower";
            this.lblWarnLower.Size = new System.Drawing.Size(32, 17);
            this.lblWarnLower.TabIndex = 24;
            this.lblWarnLower.Text = "下限";
            // 
            // cmbColorUpper
            // 
            this.cmbColorUpper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColorUpper.Color = System.Drawing.Color.Red;
            this.cmbColorUpper.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorUpper.DropDownHeight = 1;
            this.cmbColorUpper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorUpper.DropDownWidth = 1;
            this.cmbColorUpper.FormattingEnabled = true;
            this.cmbColorUpper.IntegralHeight = false;
            this.cmbColorUpper.ItemHeight = 16;
            this.cmbColorUpper.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorUpper.Location = new System.Drawing.Point(71, 130);
            this.cmbColorUpper.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cmbColorUpper.Name = "cmbColorUpper";
            this.cmbColorUpper.Size = new System.Drawing.Size(145, 22);
            this.cmbColorUpper.TabIndex = 25;
            // 
            // cmbColorLower
            // 
            this.cmbColorLower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColorLower.Color = System.Drawing.Color.Yellow;
            this.cmbColorLower.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbColorLower.DropDownHeight = 1;
            this.cmbColorLower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorLower.DropDownWidth = 1;
            this.cmbColorLower.FormattingEnabled = true;
            this.cmbColorLower.IntegralHeight = false;
            this.cmbColorLower.ItemHeight = 16;
            this.cmbColorLower.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
            this.cmbColorLower.Location = new System.Drawing.Point(71, 160);
            this.cmbColorLower.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cmbColorLower.Name = "cmbColorLower";
            this.cmbColorLower.Size = new System.Drawing.Size(145, 22);
            this.cmbColorLower.TabIndex = 26;
            // 
            // chkFlashUpper
            // 
            this.chkFlashUpper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFlashUpper.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkFlashUpper, 2);
            this.chkFlashUpper.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFlashUpper.Location = new System.Drawing.Point(252, 131);
            this.chkFlashUpper.Margin = new System.Windows.Forms.Padding(14, 4, 3, 3);
            this.chkFlashUpper.Name = "chkFlashUpper";
            this.chkFlashUpper.Size = new System.Drawing.Size(51, 21);
            this.chkFlashUpper.TabIndex = 22;
            this.chkFlashUpper.Text = "闪烁";
            this.chkFlashUpper.UseVisualStyleBackColor = true;
            // 
            // chkFlashLower
            // 
            this.chkFlashLower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFlashLower.AutoSize = true;
            this.tlpLmt.SetColumnSpan(this.chkFlashLower, 2);
            this.chkFlashLower.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFlashLower.Location = new System.Drawing.Point(252, 161);
            this.chkFlashLower.Margin = new System.Windows.Forms.Padding(14, 4, 3, 3);
            this.chkFlashLower.Name = "chkFlashLower";
            this.chkFlashLower.Size = new System.Drawing.Size(51, 21);
            this.chkFlashLower.TabIndex = 21;
            this.chkFlashLower.Text = "闪烁";
            this.chkFlashLower.UseVisualStyleBackColor = true;
            // 
            // tpTransfer
            // 
            this.tpTransfer.Controls.Add(this.tlpTransfer);
            this.tpTransfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpTransfer.Location = new System.Drawing.Point(4, 26);
            this.tpTransfer.Name = "tpTransfer";
            this.tpTransfer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpTransfer.Size = new System.Drawing.Size(495, 672);
            this.tpTransfer.TabIndex = 2;
            this.tpTransfer.Text = "比例转换";
            this.tpTransfer.UseVisualStyleBackColor = true;
            // 
            // tlpTransfer
            // 
            this.tlpTransfer.ColumnCount = 1;
            this.tlpTransfer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransfer.Controls.Add(this.grpConvert, 0, 0);
            this.tlpTransfer.Controls.Add(this.grpReview, 0, 1);
            this.tlpTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTransfer.Location = new System.Drawing.Point(0, 8);
            this.tlpTransfer.Name = "tlpTransfer";
            this.tlpTransfer.RowCount = 3;
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransfer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTransfer.Size = new System.Drawing.Size(495, 664);
            this.tlpTransfer.TabIndex = 0;
            // 
            // grpConvert
            // 
            this.grpConvert.BackColor = System.Drawing.SystemColors.Window;
            this.grpConvert.Controls.Add(this.chkConvert);
            this.grpConvert.Controls.Add(this.tlpConvert);
            this.grpConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConvert.Location = new System.Drawing.Point(6, 3);
            this.grpConvert.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpConvert.Name = "grpConvert";
            this.grpConvert.Size = new System.Drawing.Size(483, 174);
            this.grpConvert.TabIndex = 6;
            this.grpConvert.TabStop = false;
            // 
            // chkConvert
            // 
            this.chkConvert.AutoSize = true;
            this.chkConvert.BackColor = System.Drawing.Color.White;
            this.chkConvert.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkConvert.Location = new System.Drawing.Point(18, 0);
            this.chkConvert.Name = "chkConvert";
            this.chkConvert.Size = new System.Drawing.Size(75, 21);
            this.chkConvert.TabIndex = 1;
            this.chkConvert.Text = "比例转换";
            this.chkConvert.UseVisualStyleBackColor = false;
            // 
            // tlpConvert
            // 
            this.tlpConvert.ColumnCount = 4;
            this.tlpConvert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpConvert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConvert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpConvert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConvert.Controls.Add(this.novUpperSrc, 1, 1);
            this.tlpConvert.Controls.Add(this.novLowerSrc, 1, 2);
            this.tlpConvert.Controls.Add(this.novUpperRes, 3, 1);
            this.tlpConvert.Controls.Add(this.novLowerRes, 3, 2);
            this.tlpConvert.Controls.Add(this.lblSource, 0, 0);
            this.tlpConvert.Controls.Add(this.lblResult, 2, 0);
            this.tlpConvert.Controls.Add(this.lblUpperSrc, 0, 1);
            this.tlpConvert.Controls.Add(this.lblLowerSrc, 0, 2);
            this.tlpConvert.Controls.Add(this.lblUpperRes, 2, 1);
            this.tlpConvert.Controls.Add(this.lblLowerRes, 2, 2);
            this.tlpConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpConvert.Location = new System.Drawing.Point(3, 17);
            this.tlpConvert.Name = "tlpConvert";
            this.tlpConvert.RowCount = 3;
            this.tlpConvert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpConvert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpConvert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConvert.Size = new System.Drawing.Size(477, 154);
            this.tlpConvert.TabIndex = 0;
            // 
            // novUpperSrc
            // 
            this.novUpperSrc.Location = new System.Drawing.Point(68, 33);
            this.novUpperSrc.Name = "novUpperSrc";
            this.novUpperSrc.NumVal = 0D;
            this.novUpperSrc.Size = new System.Drawing.Size(150, 56);
            this.novUpperSrc.TabIndex = 0;
            // 
            // novLowerSrc
            // 
            this.novLowerSrc.Location = new System.Drawing.Point(68, 95);
            this.novLowerSrc.Name = "novLowerSrc";
            this.novLowerSrc.NumVal = 0D;
            this.novLowerSrc.Size = new System.Drawing.Size(150, 56);
            this.novLowerSrc.TabIndex = 1;
            // 
            // novUpperRes
            // 
            this.novUpperRes.Location = new System.Drawing.Point(306, 33);
            this.novUpperRes.Name = "novUpperRes";
            this.novUpperRes.NumVal = 0D;
            this.novUpperRes.Size = new System.Drawing.Size(150, 56);
            this.novUpperRes.TabIndex = 2;
            // 
            // novLowerRes
            // 
            this.novLowerRes.Location = new System.Drawing.Point(306, 95);
            this.novLowerRes.Name = "novLowerRes";
            this.novLowerRes.NumVal = 0D;
            this.novLowerRes.Size = new System.Drawing.Size(150, 56);
            this.novLowerRes.TabIndex = 3;
            // 
            // lblSource
            // 
            this.lblSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSource.Location = new System.Drawing.Point(18, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(44, 17);
            this.lblSource.TabIndex = 4;
            this.lblSource.Text = "数据源";
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.Location = new System.Drawing.Point(256, 6);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(44, 17);
            this.lblResult.TabIndex = 5;
            this.lblResult.Text = "转换值";
            // 
            // lblUpperSrc
            // 
            this.lblUpperSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperSrc.AutoSize = true;
            this.lblUpperSrc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperSrc.Location = new System.Drawing.Point(30, 38);
            this.lblUpperSrc.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperSrc.Name = "lblUpperSrc";
            this.lblUpperSrc.Size = new System.Drawing.Size(32, 17);
            this.lblUpperSrc.TabIndex = 6;
            this.lblUpperSrc.Text = "上限";
            // 
            // lblLowerSrc
            // 
            this.lblLowerSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerSrc.AutoSize = true;
            this.lblLowerSrc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerSrc.Location = new System.Drawing.Point(30, 100);
            this.lblLowerSrc.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerSrc.Name = "lblLowerSrc";
            this.lblLowerSrc.Size = new System.Drawing.Size(32, 17);
            this.lblLowerSrc.TabIndex = 7;
            this.lblLowerSrc.Text = "下限";
            // 
            // lblUpperRes
            // 
            this.lblUpperRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpperRes.AutoSize = true;
            this.lblUpperRes.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpperRes.Location = new System.Drawing.Point(268, 38);
            this.lblUpperRes.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblUpperRes.Name = "lblUpperRes";
            this.lblUpperRes.Size = new System.Drawing.Size(32, 17);
            this.lblUpperRes.TabIndex = 8;
            this.lblUpperRes.Text = "上限";
            // 
            // lblLowerRes
            // 
            this.lblLowerRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLowerRes.AutoSize = true;
            this.lblLowerRes.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLowerRes.Location = new System.Drawing.Point(268, 100);
            this.lblLowerRes.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblLowerRes.Name = "lblLowerRes";
            this.lblLowerRes.Size = new System.Drawing.Size(32, 17);
            this.lblLowerRes.TabIndex = 9;
            this.lblLowerRes.Text = "下限";
            // 
            // grpReview
            // 
            this.grpReview.BackColor = System.Drawing.SystemColors.Window;
            this.grpReview.Controls.Add(this.digitalConvertPanel);
            this.grpReview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReview.Location = new System.Drawing.Point(6, 183);
            this.grpReview.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpReview.Name = "grpReview";
            this.grpReview.Size = new System.Drawing.Size(483, 130);
            this.grpReview.TabIndex = 7;
            this.grpReview.TabStop = false;
            this.grpReview.Text = "预览";
            // 
            // digitalConvertPanel
            // 
            this.digitalConvertPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.digitalConvertPanel.Location = new System.Drawing.Point(3, 17);
            this.digitalConvertPanel.Name = "digitalConvertPanel";
            this.digitalConvertPanel.Size = new System.Drawing.Size(477, 110);
            this.digitalConvertPanel.TabIndex = 0;
            this.digitalConvertPanel.Type = Hmi.UI.DigitalConversionPanel.ConvertType.Upper;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tpAppear.Size = new System.Drawing.Size(495, 672);
            this.tpAppear.TabIndex = 3;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 1;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.grpFont, 0, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 8);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.RowCount = 2;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 664);
            this.tlpAppear.TabIndex = 6;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 341);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 100);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AutoSizeVisible = true;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "35, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 80);
            this.stringPanel.TabIndex = 0;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 3);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 3;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 672);
            this.tpSecurity.TabIndex = 5;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.UserPermUsed = true;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.Size = new System.Drawing.Size(489, 608);
            this.securityPanel.TabIndex = 1;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 672);
            this.tpPosition.TabIndex = 4;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 672);
            this.localPanel.TabIndex = 2;
            // 
            // DigitalDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);            
            this.ClientSize = new System.Drawing.Size(519, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "DigitalDisplayForm";
            this.Text = "数值显示属性";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabDigitDisplay.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.grpRead.ResumeLayout(false);
            this.tpDisplay.ResumeLayout(false);
            this.tlpDisplay.ResumeLayout(false);
            this.tlpDisplay.PerformLayout();
            this.grpBitNum.ResumeLayout(false);
            this.tlpNumBit.ResumeLayout(false);
            this.tlpNumBit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.grpLmt.ResumeLayout(false);
            this.tlpLmt.ResumeLayout(false);
            this.tlpLmt.PerformLayout();
            this.tpTransfer.ResumeLayout(false);
            this.tlpTransfer.ResumeLayout(false);
            this.grpConvert.ResumeLayout(false);
            this.grpConvert.PerformLayout();
            this.tlpConvert.ResumeLayout(false);
            this.tlpConvert.PerformLayout();
            this.grpReview.ResumeLayout(false);
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
