/*
 * Edits the settings of one bar graph object (GBar) in a tabbed dialog. The constructor stores the
 * bar, builds the controls, wraps the numeric boxes in a range helper and a digit helper,
 * localizes the form and wires events. The Load event then runs Form_load, which copies the bar's
 * shape, direction, arc, colors, fill, shading, graduation, address, digit, range, target and
 * alarm settings into the controls. It also sets which controls are visible or enabled from the
 * check boxes and variable bindings. OnApply confirms the dialog, hands the bar to the update
 * callback, swaps in a deep copy and reloads every control from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Hmi.Core.Tool.ColorParse;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.CustomControls;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.GraphicBar
{
    /// <summary>
    /// 条形图控件配置窗体
    /// </summary>
    public partial class BarForm : HMIBaseForm
    {
        /// <summary>
        /// Range helper over the max, min, upper-warning and lower-warning boxes; the two remaining
        /// constructor slots are passed null.
        /// </summary>
        private BasePanelHandle.InputRangeControl range;
        /// <summary>
        /// Digit helper tied to the integral and decimal digit spinners and to six value boxes. It
        /// is also subscribed to the address panel's data type changes.
        /// </summary>
        private Hmi.Units.Component.BasePanelHandle.DigitalControl digitalControl;

        #region 成员属性
        /// <summary>
        /// The bar being edited. Form_load reads all its settings, and OnApply replaces it with a
        /// deep copy after each apply.
        /// </summary>
        private GBar gBar;
        DigitalTypes _selectedType = DigitalTypes.Unsigned_16Bit;
        #endregion

        #region 界面控件
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label9;
        private Label label8;
        private DigitalInputBox numTxtMinValue;
        private DigitalInputBox numTxtMaxValue;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel4;
        private TabPage tabPage4;
        private CheckBox ckbxShowAxis;
        private CheckBox ckbxShowSign;
        private StringStylePanel stringStylePanelGraduate;
        private Label lineXSW;
        private Label lineZSW;
        private TableLayoutPanel tableLayoutPanel9;
        private NumericUpDown numicDecimalDigit;
        private NumericUpDown numicIntegralDigit;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private GroupBox gp8;
        private GroupBox groupBox7;
        private CheckBox ckbxShowCurValuePct;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tblpBarDir;
        private RadioButton rbBarDirRight;
        private RadioButton rbBarDirLeft;
        private RadioButton rbBarDirDown;
        private RadioButton rbBarDirUp;
        private TableLayoutPanel tableLayoutPanel1;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker4;
        private OfficePickers.ColorPicker.ComboBoxColorPicker comboBoxColorPicker3;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFillinColor;
        private TableLayoutPanel tableLayoutPanel15;
        private StringStylePanel stringStylePanelDataPecent;
        private PictureBox picturePreview;
        private Label label39;
        private ControlDescPanel ctrlDescPanel;
        private SecurityPanel securityPanel1;
        private XJVarInfo xjVarInfoMaxValue;
        private XJVarInfo xjVarInfoMinValue;
        private Hmi.UI.CustomControls.XJGroupBox xjGroupBoxSetDstValue;
        private TableLayoutPanel tblpnDstValue;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxColorDstValue;
        private DigitalInputBox numTxtDstRange;
        private Label label14;
        private Label label15;
        private DigitalInputBox numTxtDstValue;
        private Label label12;
        private XJVarInfo xjVarInfoTargetValue;
        private XJVarInfo xjVarInfoDstRange;
        private Hmi.UI.CustomControls.XJGroupBox xjGroupBoxAlarmRange;
        private TableLayoutPanel tblpnWarn;
        private DigitalInputBox numTxtUpperWarn;
        private Label label11;
        private Label label10;
        private DigitalInputBox numTxtLowerWarn;
        private XJVarInfo xjVarInfoAlarmMax;
        private XJVarInfo xjVarInfoAlarmMin;
        private GroupBox groupBoxMax;
        private TableLayoutPanel tableLayoutPanel12;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFontColorUpperWarn;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFillinColorUpperWarn;
        private Label label27;
        private Label lbFontUpperColor;
        private GroupBox groupBoxMin;
        private TableLayoutPanel tableLayoutPanel13;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFillinColorLowerWarn;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFontColorLowerWarn;
        private Label lbFontLowerColor;
        private Label label29;
        private GroupBox groupBoxGraduateStyle;
        private TableLayoutPanel tblpnLineScaleLine;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxGradColor;
        private Label label7;
        private Label label1;
        private Label label2;
        private ComboxChooseLineStyle cmbxGradStyle;
        private ComboxChooseLineWidth cmbxGradWidth;
        private Hmi.UI.CustomControls.XJGroupBox xjGroupBoxShowGraduate;
        private TableLayoutPanel tableLayoutPanelScaleSet;
        private TableLayoutPanel tblpnGraduate;
        private RadioButton rdGradSet1;
        private RadioButton rdGradSet0;
        private Label lbGradPos;
        private Label lbMainGardCount;
        private NumberTextBox numTxtMainGraduateCount;
        private Label lbMainGardLength;
        private NumberTextBox numTxtMainGraduateLen;
        private NumberTextBox numTxtSecondaryGraduateLen;
        private Label lbSecGardCount;
        private Label lbSecGardLength;
        private NumberTextBox numTxtSecondaryGraduateCount;
        private GroupBox groupBox4;
        private GeneralAddrPanel generalAddrInfoCurValue;
        private GroupBox groupBox6;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lbShadePecent;
        private CustomTrackBar tkbrShade;
        private NumericUpDown numShadePecent;
        private Label lbFontShadeColor;
        private Label lbFillinStyleFontColor;
        private Label lbShadeStyle;
        private CheckBox ckbxUseShade;
        private Label lbFillinStyle;
        private CheckBox ckbxUseFIllinImg;
        private Label label24;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFillColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFillFontColor;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxShadeFontColor;
        private ComboBox cmbxShadeStyle;
        private TableLayoutPanel tlpBase;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label37;
        private ComboBoxBarStyle comboBoxBarStyle;
        private TableLayoutPanel tableLayoutPanel2;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxColorBack;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cmbxFrameColor;
        private CheckBox ckbxShowFrame;
        private CheckBox ckbxShowBackColor;
        private GroupBox groupBox2;
        private TableLayoutPanel tbPanelArcSet;
        private Label label6;
        private Label label3;
        private Label label5;
        private NumberTextBox numTxtInnerCcPct;
        private NumberTextBox numTxtStartAngle;
        private NumberTextBox numTxtSweepAngle;
        private RadioButton rbClockwise;
        private RadioButton rbAntiClockwise;
        private Label label4;
        private RadioButton rbArc;
        private RadioButton rbBar;
        private LocationPanel locationPanel1;
        private Button btmFillinStyle;
        #endregion

        /// <summary>
        /// 控件窗口构造函数
        /// </summary>
        /// <param name="gb">条形图控件对象</param>
        /// <param name="del">刷新属性delegate</param>
        public BarForm(GBar gb, UpdatePropertyDel del, bool isoncreat)
        {
            // Stored before anything else, because Form_load runs on Load and reads every setting
            // from this object.
            this.gBar = gb;

            // Must come before the helpers below, since they take references to the
            // designer-created boxes and spinners.
            InitializeComponent();
            range = new Component.BasePanelHandle.InputRangeControl(numTxtMaxValue, numTxtMinValue, numTxtUpperWarn, numTxtLowerWarn, null, null);
            // The six boxes are max, min, upper warning, lower warning, target value and target
            // range, so one pair of digit spinners governs all of them.
            digitalControl = new BasePanelHandle.DigitalControl(numicIntegralDigit, numicDecimalDigit, new DigitalInputBox[] { this.numTxtMaxValue, this.numTxtMinValue, this.numTxtUpperWarn, this.numTxtLowerWarn, this.numTxtDstValue, this.numTxtDstRange });
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Must follow the creation of digitalControl, because BindingEvents subscribes one of
            // that helper's methods and dereferences it.
            BindingEvents();
            this.updatePropertyDel = del;
            // When the dialog is opened while the bar is being created, the Apply button starts
            // disabled; when an existing bar is edited, it starts enabled.
            SetBtnApplyEnable(!isoncreat);
        }

        /// <summary>
        /// Attaches every handler in one place. Load starts Form_load, the preview box repaints
        /// through DrawPreView, and the rest react to the pickers, check boxes and color boxes.
        /// </summary>
        private void BindingEvents() {
            this.Load += new EventHandler(Form_load);
            this.picturePreview.Paint += new PaintEventHandler(DrawPreView);
            this.tkbrShade.ValueChanged += new EventHandler(tkbrDraging);
            this.xjVarInfoMaxValue.ValueChanged += new XJVarInfo.ValueHandler(XjVarInfoMaxValue_ValueChanged);
            this.xjVarInfoMinValue.ValueChanged += new XJVarInfo.ValueHandler(XjVarInfoMinValue_ValueChanged);
            this.xjVarInfoTargetValue.ValueChanged += new XJVarInfo.ValueHandler(XjVarInfoTargetValue_ValueChanged);
            this.xjVarInfoDstRange.ValueChanged += new XJVarInfo.ValueHandler(XjVarInfoDstRange_ValueChanged);
            this.xjVarInfoAlarmMax.ValueChanged += new XJVarInfo.ValueHandler(XjVarInfoAlarmMax_ValueChanged);
            this.xjVarInfoAlarmMin.ValueChanged += new XJVarInfo.ValueHandler(XjVarInfoAlarmMin_ValueChanged);
            this.comboBoxBarStyle.SelectedIndexChanged += new EventHandler(ComboBoxBarStyle_SelectedIndexChanged);
            this.generalAddrInfoCurValue.DatatypeAndTypeFormatChange += new EventHandler<DataTypeAndFormatChangeEventArgs>(generalAddrInfoCurValue_DatatypeAndTypeFormatChange);
            // A second handler on the same event. Handlers run in subscription order, so the
            // form's own handler runs before the digit helper adjusts the six value boxes.
            this.generalAddrInfoCurValue.DatatypeAndTypeFormatChange += new EventHandler<DataTypeAndFormatChangeEventArgs>(this.digitalControl.AddrInfo_TypeAndFormatChange);

            // These group boxes have their own check event type, not the usual CheckBox event.
            xjGroupBoxShowGraduate.CheckedChanged += new Hmi.UI.CustomControls.XJGroupBox.CheckChangedDelegate(ckbxShowGraduate_CheckedChanged);
            xjGroupBoxSetDstValue.CheckedChanged += new Hmi.UI.CustomControls.XJGroupBox.CheckChangedDelegate(ckbxSetDstValue_CheckedChanged);
            xjGroupBoxAlarmRange.CheckedChanged += new Hmi.UI.CustomControls.XJGroupBox.CheckChangedDelegate(ckbxRangeWan_CheckedChanged);
            ckbxUseFIllinImg.CheckedChanged += new EventHandler(ckbxUseFIllinImg_CheckedChanged);
            ckbxUseShade.CheckedChanged += new EventHandler(ckbxUseShade_CheckedChanged);
            numShadePecent.ValueChanged += new EventHandler(numShadePecent_ValueChanged);
            cmbxFillColor.SelectedColorChanged += new EventHandler(cmbxFillColor_SelectedColorChanged);
            cmbxShadeStyle.SelectedIndexChanged += new EventHandler(cmbxShadeStyle_SelectedIndexChanged);
            cmbxFillFontColor.SelectedColorChanged += new EventHandler(cmbxFillFontColor_SelectedColorChanged);
            cmbxShadeFontColor.SelectedColorChanged += new EventHandler(cmbxShadeFontColor_SelectedColorChanged);
            // The shade track bar has both ValueChanged and Click handlers.
            this.tkbrShade.Click += new EventHandler(this.tkbrShade_Click);
            this.ckbxShowFrame.CheckedChanged += new EventHandler(this.ckbxShowFrame_CheckedChanged);
            this.ckbxShowBackColor.CheckedChanged += new EventHandler(this.ckbxShowBackColor_CheckedChanged);
            this.cmbxFrameColor.SelectedColorChanged += new EventHandler(this.cmbxFrameColor_SelectedColorChanged);
            this.cmbxColorBack.SelectedColorChanged += new EventHandler(this.cmbxColorBack_SelectedColorChanged);
        }

        /// <summary>
        /// OnApply reassigns the edited bar through this setter.
        /// </summary>
        public GBar GBar
        {
            get { return gBar; }
            set { gBar = value; }
        }
        /// <summary>
        /// Lazily filled cache of mask image paths. When it holds no entries, ComboBoxBarStyle
        /// loads its mask paths and its dictionary is adopted; later reads return the cached
        /// dictionary. SetBarImage also overwrites it.
        /// </summary>
        public static Dictionary<string, string> ImageMaskPathList
        {
            get
            {
                if (imageMaskPathList.Count <= 0)
                {
                    ComboBoxBarStyle.LoadMaskPath();
                    imageMaskPathList = ComboBoxBarStyle.ImageMaskPathList;
                }
                return imageMaskPathList;
            }
            set { imageMaskPathList = value; }
        }

        #region 窗口初始化

        /// <summary>
        /// Each of the six variable pickers gets two values from the bar: a flag saying whether the
        /// value comes from an address, and the address itself. Pairs: max, min, target value,
        /// target range, upper alarm, lower alarm.
        /// </summary>
        private void VarInfoInit() {
            xjVarInfoMaxValue.Used = this.GBar.UseMaxAddr;
            xjVarInfoMaxValue.InitVarByRef(this.GBar.MaxData, 0);
            xjVarInfoMinValue.Used = this.GBar.UseMinAddr;
            xjVarInfoMinValue.InitVarByRef(this.GBar.MinData, 0);
            xjVarInfoTargetValue.Used = this.GBar.UseDstValueByAddr;
            xjVarInfoTargetValue.InitVarByRef(this.GBar.DstValueAddr, 0);
            xjVarInfoDstRange.Used = this.GBar.UseDstRangeByAddr;
            xjVarInfoDstRange.InitVarByRef(this.GBar.DstRangeAddr, 0);
            xjVarInfoAlarmMax.Used = this.GBar.UseUpperWarnAddr;
            xjVarInfoAlarmMax.InitVarByRef(this.GBar.UpperWarnAddr, 0);
            xjVarInfoAlarmMin.Used = this.GBar.UseLowerWarnAddr;
            xjVarInfoAlarmMin.InitVarByRef(this.GBar.LowerWarnAddr, 0);
        }

        /// <summary>
        /// Confirms each of the six variable pickers under the bar's control name.
        /// </summary>
        private void SetDataVarId() {
            this.xjVarInfoMaxValue.OnOk(this.GBar.CtrlName, -1);
            this.xjVarInfoMinValue.OnOk(this.GBar.CtrlName, -1);
            this.xjVarInfoDstRange.OnOk(this.GBar.CtrlName, -1);
            this.xjVarInfoTargetValue.OnOk(this.GBar.CtrlName, -1);
            this.xjVarInfoAlarmMax.OnOk(this.GBar.CtrlName, -1);
            this.xjVarInfoAlarmMin.OnOk(this.GBar.CtrlName, -1);
        }

        /// <summary>
        /// 居中绘制下拉列表项文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbxDrawStringInCenter_DrawItem(object sender, DrawItemEventArgs e) {

            // A negative index means there is no item to draw, so nothing is painted.
            if (e.Index < 0)
                return;
            ComboBox combo = sender as ComboBox;
            // Text uses the combo box's own fore color and font, so custom-drawn items match the
            // control's style.
            SolidBrush brush = new SolidBrush(combo.ForeColor);
            Font font = combo.Font;
            string text = combo.GetItemText(combo.Items[e.Index]);

            //计算文字显示区域
            SizeF sizeOftext = e.Graphics.MeasureString(text, combo.Font);
            float x = 0;
            //计算X位置
            x = (e.Bounds.Width - sizeOftext.Width) / 2;

            // Text wider than the item would give a negative offset, such as (100 - 120) / 2 =
            // -10. It is clamped to 0 so the text starts at the left edge.
            if (x < 0)
                x = 0;
            // Same centering vertically. Example: bounds height 20 and text height 14 give y = 3;
            // taller text is clamped to 0.
            float y = (e.Bounds.Height - sizeOftext.Height) / 2;
            if (y <= 0)
                y = 0;
            
            // Order matters: the background is painted first, then the text, then the focus
            // rectangle. Painting the background last would erase the text.
            e.DrawBackground();
            //绘制字符串 水平垂直居中
            e.Graphics.DrawString(text, font, brush, new RectangleF(e.Bounds.X + x, e.Bounds.Y + y, e.Bounds.Width, e.Bounds.Height), StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// 窗口加载显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Form_load(object sender, EventArgs e) {

            // Runs first so that ComboBoxBarStyle has its folder and file patterns before
            // SetBarImage selects an image.
            InitComboboxBarStyle();

            // The inner circle percentage is held between 1 and 99 for arc shapes.
            numTxtInnerCcPct.MinValue = 1d;
            //内圆百分比小于100
            numTxtInnerCcPct.MaxValue = 99d;
            //标尺个数最大100
            numTxtMainGraduateCount.MaxValue = 100d;
            numTxtSecondaryGraduateCount.MaxValue = 100d;
            // Must run before the Enabled settings further down, because those read the Used flags
            // that this step sets.
            VarInfoInit();
            //设置系统图片
            SetBarImage();

            // A stored shape matching neither case leaves both shape radio buttons unchecked.
            switch (gBar.Shape) {
                case (int)BarShapeType.Bar:
                    this.rbBar.Checked = true;
                    break;
                case (int)BarShapeType.Arc:
                    this.rbArc.Checked = true;
                    break;
            }
            // Checks the radio button for the stored bar direction; unknown values check none.
            switch (gBar.BarDirection) {
                case (int)BarDirection.BarDirUp:
                    this.rbBarDirUp.Checked = true;
                    break;
                case (int)BarDirection.BarDirDown:
                    this.rbBarDirDown.Checked = true;
                    break;
                case (int)BarDirection.BarDirLeft:
                    this.rbBarDirLeft.Checked = true;
                    break;
                case (int)BarDirection.BarDirRight:
                    this.rbBarDirRight.Checked = true;
                    break;
            }

            // Arc settings are loaded whatever the shape, so switching to an arc later shows the
            // stored values.
            this.numTxtInnerCcPct.DigitValue = gBar.ArcInnerCirclePercent;
            this.numTxtStartAngle.DigitValue = gBar.ArcStartAngle;
            this.numTxtSweepAngle.DigitValue = gBar.ArcSweepAngle;
            switch (gBar.ArcDirection) {
                case (int)BarArcDirection.Clockwise:
                    this.rbClockwise.Checked = true;
                    break;
                case (int)BarArcDirection.AntiClockwise:
                    this.rbAntiClockwise.Checked = true;
                    break;
            }



            this.ckbxShowFrame.Checked = gBar.ShowFrame;
            // Colors are stored as integers and turned into Color values for the pickers.
            this.cmbxFrameColor.Color = ColorParseHelper.Int2Color(gBar.ColorShowFrame);

            this.ckbxShowBackColor.Checked = gBar.ShowBackground;
            this.cmbxColorBack.Color = ColorParseHelper.Int2Color(gBar.ColorBack);


            this.cmbxFillColor.Color = ColorParseHelper.Int2Color(gBar.FIllinColor);
            this.ckbxUseFIllinImg.Checked = gBar.UseFillinStyle;
            this.cmbxFillFontColor.Color = ColorParseHelper.Int2Color(gBar.ColorFillinStyle);


            this.ckbxUseShade.Checked = gBar.UseFillinShade;
            // The stored shade style is used directly as an item index, so it must be a valid
            // index into the combo's items.
            this.cmbxShadeStyle.SelectedIndex = gBar.ShadeStyle;
            this.cmbxShadeFontColor.Color = ColorParseHelper.Int2Color(gBar.ColorShadeStyle);
            // The same fade value feeds both the track bar and the spinner. A NumericUpDown throws
            // if a value falls outside its Minimum and Maximum.
            this.tkbrShade.Value = gBar.FadeoutValue;
            this.numShadePecent.Value = gBar.FadeoutValue;



            this.xjGroupBoxShowGraduate.Checked = gBar.ShowGraduate;
            switch (gBar.RelatedGraduateSeat) {
                case (int)RelatedGraduateSeatType.SeatSet0:
                    this.rdGradSet0.Checked = true;
                    break;
                case (int)RelatedGraduateSeatType.SeatSet1:
                    this.rdGradSet1.Checked = true;
                    break;
            }
            // Labels the two graduation positions from the direction radios checked above:
            // vertical bars offer left and right, horizontal bars offer top and bottom.
            if (this.rbBarDirUp.Checked || this.rbBarDirDown.Checked) {
                this.rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("左");
                this.rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("右");
            }
            else {
                this.rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("上");
                this.rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("下");
            }

            // Second pass driven by the stored shape and direction. For an arc it hides the
            // direction table, shows the arc settings and relabels the positions as outer and
            // inner, overriding the labels set just above.
            switch (gBar.Shape) {
                case (int)BarShapeType.Bar:
                    this.rbBar.Checked = true;
                    switch (gBar.BarDirection) {
                        case (int)BarDirection.BarDirUp:
                        case (int)BarDirection.BarDirDown:
                            this.rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("左");
                            this.rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("右");
                            break;
                        case (int)BarDirection.BarDirLeft:
                        case (int)BarDirection.BarDirRight:
                            this.rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("上");
                            this.rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("下");
                            break;
                    }
                    break;
                case (int)BarShapeType.Arc:
                    this.rbArc.Checked = true;
                    tblpBarDir.Hide();
                    tbPanelArcSet.Show();
                    this.rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("外");
                    this.rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("内");
                    break;
            }


            this.numTxtMainGraduateCount.DigitValue = gBar.MainGraduateCount;
            this.numTxtSecondaryGraduateCount.DigitValue = gBar.SecondaryGraduateCount;
            this.numTxtMainGraduateLen.DigitValue = gBar.MainGraduateLen;
            this.numTxtSecondaryGraduateLen.DigitValue = gBar.SecondaryGraduateLen;
            this.cmbxGradColor.Color = ColorParseHelper.Int2Color(gBar.LineColor);
            // Line style and line width go through the pickers' SetValue rather than an index or
            // value property.
            this.cmbxGradStyle.SetValue(gBar.LineStyle);
            this.cmbxGradWidth.SetValue(gBar.LineWidget);

            this.ckbxShowSign.Checked = gBar.ShowGraduateSign;
            this.stringStylePanelGraduate.SetFontProperty(gBar.TypeFaceGraduate);

            // The stored address is applied only when the address panel reports that it
            // initialized.
            if (this.generalAddrInfoCurValue.InitialAddrPanel())
                this.generalAddrInfoCurValue.SetAddr(gBar.BarVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, gBar.GetType(), null), 0);



            this.ckbxShowCurValuePct.Checked = gBar.ShowPercent;
            this.stringStylePanelDataPecent.SetFontProperty(gBar.TypeFacePecent);

            this.ckbxShowAxis.Checked = gBar.ShowAxis;
            // The integral digit count is assigned as stored; only the decimal count is clamped.
            this.numicIntegralDigit.Value = gBar.IntegralDigit;
            // Clamped to the spinner's Maximum so the assignment cannot go out of range. Example:
            // a stored 8 with Maximum 6 shows 6.
            this.numicDecimalDigit.Value = Math.Min(gBar.DecimalDigit, this.numicDecimalDigit.Maximum);

            // Stored limits pass through ConvertJson before filling the number boxes; the target
            // and warning values below do the same.
            this.numTxtMaxValue.Number = ConvertJson(gBar.MaxValue);
            this.numTxtMinValue.Number = ConvertJson(gBar.MinValue);

            this.xjGroupBoxSetDstValue.Checked = gBar.UseDstField;
            this.numTxtDstValue.Number = ConvertJson(gBar.DstValue);
            this.numTxtDstRange.Number = ConvertJson(gBar.DstRange);
            this.cmbxColorDstValue.Color = ColorParseHelper.Int2Color(gBar.DstColor);
            this.xjGroupBoxAlarmRange.Checked = gBar.UseRangeWarn;
            this.numTxtUpperWarn.Number = ConvertJson(gBar.UpperWarnValue);
            this.numTxtLowerWarn.Number = ConvertJson(gBar.LowerWarnValue);
            this.cmbxFillinColorUpperWarn.Color = ColorParseHelper.Int2Color(gBar.UpperWarnFillinColor);
            this.cmbxFontColorUpperWarn.Color = ColorParseHelper.Int2Color(gBar.UpperWarnFrontColor);
            this.cmbxFillinColorLowerWarn.Color = ColorParseHelper.Int2Color(gBar.LowerWarnFillinColor);
            this.cmbxFontColorLowerWarn.Color = ColorParseHelper.Int2Color(gBar.LowerWarnFrontColor);


            // A limit taken from a variable address disables its fixed-number box, so only one
            // source is edited at a time.
            this.numTxtMaxValue.Enabled = !this.xjVarInfoMaxValue.Used;
            this.numTxtMinValue.Enabled = !this.xjVarInfoMinValue.Used;

            // Shade style, shade color and fade controls are shown only when shading is switched
            // on.
            this.lbShadeStyle.Visible = this.ckbxUseShade.Checked;
            this.cmbxShadeStyle.Visible = this.ckbxUseShade.Checked;
            this.lbFontShadeColor.Visible = this.ckbxUseShade.Checked;
            this.cmbxShadeFontColor.Visible = this.ckbxUseShade.Checked;

            this.lbShadePecent.Visible = this.ckbxUseShade.Checked;
            this.tkbrShade.Visible = this.ckbxUseShade.Checked;
            this.numShadePecent.Visible = this.ckbxUseShade.Checked;

            // Each color picker is visible only while its check box (frame, background) is
            // checked.
            this.cmbxFrameColor.Visible = this.ckbxShowFrame.Checked;
            this.cmbxColorBack.Visible = this.ckbxShowBackColor.Checked;

            // The fill pattern button and its color are shown only when a fill pattern is used.
            this.lbFillinStyle.Visible = this.ckbxUseFIllinImg.Checked;
            this.btmFillinStyle.Visible = this.ckbxUseFIllinImg.Checked;
            this.lbFillinStyleFontColor.Visible = this.ckbxUseFIllinImg.Checked;
            this.cmbxFillFontColor.Visible = this.ckbxUseFIllinImg.Checked;


            this.lbShadeStyle.Visible = this.ckbxUseShade.Checked;
            this.cmbxShadeStyle.Visible = this.ckbxUseShade.Checked;
            this.lbFontShadeColor.Visible = this.ckbxUseShade.Checked;
            this.cmbxShadeFontColor.Visible = this.ckbxUseShade.Checked;

            this.lbShadePecent.Visible = this.ckbxUseShade.Checked;
            this.tkbrShade.Visible = this.ckbxUseShade.Checked;
            this.numShadePecent.Visible = this.ckbxUseShade.Checked;

            // As with max and min, each target and alarm box is disabled while its picker takes
            // the value from an address.
            this.numTxtDstValue.Enabled = !this.xjVarInfoTargetValue.Used;
            this.numTxtDstRange.Enabled = !this.xjVarInfoDstRange.Used;
            this.numTxtUpperWarn.Enabled = !this.xjVarInfoAlarmMax.Used;
            this.numTxtLowerWarn.Enabled = !this.xjVarInfoAlarmMin.Used;

            // The inner panels follow their group boxes' check state, so target and alarm settings
            // can only be edited while those features are on.
            tblpnDstValue.Enabled = this.xjGroupBoxSetDstValue.Checked;
            tblpnWarn.Enabled = this.xjGroupBoxAlarmRange.Checked;
            // The shared panels for permission, location and size, and control ID and description
            // load their values from the bar itself.
            securityPanel1.SetSecureProperty(gBar.Perm);
            locationPanel1.SetControlSize(gBar); ;
            ctrlDescPanel.SetCtrlIdAndDesc(gBar);
        }
        #endregion

        #region 初始化条形样式选择区


        /// <summary>
        /// Sets static members of ComboBoxBarStyle, so the image folder and file patterns apply to
        /// that class as a whole, not only to this combo. The folder sits under the application's
        /// base directory.
        /// </summary>
        private void InitComboboxBarStyle() {
            ComboBoxBarStyle.ImageFileFolder = AppDomain.CurrentDomain.BaseDirectory + "Resource\\Pic\\StickFigure";
            ComboBoxBarStyle.FileMatchString = "StickFigure_??.svg";
            ComboBoxBarStyle.FileMaskMatchString = "StickFigure_??_DrawRect.svg";

            // Draws each style image near the middle of the drop-down. Example: a drop-down width
            // of 120 gives an x offset of 120 / 2 - 8 = 52.
            comboBoxBarStyle.DrawImageXoffSet = comboBoxBarStyle.DropDownWidth / 2 - 8;
            comboBoxBarStyle.DrawImageYoffSet = 5;
        }

        #endregion

        #region 控件与窗体事件
        private void LocationPanel1_SizeChangedEvent(object sender, EventArgs e) {
        }


        #endregion
        #region 数据一致性绑定

        /// <summary>
        /// 设置系统图片框,初始化图片选择框选择的图片
        /// </summary>
        private void SetBarImage() {

            // An empty resource or a user-defined bar selects the localized "custom" entry.
            // Otherwise the bar's project resource is looked up as a bitmap resource and its image
            // path picks the matching style.
            if (this.GBar.BarRes.IsEmpty || this.GBar.IsUserDefineBar) {
                this.comboBoxBarStyle.SetSelectedImagePath(LanguageHelper.Ins.GetValueFromText("自定义"));
            }
            else if (!this.GBar.IsUserDefineBar) {
                //获取当前资源文件 绑定到控件的资源
                BmpProjectResourceItem resource = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(GBar.BarRes) as BmpProjectResourceItem;
                string barName = resource.ImageConfig.Path; ;
                this.comboBoxBarStyle.SetSelectedImagePath(barName);
            }
            // Refreshes the mask path cache from ComboBoxBarStyle after the selection is made.
            imageMaskPathList = ComboBoxBarStyle.ImageMaskPathList;
        }
        #endregion

        /// <summary>
        /// Apply keeps the dialog open. OnOk runs first, then DialogResult is reset to None,
        /// because a modal form closes once DialogResult is set to any other value.
        /// </summary>
        protected override void OnApply() {
            this.OnOk();
            this.DialogResult = DialogResult.None;
            // The update callback receives the edited bar and 0.
            updatePropertyDel(this.GBar, 0);
            // After the callback has the bar, the form switches to a deep copy, so later edits in
            // the still-open dialog act on a separate object.
            GBar = ObjectClone.DeepClone<GBar>(GBar);
            //全部刷新
            this.Form_load(this, new EventArgs());
            // Asks the core to redraw all shapes so the applied settings show at once.
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateAllShapes();
        }
    }
}
