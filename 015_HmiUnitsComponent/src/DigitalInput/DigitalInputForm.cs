/*
 * Edits one DigitalInputUnit through a tabbed property form. On Load the Set*Module methods copy
 * the unit into the controls in a fixed order. SetObjectModule comes first because it fixes
 * selectedType, which the input and conversion modules use to size their digit counts and value
 * ranges. Event handlers then keep the digit counts, the limit and conversion panels, the two
 * preview panels and the format string in step, sharing selectedType, numericLen and fmtStr. OnOk
 * runs the Get*Module methods to write the controls back into the unit. OnApply also repaints the
 * canvas, hands the unit to the update delegate and goes on editing a deep copy.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.DigitalDisplay;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Tool;
using OfficePickers.ColorPicker;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace Hmi.Units.Component.DigitalInput
{
    /// <summary>
    /// Desc:数字输入属性窗口
    /// </summary>
    public partial class DigitalInputForm : HMIBaseForm
    {
        #region Constructure

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="digitalInputUnit"></param>
        /// <param name="updateHandler"></param>
        /// <param name="isOnCreate"></param>
        public DigitalInputForm(DigitalInputUnit digitalInputUnit, UpdatePropertyDel updateHandler,
            bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            // Controls must exist before anything else here touches them, and the language pass
            // after this call can only translate controls that have been created.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Every Set and Get module reads and writes this object directly, so OK changes the
            // instance the caller passed in until OnApply swaps it for a clone.
            this.digitalInputUnit = digitalInputUnit;

            #region 属性、检索、锚点、求助
            // Font edits in the string panel are forwarded to the image preview through
            // FontValue_ValueUpdated.
            stringPanel.FontValueChanged += new StringStylePanel.ValueChanged(this.FontValue_ValueUpdated);
            #endregion

            #region 控件、事件
            // Filling the controls is left to Load, so every panel is constructed and laid out
            // before values are pushed into it.
            this.Load += new EventHandler(DigitalInputForm_Load);
            chkPsw.CheckedChanged += new EventHandler(ChkPsw_CheckedChanged);
            // Both digit-count boxes share one ValueChanged handler and one LostFocus handler;
            // NudNumeric_ValueChanged tells them apart by the control Name. Because these handlers
            // are attached here, the Value assignments later made in SetInputModule already raise
            // them.
            nudInteger.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
            nudInteger.LostFocus += new EventHandler(NudNumeric_LostFocus);
            nudDecimal.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
            nudDecimal.LostFocus += new EventHandler(NudNumeric_LostFocus);
            // Only the bit-control radio is hooked; it changes together with rdoTouch, so one
            // handler sees every mode switch.
            rdoBitVar.CheckedChanged += new EventHandler(RdoBitVar_CheckedChanged);
            btnBitVar.Click += new EventHandler(BtnBitVar_Click);


            #region 重绘
            // Both tables draw their own light gray frames around specific rows; see the two
            // CellPaint handlers below.
            tlpObject.CellPaint += new TableLayoutCellPaintEventHandler(this.TlpObject_CellPaint);
            tlpInput.CellPaint += new TableLayoutCellPaintEventHandler(this.TlpInput_CellPaint);
            // Each group box repaints its border through GrpHelper with the border style.
            grpRead.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpRead, GroupStyle.Border);
            });
            grpWrite.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpWrite, GroupStyle.Border);
            });
            grpBitNum.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpBitNum, GroupStyle.Border);
            });
            grpLmt.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpLmt, GroupStyle.Border);
            });
            grpMode.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpMode, GroupStyle.Border);
            });
            grpSequence.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpSequence, GroupStyle.Border);
            });
            grpKeyBoard.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpKeyBoard, GroupStyle.Border);
            });

            // The conversion groups carry a check box as their header, so the check box is passed
            // along with the group for border drawing.
            grpConvertInput.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpConvertInput, chkConvertInput, GroupStyle.Border);
            });
            grpConvertDisplay.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpConvertDisplay, chkConvertDisplay, GroupStyle.Border);
            });
            grpReviewInput.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpReviewInput, GroupStyle.Border);
            });
            grpReviewDisplay.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpReviewDisplay, GroupStyle.Border);
            });


            grpFont.Paint += new PaintEventHandler(delegate (object sender, PaintEventArgs e)
            {
                GrpHelper.Paint(grpFont, GroupStyle.Border);
            });
            #endregion
            #endregion
        }
        #endregion

        #region Properties

        /// <summary>
        /// The current numeric type of the active address. Its enum name is split on '_' into a
        /// base part and a width part, which ConvertHelper turns into digit limits. It stays
        /// Hex_8Bit until a panel's type string parses as a DigitalTypes value.
        /// </summary>
        private Hmi.Project.Enums.DigitalTypes selectedType = Hmi.Project.Enums.DigitalTypes.Hex_8Bit;

        /// <summary>
        /// 数值整数部分
        /// </summary>
        private int numericLen = 0;

        /// <summary>
        /// 数值格式
        /// </summary>
        private string fmtStr = string.Empty;

        /// <summary>
        /// The unit being edited. OnApply replaces it with a deep copy after each apply.
        /// </summary>
        private DigitalInputUnit digitalInputUnit;

        /// <summary>
        /// Bit variable used for keypad control. PartHelper.InitControlByVar fills it when the form
        /// loads and BtnBitVar_Click updates it by ref. GetInputModule writes it back only when bit
        /// control is selected.
        /// </summary>
        private DataVarInfo keypadVarInfo;

        #endregion

        #region get_set
        /// <summary>
        /// 数字输入
        /// </summary>
        public DigitalInputUnit DigitalInputObject
        {
            get
            {
                return digitalInputUnit;
            }
            // Assigning a new unit only swaps the reference; the controls keep showing whatever
            // the Set modules loaded earlier.
            set
            {
                digitalInputUnit = value;
            }
        }
        #endregion

        #region Form_Load
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DigitalInputForm_Load(object sender, EventArgs e)
        {
            // The order matters. SetObjectModule sets selectedType, SetInputModule sets the digit
            // boxes, and SetTransferModule sizes its panels from both. SetAppearModule then builds
            // the format string from the final digit counts.
            SetObjectModule();
            SetInputModule();
            SetTransferModule();
            SetNoticeModule();
            SetAppearModule();
            SetSecurityModule();
            SetPosModule();

            // This runs only after every module has filled its controls.
            PartHelper.UpdateEvent(this);
        }

        #region RenderCtrlEvent
        /// <summary>
        /// 基本属性界面重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TlpObject_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Row 1 holds chkRWDiff. The frame is inset 6 px on the left and 5 px at the top. With
            // the 495-wide, 50-tall row starting at y=66, the rectangle is (6, 71) with size 482
            // by 40.
            if (e.Row == 1)
            {
                Rectangle rectangle = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 5, e.CellBounds.Width - 13, e.CellBounds.Height - 10);
                e.Graphics.DrawRectangle(Pens.LightGray, rectangle);
            }
        }

        /// <summary>
        /// 数据输入界面重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TlpInput_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                Point[] linePoints = new Point[4];
                if (e.Column == 0)
                {
                    linePoints[0] = new Point(e.CellBounds.Right, e.CellBounds.Top + 2);
                    linePoints[1] = new Point(e.CellBounds.Left + 6, e.CellBounds.Top + 2);
                    linePoints[2] = new Point(e.CellBounds.Left + 6, e.CellBounds.Bottom - 5);
                    linePoints[3] = new Point(e.CellBounds.Right, e.CellBounds.Bottom - 5);
                }
                else if (e.Column == 1)
                {
                    linePoints[0] = new Point(e.CellBounds.Left, e.CellBounds.Top + 2);
                    linePoints[1] = new Point(e.CellBounds.Right - 7, e.CellBounds.Top + 2);
                    linePoints[2] = new Point(e.CellBounds.Right - 7, e.CellBounds.Bottom - 5);
                    linePoints[3] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 5);
                }
                e.Graphics.DrawLines(Pens.LightGray, linePoints);
            }
        }
        #endregion
        #endregion

        #region 基本属性模块

        #region Set
        /// <summary>
        /// 基本属性模块Set
        /// </summary>
        private void SetObjectModule()
        {
            // The description panel shows the unit's id and description.
            ctrlDescPanel.SetCtrlIdAndDesc(this.digitalInputUnit);
            // An address is loaded into a panel only when that panel reports a successful
            // initialisation; otherwise it stays empty.
            if (dvRead.InitialAddrPanel())
            {
                dvRead.SetAddr(this.digitalInputUnit.ReadVar);
            }

            if (dvWrite.InitialAddrPanel())
            {
                dvWrite.SetAddr(this.digitalInputUnit.WriteVar);
            }
            // The check state is set before the handler is attached so that this assignment does
            // not fire it. The handler is then called once by hand to apply the titles, visibility
            // and type-change wiring.
            chkRWDiff.Checked = this.digitalInputUnit.IsRwDiff;
            chkRWDiff.CheckedChanged += new EventHandler(ChkRWDiff_CheckedChanged);
            ChkRWDiff_CheckedChanged(chkRWDiff, EventArgs.Empty);

            DigitalTypes selectedItem;
            // selectedType is read from the write panel whatever chkRWDiff says. A string that
            // does not parse leaves the previous value, Hex_8Bit on first load.
            if (Enum.TryParse(dvWrite.GetTypeAndFormat(), out selectedItem))
            {
                this.selectedType = selectedItem;
            }

        }

        #endregion

        #region Get
        /// <summary>
        /// 基本属性模块Get
        /// </summary>
        private void GetObjectModule()
        {
            // Write-back for the object tab. IsRwDiff is stored first because it decides where
            // WriteVar comes from below.
            this.digitalInputUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            this.digitalInputUnit.IsRwDiff = chkRWDiff.Checked;
            // ReadVar is replaced only when the read panel's OnOK succeeds; otherwise the unit
            // keeps its old read address.
            if (dvRead.OnOK(this.digitalInputUnit.CtrlName))
            {
                this.digitalInputUnit.ReadVar = dvRead.GetAddr();
            }
            // With separate addresses the write address comes from dvWrite, again only if its OnOK
            // succeeds. With a shared address, WriteVar becomes a deep copy of ReadVar, so later
            // changes to one do not alter the other.
            if (chkRWDiff.Checked && dvWrite.OnOK(this.digitalInputUnit.CtrlName))
            {
                this.digitalInputUnit.WriteVar = dvWrite.GetAddr();
            }
            else if (!chkRWDiff.Checked)
            {
                this.digitalInputUnit.WriteVar = this.digitalInputUnit.ReadVar.DeepClone();
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 是否使用独立写入地址出发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkRWDiff_CheckedChanged(object sender, EventArgs e)
        {
            // The read group's title switches between "read address" and the combined "read/write
            // address" label, built from translated parts.
            grpRead.Text = chkRWDiff.Checked ? LanguageHelper.Ins.GetValueFromText("读取地址") :
                                              String.Format("{0}/{1}", LanguageHelper.Ins.GetValueFromText("读取"), LanguageHelper.Ins.GetValueFromText("写入地址"));
            grpWrite.Visible = chkRWDiff.Checked;
            // Only the active address panel drives type changes. The handler is detached from the
            // inactive panel and attached to the active one. Before attaching,
            // DataVar_DataTypeChanged is called once so the digit settings match the newly active
            // panel's type. A -= with a fresh delegate still removes the earlier one, because
            // delegates compare by target and method.
            if (chkRWDiff.Checked)
            {
                dvRead.SelectedTypeChanged -= new EventHandler(DataVar_DataTypeChanged);
                dvRead.DatatypeAndTypeFormatChange -= DataVar_DataTypeChanged;
                DataVar_DataTypeChanged(dvWrite, EventArgs.Empty);
                dvWrite.SelectedTypeChanged += new EventHandler(DataVar_DataTypeChanged);
                dvWrite.DatatypeAndTypeFormatChange += DataVar_DataTypeChanged;
            }
            else
            {
                dvWrite.SelectedTypeChanged -= new EventHandler(DataVar_DataTypeChanged);
                dvWrite.DatatypeAndTypeFormatChange -= DataVar_DataTypeChanged;
                DataVar_DataTypeChanged(dvRead, EventArgs.Empty);
                dvRead.SelectedTypeChanged += new EventHandler(DataVar_DataTypeChanged);
                dvRead.DatatypeAndTypeFormatChange += DataVar_DataTypeChanged;
            }
        }

        /// <summary>
        /// 类型改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataVar_DataTypeChanged(object sender, EventArgs e)
        {
            // The type is read from the panel that chkRWDiff marks as active, not from sender.
            var isWrite = this.chkRWDiff.Checked;
            var type = isWrite ? dvWrite.GetTypeAndFormat() : dvRead.GetTypeAndFormat();
            Hmi.Project.Enums.DigitalTypes selectedItem;
            // An unparsable type string, or one equal to the current type, returns at once.
            // Repeated events for the same type therefore leave the digit counts and limit values
            // as they are.
            if (!Enum.TryParse(type, out selectedItem))
                return;
            if (this.selectedType == selectedItem)
                return;
            this.selectedType = selectedItem;
            // Splitting the enum name on '_' gives two parts. For the default Hex_8Bit, strs[0] is
            // "Hex" and strs[1] is "8Bit". NumericLen and DecimalLen both take these two parts.
            string[] strs = this.selectedType.ToString().Split('_');
            // hexOrBcd is true only for the "Hex" base; the "BCD" base sets bcdCode instead.
            bool hexOrBcd = strs[0] == "Hex";
            bool bcdCode = strs[0] == "BCD";
            this.numericLen = ConvertHelper.NumericLen(strs[0], strs[1]);

            //整数位
            int numericInit = Convert.ToInt32(nudInteger.Value);
            //小数位
            int decimalInit = Convert.ToInt32(nudDecimal.Value);
            // Hex and BCD types force the decimal count to 0.
            if (hexOrBcd || bcdCode) decimalInit = 0;

            // The integer digits may use only what the type's length leaves after the decimals,
            // and never fewer than 1. For example, if NumericLen gives 5 and there are 2 decimals,
            // numericMax is 3, so an integer count of 4 is clamped to 3.
            int numericMax = this.numericLen - decimalInit;
            if (numericMax < 1) numericMax = 1;
            if (numericInit > numericMax)
            {
                numericInit = numericMax;
            }
            // The decimal count is capped at the type's DecimalLen.
            int decimalMax = ConvertHelper.DecimalLen(strs[0], strs[1]);
            if (decimalInit > decimalMax)
            {
                decimalInit = decimalMax;
            }

            // Hex hides the decimal controls entirely, while BCD shows them but disables them.
            lblDecimal.Visible = !hexOrBcd;
            nudDecimal.Visible = !hexOrBcd;
            lblDecimal.Enabled = !bcdCode;
            nudDecimal.Enabled = !bcdCode;

            #region 输入限制
            // Every limit and conversion panel gets the new type and digit counts. An upper-bound
            // panel still sitting at its old minimum is moved to the new maximum. A lower-bound
            // panel sitting at its maximum is moved to the new minimum. The same rule repeats for
            // all ten panels below.
            this.novUpperInput.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novUpperInput.NumVal == this.novUpperInput.MinValue)
            {
                this.novUpperInput.NumVal = this.novUpperInput.MaxValue;
            }
            this.novLowerInput.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novLowerInput.NumVal == this.novLowerInput.MaxValue)
            {
                this.novLowerInput.NumVal = this.novLowerInput.MinValue;
            }
            this.novUpperSrcInput.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novUpperSrcInput.NumVal == this.novUpperSrcInput.MinValue)
            {
                this.novUpperSrcInput.NumVal = this.novUpperSrcInput.MaxValue;
            }
            this.novLowerSrcInput.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novLowerSrcInput.NumVal == this.novLowerSrcInput.MaxValue)
            {
                this.novLowerSrcInput.NumVal = this.novLowerSrcInput.MinValue;
            }
            this.novUpperResInput.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novUpperResInput.NumVal == this.novUpperResInput.MinValue)
            {
                this.novUpperResInput.NumVal = this.novUpperResInput.MaxValue;
            }
            this.novLowerResInput.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novLowerResInput.NumVal == this.novLowerResInput.MaxValue)
            {
                this.novLowerResInput.NumVal = this.novLowerResInput.MinValue;
            }
            this.novUpperSrcDisplay.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novUpperSrcDisplay.NumVal == this.novUpperSrcDisplay.MinValue)
            {
                this.novUpperSrcDisplay.NumVal = this.novUpperSrcDisplay.MaxValue;
            }
            this.novLowerSrcDisplay.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novLowerSrcDisplay.NumVal == this.novLowerSrcDisplay.MaxValue)
            {
                this.novLowerSrcDisplay.NumVal = this.novLowerSrcDisplay.MinValue;
            }
            this.novUpperResDisplay.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novUpperResDisplay.NumVal == this.novUpperResDisplay.MinValue)
            {
                this.novUpperResDisplay.NumVal = this.novUpperResDisplay.MaxValue;
            }
            this.novLowerResDisplay.SetType(this.selectedType, numericInit, decimalInit);
            if (this.novLowerResDisplay.NumVal == this.novLowerResDisplay.MaxValue)
            {
                this.novLowerResDisplay.NumVal = this.novLowerResDisplay.MinValue;
            }
            // Both previews take the new digit counts and are then recomputed from their four
            // current bound values.
            this.inputReview.UpdateNumeric(this.selectedType, numericInit, decimalInit);
            this.inputReview.Converted(this.novUpperSrcInput.NumVal, novLowerSrcInput.NumVal,
                                        novUpperResInput.NumVal, novLowerResInput.NumVal);
            this.displayReview.UpdateNumeric(this.selectedType, numericInit, decimalInit);
            this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, novLowerSrcDisplay.NumVal,
                                          novUpperResDisplay.NumVal, novLowerResDisplay.NumVal);
            #endregion

            // The ValueChanged handlers are detached while the boxes are adjusted, so
            // NudNumeric_ValueChanged does not rerun the panel updates above. Each Maximum is set
            // before its Value because NumericUpDown throws when Value falls outside
            // Minimum..Maximum.
            nudInteger.ValueChanged -= new EventHandler(NudNumeric_ValueChanged);
            nudDecimal.ValueChanged -= new EventHandler(NudNumeric_ValueChanged);
            this.nudInteger.Maximum = numericMax;
            this.nudInteger.Value = numericInit;
            this.nudDecimal.Maximum = decimalMax;
            this.nudDecimal.Value = decimalInit;
            nudInteger.ValueChanged += new EventHandler(NudNumeric_ValueChanged);
            nudDecimal.ValueChanged += new EventHandler(NudNumeric_ValueChanged);

            // The image preview shows the format string rebuilt from the new digit counts.
            this.imgPanel.SetString(SetFmtStr());
        }
        #endregion

        #endregion

        #region 输入属性模块

        #region Set
        /// <summary>
        /// 输入属性模块Set
        /// </summary>
        private void SetInputModule()
        {
            // A nonzero PswMode checks the password box.
            this.chkPsw.Checked = Convert.ToBoolean(this.digitalInputUnit.PswMode);
            this.chkFillZero.Checked = this.digitalInputUnit.IsFillZero;

            // This relies on selectedType as left by SetObjectModule.
            string[] strs = this.selectedType.ToString().Split('_');
            this.numericLen = ConvertHelper.NumericLen(strs[0], strs[1]);

            // The integer maximum subtracts the stored decimal count (Bct) and is at least 1. The
            // stored integer count (Act) is then clamped into range, so Value is never assigned an
            // out-of-range number. Example: a length of 5 with Bct 2 gives a maximum of 3, and Act
            // 4 is loaded as 3.
            int numericMax = this.numericLen - this.digitalInputUnit.Accuracy.Bct;
            if (numericMax < 1) numericMax = 1;
            this.nudInteger.Maximum = numericMax;

            if (this.digitalInputUnit.Accuracy.Act < this.nudInteger.Minimum)
            {
                nudInteger.Value = nudInteger.Minimum;
            }
            else
            {
                if (this.digitalInputUnit.Accuracy.Act > this.nudInteger.Maximum)
                {
                    nudInteger.Value = nudInteger.Maximum;
                }
                else
                {
                    nudInteger.Value = this.digitalInputUnit.Accuracy.Act;
                }
            }
            // Decimals are clamped the same way against the type's DecimalLen.
            this.nudDecimal.Maximum = ConvertHelper.DecimalLen(strs[0], strs[1]);

            if (this.digitalInputUnit.Accuracy.Bct < this.nudDecimal.Minimum)
            {
                nudDecimal.Value = nudDecimal.Minimum;
            }
            else
            {
                if (this.digitalInputUnit.Accuracy.Bct > this.nudDecimal.Maximum)
                {
                    nudDecimal.Value = nudDecimal.Maximum;
                }
                else
                {
                    nudDecimal.Value = this.digitalInputUnit.Accuracy.Bct;
                }
            }

            // The previews take the clamped digit counts, not the raw stored ones.
            this.inputReview.UpdateNumeric(this.selectedType, Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.displayReview.UpdateNumeric(this.selectedType, Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));

            #region 输入限制
            //输入上限
            this.chkUpperInput.Checked = this.digitalInputUnit.IsWarnUpperUsed;
            // The upper limit panel is loaded before its ValueChanged handler is attached, so
            // loading does not trigger the upper/lower cross-check.
            this.novUpperInput.InitNumOrVarPanel(this.digitalInputUnit.WarnUpper, this.selectedType,
                                                  Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.novUpperInput.ValueChanged += new EventHandler(this.NovInput_ValueChanged);
            this.chkUpperInput.CheckedChanged += new EventHandler(this.ChkLimit_CheckedChanged);
            // A direct call applies the enabled state for the loaded check value.
            ChkLimit_CheckedChanged(chkUpperInput, EventArgs.Empty);

            //输入下限
            this.chkLowerInput.Checked = this.digitalInputUnit.IsWarnLowerUsed;
            // The lower limit panel gets its digit limits set before it is initialised with the
            // stored value.
            this.novLowerInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.novLowerInput.InitNumOrVarPanel(this.digitalInputUnit.WarnLower, this.selectedType,
                                                  Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.novLowerInput.ValueChanged += new EventHandler(this.NovInput_ValueChanged);
            this.chkLowerInput.CheckedChanged += new EventHandler(this.ChkLimit_CheckedChanged);
            ChkLimit_CheckedChanged(chkLowerInput, EventArgs.Empty);

            //警示色彩
            this.chkWarnStyle.Checked = this.digitalInputUnit.IsWarnStyleUsed;
            // With warning colours off, the stored styles are ignored and the pickers get fixed
            // default colours with flashing off.
            if (!this.chkWarnStyle.Checked)
            {
                this.cmbColorUpper.Color = ConvertHelper.IntToColor(255);
                this.cmbColorLower.Color = ConvertHelper.IntToColor(65535);
                this.chkFlashUpper.Checked = false;
                this.chkFlashLower.Checked = false;
            }
            else
            {
                this.cmbColorUpper.Color = ConvertHelper.IntToColor(this.digitalInputUnit.WarnStyleUpper.Color);
                this.cmbColorLower.Color = ConvertHelper.IntToColor(this.digitalInputUnit.WarnStyleLower.Color);
                this.chkFlashUpper.Checked = this.digitalInputUnit.WarnStyleUpper.Flash;
                this.chkFlashLower.Checked = this.digitalInputUnit.WarnStyleLower.Flash;
            }
            // Attached after the check state is set, then called once by hand to enable or disable
            // the colour row.
            this.chkWarnStyle.CheckedChanged += new EventHandler(this.ChkLimit_CheckedChanged);
            ChkLimit_CheckedChanged(chkWarnStyle, EventArgs.Empty);
            #endregion

            #region 模式
            // KeyMethod.Method 0 selects touch; any nonzero value selects bit control.
            rdoTouch.Checked = !Convert.ToBoolean(this.digitalInputUnit.KeyMethod.Method);
            rdoBitVar.Checked = Convert.ToBoolean(this.digitalInputUnit.KeyMethod.Method);

            // This fills keypadVarInfo by ref and sets up btnBitVar from the stored keypad
            // variable.
            PartHelper.InitControlByVar(digitalInputUnit.KeyMethod.KeypadVar, ref keypadVarInfo, 1, btnBitVar);
            #endregion

            #region 输入次序             
            // The sequence panel is told whether bit-control mode is on.
            this.sequencePanel.InitSequencePanel(digitalInputUnit.Sequence, this.rdoBitVar.Checked);
            #endregion

            #region 键盘设置
            //绑定键盘事件
            var ctx = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            // The keyboard panel gets the unit's position relative to the canvas context origin. A
            // unit at (300, 200) on a context at (100, 50) is passed as (200, 150), with its width
            // and height unchanged.
            keypadPanel.LoadKeyBoardPanel(digitalInputUnit.KeyMethod, this.digitalInputUnit.X - ctx.X, this.digitalInputUnit.Y - ctx.Y, this.digitalInputUnit.Width, this.digitalInputUnit.Height);
            #endregion

        }
        #endregion

        #region Get
        /// <summary>
        /// 输入属性模块Get
        /// </summary>
        private void GetInputModule()
        {
            // Write-back for the input tab.
            this.digitalInputUnit.PswMode = Convert.ToInt32(this.chkPsw.Checked);
            // FmtStr comes from the field last filled by SetFmtStr. SetAppearModule always fills
            // it on load, and the digit and password handlers refresh it. OnOk runs this before
            // GetAppearModule, which measures FmtStr.
            this.digitalInputUnit.FmtStr = this.fmtStr;
            this.digitalInputUnit.IsFillZero = this.chkFillZero.Checked;
            this.digitalInputUnit.Accuracy.Act = Convert.ToInt32(this.nudInteger.Value);
            this.digitalInputUnit.Accuracy.Bct = Convert.ToInt32(this.nudDecimal.Value);

            #region 输入限制
            //输入上限
            this.digitalInputUnit.IsWarnUpperUsed = this.chkUpperInput.Checked;
            // A disabled upper limit is not stored as null; it becomes a plain number equal to the
            // panel's MaxValue. A disabled lower limit likewise becomes MinValue.
            this.digitalInputUnit.WarnUpper = this.GetNovObject(novUpperInput, this.chkUpperInput.Checked);
            if (!this.chkUpperInput.Checked)
            {
                this.digitalInputUnit.WarnUpper = new NumOrVar(this.novUpperInput.MaxValue);
            }
            //输入下限
            this.digitalInputUnit.IsWarnLowerUsed = this.chkLowerInput.Checked;
            this.digitalInputUnit.WarnLower = this.GetNovObject(this.novLowerInput, this.chkLowerInput.Checked);
            if (!this.chkLowerInput.Checked) this.digitalInputUnit.WarnLower = new NumOrVar(this.novLowerInput.MinValue);
            //警示色彩
            this.digitalInputUnit.IsWarnStyleUsed = this.chkWarnStyle.Checked;
            // With warning colours on, any missing style objects are created before their colour
            // and flash are written. With them off, both styles are set to null.
            if (this.chkWarnStyle.Checked)
            {
                if (this.digitalInputUnit.WarnStyleUpper == null)
                {
                    this.digitalInputUnit.WarnStyleUpper = new Hmi.Project.Units.Style.WarnStyle();
                }
                this.digitalInputUnit.WarnStyleUpper.Color = ConvertHelper.ColorToInt(this.cmbColorUpper.Color);
                this.digitalInputUnit.WarnStyleUpper.Flash = this.chkFlashUpper.Checked;
                if (this.digitalInputUnit.WarnStyleLower == null)
                {
                    this.digitalInputUnit.WarnStyleLower = new Hmi.Project.Units.Style.WarnStyle();
                }
                this.digitalInputUnit.WarnStyleLower.Color = ConvertHelper.ColorToInt(this.cmbColorLower.Color);
                this.digitalInputUnit.WarnStyleLower.Flash = this.chkFlashLower.Checked;
            }
            else
            {
                this.digitalInputUnit.WarnStyleUpper = null;
                this.digitalInputUnit.WarnStyleLower = null;
            }
            #endregion

            #region 模式
            // Touch is stored as 0 and bit control as 1, matching how SetInputModule reads it.
            this.digitalInputUnit.KeyMethod.Method = this.rdoTouch.Checked ? 0 : 1;
            // The keypad variable is written back only in bit-control mode; otherwise it is
            // cleared.
            if (this.rdoBitVar.Checked)
            {
                PartHelper.UpdateVarIdRef(this.digitalInputUnit.KeyMethod.KeypadVar, this.keypadVarInfo, this.digitalInputUnit.CtrlName, this.digitalInputUnit.WinNo);
            }
            else
            {
                this.digitalInputUnit.KeyMethod.KeypadVar.Clear();
            }
            #endregion

            #region 输入次序
            this.digitalInputUnit.Sequence = this.sequencePanel.GetSequenceRes();
            #endregion

            #region 键盘设置
            //绑定键盘事件
            keypadPanel.GetKeyBoardProperty(this.digitalInputUnit.KeyMethod, this.digitalInputUnit.CtrlName, this.digitalInputUnit.WinNo);
            #endregion
        }

        /// <summary>
        /// 数值格式
        /// </summary>
        /// <returns></returns>
        private string SetFmtStr()
        {
            // In password mode the format is all asterisks: one per integer digit, plus one per
            // decimal digit and one more where the point would be. For 4 integer and 2 decimal
            // digits this gives "*******". Otherwise it gives "0000.00", and with 0 decimals no
            // point is added. The result is also kept in fmtStr.
            if (this.chkPsw.Checked)
            {
                fmtStr = new string('*', Convert.ToInt32(this.nudInteger.Value));
                if (nudDecimal.Value > 0)
                {
                    fmtStr += new string('*', Convert.ToInt32(this.nudDecimal.Value) + 1);
                }
            }
            else
            {
                fmtStr = new string('0', Convert.ToInt32(this.nudInteger.Value));
                if (nudDecimal.Value > 0)
                {
                    fmtStr += ".";
                    fmtStr += new string('0', Convert.ToInt32(this.nudDecimal.Value));
                }
            }
            return fmtStr;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 加密改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkPsw_CheckedChanged(object sender, EventArgs e)
        {
            // Switching password mode only changes the preview text.
            this.imgPanel.SetString(SetFmtStr());
        }

        /// <summary>
        /// 数值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudNumeric_ValueChanged(object sender, EventArgs e)
        {
            // When the decimal count changes, the integer maximum is recomputed as numericLen
            // minus the decimals, at least 1. If the length is 5 and the decimals become 3, the
            // integer box allows at most 2. This relies on the designer Name "nudDecimal".
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null && nud.Name == "nudDecimal")
            {
                int numericMax = this.numericLen - Convert.ToInt32(nud.Value);
                if (numericMax < 1) numericMax = 1;
                this.nudInteger.Maximum = numericMax;
            }

            #region 输入限制
            // The limit and conversion panels get the new digit counts through SetLmtValue, since
            // the type has not changed. Upper bounds found at the minimum move to the maximum, and
            // lower bounds found at the maximum move to the minimum.
            this.novUpperInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperInput.NumVal == this.novUpperInput.MinValue)
            {
                this.novUpperInput.NumVal = this.novUpperInput.MaxValue;
            }
            this.novLowerInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerInput.NumVal == this.novLowerInput.MaxValue)
            {
                this.novLowerInput.NumVal = this.novLowerInput.MinValue;
            }
            this.novUpperSrcInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperSrcInput.NumVal == this.novUpperSrcInput.MinValue)
            {
                this.novUpperSrcInput.NumVal = this.novUpperSrcInput.MaxValue;
            }
            this.novLowerSrcInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerSrcInput.NumVal == this.novLowerSrcInput.MaxValue)
            {
                this.novLowerSrcInput.NumVal = this.novLowerSrcInput.MinValue;
            }
            this.novUpperResInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperResInput.NumVal == this.novUpperResInput.MinValue)
            {
                this.novUpperResInput.NumVal = this.novUpperResInput.MaxValue;
            }
            this.novLowerResInput.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerResInput.NumVal == this.novLowerResInput.MaxValue)
            {
                this.novLowerResInput.NumVal = this.novLowerResInput.MinValue;
            }
            this.novUpperSrcDisplay.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperSrcDisplay.NumVal == this.novUpperSrcDisplay.MinValue)
            {
                this.novUpperSrcDisplay.NumVal = this.novUpperSrcDisplay.MaxValue;
            }
            this.novLowerSrcDisplay.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerSrcDisplay.NumVal == this.novLowerSrcDisplay.MaxValue)
            {
                this.novLowerSrcDisplay.NumVal = this.novLowerSrcDisplay.MinValue;
            }
            this.novUpperResDisplay.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novUpperResDisplay.NumVal == this.novUpperResInput.MinValue)
            {
                this.novUpperResDisplay.NumVal = this.novUpperResDisplay.MaxValue;
            }
            this.novLowerResDisplay.SetLmtValue(Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            if (this.novLowerResDisplay.NumVal == this.novLowerResDisplay.MaxValue)
            {
                this.novLowerResDisplay.NumVal = this.novLowerResDisplay.MinValue;
            }
            // Both previews take the current digit counts.
            this.inputReview.UpdateNumeric(this.selectedType, Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            this.displayReview.UpdateNumeric(this.selectedType, Convert.ToInt32(this.nudInteger.Value), Convert.ToInt32(this.nudDecimal.Value));
            #endregion

            // The preview text follows the new digit counts.
            this.imgPanel.SetString(SetFmtStr());
        }
        /// <summary>
        /// 数值失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudNumeric_LostFocus(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            // An emptied edit box is refilled from Value, so the control never shows blank text
            // once focus leaves it.
            if (nud.ActiveControl != null && nud.ActiveControl.Text == "")
            {
                nud.ActiveControl.Text = nud.Value.ToString();
            }
            // Under Mono a digit typed over the whole text can be taken for the box's own refresh
            // and never read into Value, so the typed number is set here.
            else if (decimal.TryParse(nud.Text, out decimal typed))
            {
                PartHelper.SetNudValue(nud, typed);
            }
        }

        /// <summary>
        /// 位控制变量发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoBitVar_CheckedChanged(object sender, EventArgs e)
        {
            // The bit-variable button is shown only in bit-control mode, and the sequence panel
            // reloads for the mode selected.
            btnBitVar.Visible = rdoBitVar.Checked;
            sequencePanel.LoadSequencePanel(rdoBitVar.Checked);
        }

        #region 输入限制
        /// <summary>
        /// 输入限制卡片控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Dispatch uses the sender's Name. Each check box enables or disables only the label
            // and inputs of its own row.
            CheckBox chk = sender as CheckBox;
            switch (chk.Name)
            {
                case "chkUpperInput":
                    this.lblUpperInput.Enabled = this.chkUpperInput.Checked;
                    this.novUpperInput.Enabled = this.chkUpperInput.Checked;
                    break;
                case "chkLowerInput":
                    this.lblLowerInput.Enabled = this.chkLowerInput.Checked;
                    this.novLowerInput.Enabled = this.chkLowerInput.Checked;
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
        /// 输入上限或输入下限的值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NovInput_ValueChanged(object sender, EventArgs e)
        {
            // The upper limit must be strictly above the lower limit. A value that breaks this is
            // reset: the upper panel goes to its MaxValue, the lower panel to its MinValue, and a
            // message is shown. For example, with the lower limit at 10, typing 10 as the upper
            // limit resets it to the maximum.
            NumOrVarPanel nov = sender as NumOrVarPanel;
            switch (nov.Name)
            {
                case "novUpperInput":
                    {
                        if (nov.NumVal <= this.novLowerInput.NumVal)
                        {
                            nov.NumVal = nov.MaxValue;
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入上限必须大于输入下限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                case "novLowerInput":
                    {
                        if (nov.NumVal >= this.novUpperInput.NumVal)
                        {
                            nov.NumVal = nov.MinValue;
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入下限必须小于输入上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 设置位地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBitVar_Click(object sender, EventArgs e)
        {
            // PartHelper updates keypadVarInfo by ref and the button that shows it.
            PartHelper.SetControlByVar(ref keypadVarInfo, 1, btnBitVar);
        }
        #endregion

        #endregion

        #region 转换显示模块

        #region Set
        /// <summary>
        /// 转换显示模块Set
        /// </summary>
        private void SetTransferModule()
        {
            #region 转换输入
            // Each missing conversion bound is created from its panel's range once the panel has
            // the current type: upper bounds start at MaxValue and lower bounds at MinValue. These
            // defaults are written into the unit itself as the form loads.
            this.chkConvertInput.Checked = this.digitalInputUnit.IsInputConvertUsed;

            if (this.digitalInputUnit.NovUpperSrcInput == null)
            {
                this.novUpperSrcInput.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovUpperSrcInput = new NumOrVar(this.novUpperSrcInput.MaxValue);
            }
            this.novUpperSrcInput.InitNumOrVarPanel(this.digitalInputUnit.NovUpperSrcInput, this.selectedType,
                                                     Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            if (this.digitalInputUnit.NovLowerSrcInput == null)
            {
                this.novLowerSrcInput.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovLowerSrcInput = new NumOrVar(this.novLowerSrcInput.MinValue);
            }
            this.novLowerSrcInput.InitNumOrVarPanel(this.digitalInputUnit.NovLowerSrcInput, this.selectedType,
                                                     Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            if (this.digitalInputUnit.NovUpperResInput == null)
            {
                this.novUpperResInput.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovUpperResInput = new NumOrVar(this.novUpperResInput.MaxValue);
            }
            this.novUpperResInput.InitNumOrVarPanel(this.digitalInputUnit.NovUpperResInput, this.selectedType,
                                                     Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            if (this.digitalInputUnit.NovLowerResInput == null)
            {
                this.novLowerResInput.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovLowerResInput = new NumOrVar(this.novLowerResInput.MinValue);
            }
            // As with the lower input limit, this panel gets its digit limits before it is
            // initialised.
            this.novLowerResInput.SetLmtValue(Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            this.novLowerResInput.InitNumOrVarPanel(this.digitalInputUnit.NovLowerResInput, this.selectedType,
                                                     Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));

            // The check handler and the value handlers are attached only after all four panels are
            // loaded. The direct call applies the enabled state and the preview visibility.
            this.chkConvertInput.CheckedChanged += new EventHandler(this.ChkConvert_CheckedChanged);
            ChkConvert_CheckedChanged(chkConvertInput, EventArgs.Empty);
            novUpperSrcInput.ValueChanged += new EventHandler(NovConvert_ValueChanged);
            novLowerSrcInput.ValueChanged += new EventHandler(NovConvert_ValueChanged);
            novUpperResInput.ValueChanged += new EventHandler(NovConvert_ValueChanged);
            novLowerResInput.ValueChanged += new EventHandler(NovConvert_ValueChanged);

            // The input preview is first computed from the loaded bounds.
            this.inputReview.Converted(this.novUpperSrcInput.NumVal, novLowerSrcInput.NumVal,
                                        novUpperResInput.NumVal, novLowerResInput.NumVal);
            #endregion

            #region 转换显示
            // The display conversion mirrors the input side using IsConvertUsed and the
            // NovUpperSrc/NovLowerSrc/NovUpperRes/NovLowerRes values.
            this.chkConvertDisplay.Checked = this.digitalInputUnit.IsConvertUsed;
            if (this.digitalInputUnit.NovUpperSrc == null)
            {
                this.novUpperSrcDisplay.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovUpperSrc = new NumOrVar(this.novUpperSrcDisplay.MaxValue);
            }
            this.novUpperSrcDisplay.InitNumOrVarPanel(this.digitalInputUnit.NovUpperSrc, this.selectedType,
                                                       Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            if (this.digitalInputUnit.NovLowerSrc == null)
            {
                this.novLowerSrcDisplay.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovLowerSrc = new NumOrVar(this.novLowerSrcDisplay.MinValue);
            }
            this.novLowerSrcDisplay.InitNumOrVarPanel(this.digitalInputUnit.NovLowerSrc, this.selectedType,
                                                       Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            if (this.digitalInputUnit.NovUpperRes == null)
            {
                this.novUpperResDisplay.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovUpperRes = new NumOrVar(this.novUpperResDisplay.MaxValue);
            }
            this.novUpperResDisplay.InitNumOrVarPanel(this.digitalInputUnit.NovUpperRes, this.selectedType,
                                                       Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
            if (this.digitalInputUnit.NovLowerRes == null)
            {
                this.novLowerResDisplay.SetType(this.selectedType, Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));
                this.digitalInputUnit.NovLowerRes = new NumOrVar(this.novLowerResDisplay.MinValue);
            }
            this.novLowerResDisplay.InitNumOrVarPanel(this.digitalInputUnit.NovLowerRes, this.selectedType,
                                                       Convert.ToInt32(nudInteger.Value), Convert.ToInt32(nudDecimal.Value));

            this.chkConvertDisplay.CheckedChanged += new EventHandler(this.ChkConvert_CheckedChanged);
            ChkConvert_CheckedChanged(chkConvertDisplay, EventArgs.Empty);
            novUpperSrcDisplay.ValueChanged += new EventHandler(NovConvert_ValueChanged);
            novLowerSrcDisplay.ValueChanged += new EventHandler(NovConvert_ValueChanged);
            novUpperResDisplay.ValueChanged += new EventHandler(NovConvert_ValueChanged);
            novLowerResDisplay.ValueChanged += new EventHandler(NovConvert_ValueChanged);

            this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, novLowerSrcDisplay.NumVal,
                                          novUpperResDisplay.NumVal, novLowerResDisplay.NumVal);
            #endregion
        }
        #endregion

        #region Get
        /// <summary>
        /// 转换显示模块Get
        /// </summary>
        private void GetTransferModule()
        {
            // When a conversion is switched off, GetNovObject returns null for its four bounds, so
            // null is stored. The next SetTransferModule then recreates them at the range ends.
            this.digitalInputUnit.IsInputConvertUsed = this.chkConvertInput.Checked;
            this.digitalInputUnit.NovUpperSrcInput = this.GetNovObject(novUpperSrcInput, this.chkConvertInput.Checked);
            this.digitalInputUnit.NovLowerSrcInput = this.GetNovObject(novLowerSrcInput, this.chkConvertInput.Checked);
            this.digitalInputUnit.NovUpperResInput = this.GetNovObject(novUpperResInput, this.chkConvertInput.Checked);
            this.digitalInputUnit.NovLowerResInput = this.GetNovObject(novLowerResInput, this.chkConvertInput.Checked);
            this.digitalInputUnit.IsConvertUsed = this.chkConvertDisplay.Checked;
            this.digitalInputUnit.NovUpperSrc = this.GetNovObject(novUpperSrcDisplay, this.chkConvertDisplay.Checked);
            this.digitalInputUnit.NovLowerSrc = this.GetNovObject(novLowerSrcDisplay, this.chkConvertDisplay.Checked);
            this.digitalInputUnit.NovUpperRes = this.GetNovObject(novUpperResDisplay, this.chkConvertDisplay.Checked);
            this.digitalInputUnit.NovLowerRes = this.GetNovObject(novLowerResDisplay, this.chkConvertDisplay.Checked);
        }

        /// <summary>
        /// 获得NumOrVar对象
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="check"></param>
        /// <returns></returns>
        private NumOrVar GetNovObject(NumOrVarPanel panel, bool check)
        {
            // The panel's value is read only when check is true; otherwise null is returned.
            NumOrVar nov = null;
            if (check) nov = panel.GetNumOrVar(this.digitalInputUnit.CtrlName);
            return nov;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 转换卡片控件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkConvert_CheckedChanged(object sender, EventArgs e)
        {
            // Switching a conversion enables its bound table and shows or hides its preview group.
            CheckBox chk = sender as CheckBox;
            switch (chk.Name)
            {
                case "chkConvertInput":
                    this.tlpConvertInput.Enabled = this.chkConvertInput.Checked;
                    this.grpReviewInput.Visible = this.chkConvertInput.Checked;
                    break;
                case "chkConvertDisplay":
                    this.tlpConvertDisplay.Enabled = this.chkConvertDisplay.Checked;
                    this.grpReviewDisplay.Visible = this.chkConvertDisplay.Checked;
                    break;
            }
        }

        /// <summary>
        /// 数据源或转换值的上下限发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NovConvert_ValueChanged(object sender, EventArgs e)
        {
            // Every upper bound must be strictly above its lower bound; an offending value is
            // reset to its panel's max or min and a message is shown. Input-side changes, and any
            // reset, fall through to recompute both previews. A valid display-side change
            // recomputes only the display preview and returns. Example: with the display source
            // lower bound at 0, setting its upper bound to 0 resets it to MaxValue and refreshes
            // both previews.
            NumOrVarPanel nov = sender as NumOrVarPanel;
            switch (nov.Name)
            {
                case "novUpperSrcInput":
                    if (nov.NumVal <= this.novLowerSrcInput.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入数据源上限必须大于输入数据源下限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "novLowerSrcInput":
                    if (nov.NumVal >= this.novUpperSrcInput.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入数据源下限必须小于输入数据源上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "novUpperResInput":
                    if (nov.NumVal <= this.novLowerResInput.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入转换值上限必须大于输入转换值下限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "novLowerResInput":
                    if (nov.NumVal >= this.novUpperResInput.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入转换值下限必须小于输入转换值上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "novUpperSrcDisplay":
                    if (nov.NumVal <= this.novLowerSrcDisplay.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("显示数据源上限必须大于显示数据源下限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, this.novLowerSrcDisplay.NumVal,
                                                      this.novUpperResDisplay.NumVal, this.novLowerResDisplay.NumVal);
                        return;
                    }
                    break;
                case "novLowerSrcDisplay":
                    if (nov.NumVal >= this.novUpperSrcDisplay.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("显示数据源下限必须小于显示数据源上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, this.novLowerSrcDisplay.NumVal,
                                                      this.novUpperResDisplay.NumVal, this.novLowerResDisplay.NumVal);
                        return;
                    }
                    break;
                case "novUpperResDisplay":
                    if (nov.NumVal <= this.novLowerResDisplay.NumVal)
                    {
                        nov.NumVal = nov.MaxValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("显示转换值上限必须大于显示转换值下限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, this.novLowerSrcDisplay.NumVal,
                                                      this.novUpperResDisplay.NumVal, this.novLowerResDisplay.NumVal);
                        return;
                    }
                    break;
                case "novLowerResDisplay":
                    if (nov.NumVal >= this.novUpperResDisplay.NumVal)
                    {
                        nov.NumVal = nov.MinValue;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("显示转换值下限必须小于显示转换值上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, this.novLowerSrcDisplay.NumVal,
                                                      this.novUpperResDisplay.NumVal, this.novLowerResDisplay.NumVal);
                        return;
                    }
                    break;
            }
            this.inputReview.Converted(this.novUpperSrcInput.NumVal, this.novLowerSrcInput.NumVal,
                                        this.novUpperResInput.NumVal, this.novLowerResInput.NumVal);
            this.displayReview.Converted(this.novUpperSrcDisplay.NumVal, this.novLowerSrcDisplay.NumVal,
                                          this.novUpperResDisplay.NumVal, this.novLowerResDisplay.NumVal);
        }
        #endregion

        #endregion

        #region 通知模块
        /// <summary>
        /// 通知模块Set
        /// </summary>
        private void SetNoticeModule()
        {
            // Tab pages are visited in Controls order, which is the order the designer added them:
            // before-write, then after-write. Page i maps to Notifies[i], so Notifies needs at
            // least one entry per page. Each page's first child must be a NoticePanel.
            int i = 0;
            foreach (TabPage tp in tabNotice.Controls)
            {
                NoticePanel np = tp.Controls[0] as NoticePanel;
                np.LoadNoticeProperty(digitalInputUnit.Notifies[i++]);
            }
        }

        /// <summary>
        /// 通知模块Get
        /// </summary>
        private void GetNoticeModule()
        {
            // The same page-to-index mapping writes each panel's result back into Notifies.
            int i = 0;
            foreach (TabPage tp in tabNotice.Controls)
            {
                NoticePanel np = tp.Controls[0] as NoticePanel;
                digitalInputUnit.Notifies[i++] = np.GetNoticeRes(this.digitalInputUnit.CtrlName);
            }
        }
        #endregion

        #region 外观模块

        #region Set
        /// <summary>
        /// 外观模块Set
        /// </summary>
        private void SetAppearModule()
        {
            // The image panel gets the control name and window number before Init. The second Init
            // argument is true when the unit already has a non-empty image key.
            this.imgPanel.CtrlName = digitalInputUnit.CtrlName;
            this.imgPanel.WinNo = (ushort)digitalInputUnit.WinNo;
            this.imgPanel.Init(digitalInputUnit.Key, !digitalInputUnit.Key.IsEmpty);
            // This also builds fmtStr for the first time, from the digit counts SetInputModule
            // loaded.
            this.imgPanel.SetString(SetFmtStr(), digitalInputUnit.TextStyle);

            this.stringPanel.SetFontProperty(this.digitalInputUnit.TextStyle);
        }

        /// <summary>
        /// 外观模块Get
        /// </summary>
        private void GetAppearModule()
        {
            // The chosen font is checked against a sample of digits, signs and letters. The
            // minimum size is then measured from FmtStr. With auto size on, the measure uses a
            // fixed size of 4: taken as points when the project font unit is Pt, otherwise
            // converted from 4 px with PxToPt.
            this.digitalInputUnit.TextStyle = this.stringPanel.GetFontProperty();
            string strNums = "0123456789.-+* ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            FontHelper.VerifyFont(strNums, this.digitalInputUnit.TextStyle);
            using (Graphics g = this.CreateGraphics())
            {
                float fontSize = this.digitalInputUnit.TextStyle.Fonts.Size;
                if (digitalInputUnit.TextStyle.Fonts.AutoSize)
                {
                    fontSize = Hmi.Project.Control.ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)Hmi.UI.HMIProjectFontUnitEnum.Pt ? 4f : ConvertHelper.PxToPt(4f);
                }
                this.digitalInputUnit.MinSize = PartHelper.GetTextSize(g, this.digitalInputUnit.FmtStr, digitalInputUnit.TextStyle.Fonts.Name, fontSize);
                // The unit's width and height are only ever grown to fit the minimum size, never
                // shrunk.
                this.digitalInputUnit.Width = Math.Max(this.digitalInputUnit.Width, this.digitalInputUnit.MinSize.Width);
                this.digitalInputUnit.Height = Math.Max(this.digitalInputUnit.Height, this.digitalInputUnit.MinSize.Height);

                // With auto size on, the font size is then recomputed to fit the possibly enlarged
                // box.
                if (this.digitalInputUnit.TextStyle.Fonts.AutoSize)
                {
                    this.digitalInputUnit.TextStyle.Fonts.Size = PartHelper.GetFontSize(g, this.digitalInputUnit.FmtStr,
                        this.digitalInputUnit.TextStyle.Fonts, this.digitalInputUnit.Width, this.digitalInputUnit.Height);
                }
            }

            #region 图片设置
            // The image key is replaced only when the image panel accepts the final width and
            // height.
            if (imgPanel.OnOk(digitalInputUnit.Width, digitalInputUnit.Height))
            {
                digitalInputUnit.Key = imgPanel.GetResIdRef();
            }
            #endregion
        }
        #region 控件事件
        /// <summary>
        /// 字体值更新事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FontValue_ValueUpdated(object sender, EventArgs e)
        {
            this.imgPanel.SetFontStyle(this.stringPanel.GetFontProperty(), 0);
        }
        #endregion
        #endregion

        #endregion

        #region 安全模块
        /// <summary>
        /// 安全模块Set
        /// </summary>
        private void SetSecurityModule()
        {
            // The permission settings are loaded into the security panel.
            securityPanel.SetSecureProperty(this.digitalInputUnit.Perm);
        }

        /// <summary>
        /// 安全模块Get
        /// </summary>
        private void GetSecurityModule()
        {
            securityPanel.GetSecureProperty(this.digitalInputUnit.Perm, this.digitalInputUnit.CtrlName);
        }
        #endregion

        #region 位置模块
        /// <summary>
        /// 位置模块Set
        /// </summary>
        private void SetPosModule()
        {
            // The unit's size and position are shown in the location panel.
            posPanel.SetControlSize(this.digitalInputUnit);
        }
        /// <summary>
        /// 位置模块Get
        /// </summary>
        private void GetPosMudule()
        {
            posPanel.GetControlSize(this.digitalInputUnit);
        }
        #endregion

        #region HMIBaseForm方法

        /// <summary>
        /// 确定
        /// </summary>
        protected override void OnOk()
        {
            // The order matters. Position is written first because GetAppearModule reads, and may
            // enlarge, Width and Height. GetInputModule must run before GetAppearModule because it
            // sets the FmtStr that GetAppearModule measures.
            base.OnOk();
            this.GetPosMudule();
            this.GetObjectModule();
            this.GetInputModule();
            this.GetTransferModule();
            this.GetNoticeModule();
            this.GetAppearModule();
            this.GetSecurityModule();
        }

        /// <summary>
        /// 应用
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds are repainted with a 10 px margin. A unit at (100, 50) of size 80 by
            // 30 invalidates (90, 40) with size 100 by 50. The update delegate then receives the
            // applied unit. After that the form keeps editing a deep copy, so later changes do not
            // reach the applied object. The new bounds are repainted without a margin.
            var rect = new Rectangle(this.digitalInputUnit.X - 10, this.digitalInputUnit.Y - 10, this.digitalInputUnit.Width + 20, this.digitalInputUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            OnOk();
            updatePropertyDel?.Invoke(this.digitalInputUnit, 0);
            this.digitalInputUnit = this.digitalInputUnit.DeepClone();
            rect = new Rectangle(this.digitalInputUnit.X, this.digitalInputUnit.Y, this.digitalInputUnit.Width, this.digitalInputUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
        }

        /// <summary>
        /// 帮助
        /// </summary>
        /// <returns></returns>
        protected override string OnHelp()
        {
            // Relative path of this control's help page.
            return "数值输入/数值输入.htm";
        }

        #endregion
    }
}
