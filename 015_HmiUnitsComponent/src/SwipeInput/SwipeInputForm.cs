/*
 * Property dialog for a swipe input unit. On load it copies the unit's settings into the editor
 * controls, and on OK or Apply it writes them back into the same unit object. The SwipeInput
 * setter keeps a deep-cloned snapshot in preSwipeInput, and the direction handler falls back to
 * that snapshot when a change is rejected. Apply writes the controls into the unit, hands it to
 * the update delegate, recalculates the linked control's drawing and then swaps in a fresh clone,
 * so later edits do not touch the object already handed over. Switching direction between the pair
 * 0/1 and the pair 2/3 swaps rail and slide width and height, after checking that the swapped size
 * still fits the canvas.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.UI.UserControls;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.SwipeInput
{
    public partial class SwipeInputForm : HMIBaseForm
    {
        /// <summary>
        /// Unit being edited; GetObject and the other Get methods write into this object directly.
        /// </summary>
        private SwipeInputUnit swipeInput;
        /// <summary>
        /// Deep clone taken each time SwipeInput is assigned. Its Dir is also updated after every
        /// accepted direction change, so a rejected change reverts to the last accepted direction,
        /// not the one the dialog opened with.
        /// </summary>
        private SwipeInputUnit preSwipeInput;
        private ProjectPortVarsInfo portVarInfos;

        /// <summary>
        /// Optional linked control; OnApply checks it for null, flags it while the update runs and
        /// recalculates its drawing from the applied unit.
        /// </summary>
        public SwipeInputControl ctrl;
        private TableLayoutPanel tlpBase;
        private TableLayoutPanel tlpObject;
        private TableLayoutPanel tlpBack;
        private TableLayoutPanel tlpMark;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private GroupBox groupBox1;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private GroupBox groupBox2;
        private GeneralAddrPanel dvRead;
        private Label labMin;
        private Label label3;
        private DigitalInputBox dibMin;
        private DigitalInputBox dibMax;
        /// <summary>
        /// Variables picked for register-driven max and min. SetVarIdInit and SetVarId fill them by
        /// ref, and GetObject reads them through UpdateDataVarId.
        /// </summary>
        private DataVarInfo dataVarInfoMax = null;
        private DataVarInfo dataVarInfoMin = null;
        private ResIdRef[] picKey = new ResIdRef[2];
        private List<Image> previewImg = new List<Image>();
        private Rectangle oldRect = new Rectangle();
        private Rectangle rectReal = new Rectangle();
        private int off = 0;
        private CheckBox chbRegMin;
        private CheckBox chbRegMax;
        private Button rtbMin;
        private Button rtbMax;
        private Label label6;
        private Label label5;
        private CheckBox chbUseChangeInput;
        private Label label7;
        private NumericUpDown nudIncDecPerClickScale;
        private CheckBox chbUseIncDecPerClick;
        private NumericUpDown nudMInScale;
        private ComboBox cmbDir;

        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private NumericUpDown nudSlideHeight;
        private Label label12;
        private NumericUpDown nudSlideWidth;
        private Label label8;
        private GroupBox groupBox4;
        private ComboBoxColorPicker cbcpSlideRailBorderColor;
        private ComboBoxColorPicker cbcpSlideRailBackColor;
        private Label labSlideRailBorderColor;
        private Label labSlideRailBackColor;
        private Button rtbRailStyle;
        private NumericUpDown nudSlideRailHeight;
        private Label label9;
        private ComboBoxColorPicker cbcpSlideBorderColor;
        private ComboBoxColorPicker cbcpSlideBackColor;
        private Label labSlideBorderColor;
        private Label labSlideBackColor;
        private Button rtbSlideStyle;
        private GroupBox groupBox7;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private NoticePanel npBef;
        private NoticePanel npAft;
        private Hmi.UI.PictureBoxSwipInputPreview SwipInputPreview;

        /// <summary>
        /// Last type parsed from the read variable. DvRead_DataTypeChanged compares against it and
        /// skips the rework when the type is unchanged.
        /// </summary>
        private DigitalTypes digitalType = DigitalTypes.Signed_16Bit;

        private NumericUpDown nudSlideRailWidth;
        /// <summary>
        /// Per-orientation minimums applied by CacuSlideMin. Directions 2 and 3 need a rail at
        /// least 50 wide and 20 high; directions 0 and 1 need the transpose, 20 wide and 50 high.
        /// The slide minimum is 10 by 10 in both cases.
        /// </summary>
        private int dir23SlideRailMinW = 50;
        private int dir23SlideRailMinH = 20;
        private int dir01SlideRailMinW = 20;
        private int dir01SlideRailMinH = 50;
        private int dir23SlideMinW = 10;
        private int dir23SlideMinH = 10;
        private int dir01SlideMinW = 10;
        private int dir01SlideMinH = 10;


        private Label label22;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        private ControlDescPanel ctrlDescPanel;
        private Panel panel1;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private SecurityPanel securityPanel;
        private GroupBox groupBox10;
        private Panel panelShowScale;
        private CheckBox chbShowPer;
        private Panel panelShowPer;
        private StringStylePanel sspPerStyle;
        private GroupBox groupBox9;
        private CheckBox chbShowMark;
        private Panel panelShowMark;
        private StringStylePanel sspMarkStyle;
        private NumericUpDown nudBct;
        private NumericUpDown nudAct;
        private Label label20;
        private Label labBct;
        private GroupBox groupBox8;
        private Panel panel2;
        private GroupBox groupBox6;
        private ComboBoxColorPicker cbcpScaleLineColor;
        private ComboBox cmbScaleLineSize;
        private ComboBox cmbScaleLineStyle;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label16;
        private NumericUpDown nudSecondaryScaleLen;
        private NumericUpDown nudSecondaryScaleNum;
        private Label label39;
        private NumericUpDown nudPrimaryScaleLen;
        private NumericUpDown nudPrimaryScaleNum;
        private Label label37;
        private Label label38;
        private RadioButton rbScalePosDown;
        private RadioButton rbScalePosUp;
        private Label label15;
        private CheckBox chbShowAxis;
        private CheckBox chbShowScale;

        /// <summary>
        /// False while Form_load fills the controls, set true once every Set method has run.
        /// </summary>
        private bool loadOver = false;

        private TableLayoutPanel tableLayoutPanel4;
        private Label labSlideRailBackColor2;
        private ComboBoxColorPicker cbcpSlideRailBackColor2;
        /// <summary>
        /// Raised only for the duration of ConvertWH's width/height swap.
        /// </summary>
        private bool isConvertWH = false;
        private bool isCacuWH = false;
        private bool isCacuFromWH = false;
        private bool isCacuSlideWH = false;
        private List<ResImgCfgItem> resImgCfgs = new List<ResImgCfgItem>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When isoncreat is true the Apply button starts disabled and PartHelper.UpdateEvent is
        /// skipped. The unit is assigned before InitializeComponent, so swipeInput and its snapshot
        /// exist before any control is built; the controls themselves are filled later, in
        /// Form_load.
        /// </summary>
        public SwipeInputForm(SwipeInputUnit swipeInput, UpdatePropertyDel del, bool isoncreat)
        {
            this.SwipeInput = swipeInput;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += Form_load;

            updatePropertyDel = del;
            SetBtnApplyEnable(!isoncreat);

            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }

            // Each of the ten numeric boxes below passes itself to PartHelper.SetNudValue when it
            // loses focus; the handlers differ only in the box they name.
            nudMInScale.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudMInScale);
            };

            nudIncDecPerClickScale.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudIncDecPerClickScale);
            };

            nudSlideRailHeight.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudSlideRailHeight);
            };

            nudSlideRailWidth.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudSlideRailWidth);
            };

            nudSlideHeight.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudSlideHeight);
            };

            nudSlideWidth.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudSlideWidth);
            };

            nudPrimaryScaleNum.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudPrimaryScaleNum);
            };

            nudPrimaryScaleLen.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudPrimaryScaleLen);
            };

            nudSecondaryScaleNum.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudSecondaryScaleNum);
            };

            nudSecondaryScaleLen.LostFocus += (sender, e) =>
            {
                PartHelper.SetNudValue(nudSecondaryScaleLen);
            };
        }

        public SwipeInputUnit SwipeInput
        {
            get { return swipeInput; }
            set
            {
                swipeInput = value;


                // The clone is taken on every assignment, including the re-clone at the end of
                // OnApply, so the snapshot always matches the unit currently being edited.
                preSwipeInput = ObjectClone.DeepClone(swipeInput);

            }
        }



        /// <summary>
        /// Runs the Set methods in order to copy the unit into each section's controls, with
        /// loadOver held false until all of them finish.
        /// </summary>
        private void Form_load(object sender, EventArgs e)
        {
            loadOver = false;

            SetObject();
            SetPosition();
            SetDisplay();
            SetMark();
            SetNotice();

            SetSecurity();
            loadOver = true;
        }

        /// <summary>
        /// Copies every section's controls back into swipeInput before the base class completes the
        /// OK.
        /// </summary>
        protected override void OnOk()
        {
            GetObject();
            GetDisplay();
            GetMark();
            GetNotice();
            GetSecurity();
            GetPosition();
            base.OnOk();
        }

        /// <summary>
        /// isUpdateProperty stays true on the linked control from the start of the update until the
        /// apply finishes, and is reset at the end.
        /// </summary>
        protected override void OnApply()
        {
            if (ctrl != null)
                ctrl.isUpdateProperty = true;

            base.OnApply();

            // The old bounds are invalidated before the new values are written, widened by 10 px
            // on every side. A unit at X=100, Y=50, 200×40 invalidates (90, 40, 220, 60).
            Rectangle rect;
            rect = new Rectangle(SwipeInput.X - 10, SwipeInput.Y - 10, SwipeInput.Width + 20, SwipeInput.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            // OnOk writes the controls into swipeInput; the delegate then receives that same
            // object and the control redraws from it.
            OnOk();
            updatePropertyDel(SwipeInput);
            if (ctrl != null)
            {
                ctrl.CalculateDrawInfo(this.SwipeInput);
            }

            // Re-cloning detaches the dialog from the object just handed to the delegate, and the
            // setter also refreshes preSwipeInput to the applied state.
            SwipeInput = ObjectClone.DeepClone(SwipeInput);

            // The area under the new bounds is repainted as well, so a move or resize shows at
            // both its old and its new position.
            rect = new Rectangle(SwipeInput.X, SwipeInput.Y, SwipeInput.Width, SwipeInput.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            SetBtnApplyEnable(false);

            if (ctrl != null)
                ctrl.isUpdateProperty = false;
        }

        /// <summary>
        /// Fills the object section: address panel, max/min inputs and their register options,
        /// direction, minimum scale and the per-click step.
        /// </summary>
        private void SetObject()
        {
            ctrlDescPanel.SetCtrlIdAndDesc(swipeInput);

            // The handler is removed first so repeated loads never attach it twice. It is re-added
            // only when the address panel initialises, and before SetAddr, so that SetAddr can
            // raise it.
            dvRead.DataTypeChanged -= DvRead_DataTypeChanged;
            if (dvRead.InitialAddrPanel())
            {
                dvRead.DataTypeChanged += DvRead_DataTypeChanged;
                dvRead.SetAddr(swipeInput.ReadVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, swipeInput.GetType()));
            }

            string typeAndFormat = dvRead.GetTypeAndFormat();
            DigitalTypes tempDigitalType;

            // digitalType changes only when the panel's type string parses; otherwise it keeps its
            // previous value.
            if (Enum.TryParse<DigitalTypes>(typeAndFormat, out tempDigitalType))
            {
                digitalType = tempDigitalType;
            }

            PartHelper.InitDibMaxAndMin(tempDigitalType, dibMax, dibMin, swipeInput.AttrMax, swipeInput.AttrMin, swipeInput.Act, swipeInput.Bct, dibMax_ValueChange, dibMin_ValueChange);

            PartHelper.SetVarIdInit(swipeInput.AttrMaxVar, ref dataVarInfoMax, rtbMax, portVarInfos);
            chbRegMax.Checked = swipeInput.UseRegAttrMax;

            // A register-driven max makes the typed value read-only and shows the button for
            // picking the variable; the min block below does the same.
            if (chbRegMax.Checked)
            {
                dibMax.ReadOnly = true;
                rtbMax.Show();
            }
            else
            {
                dibMax.ReadOnly = false;
                rtbMax.Hide();
            }

            PartHelper.SetVarIdInit(swipeInput.AttrMinVar, ref dataVarInfoMin, rtbMin, portVarInfos);
            chbRegMin.Checked = swipeInput.UseRegAttrMin;

            if (chbRegMin.Checked)
            {
                dibMin.ReadOnly = true;
                rtbMin.Show();
            }
            else
            {
                dibMin.ReadOnly = false;
                rtbMin.Hide();
            }

            // The preview direction is set before cmbDir.SelectedIndex, so the change event raised
            // by that assignment sees the same orientation group and skips the width/height swap
            // in ConvertWH.
            if (swipeInput.Dir == 0 || swipeInput.Dir == 1)
            {
                SwipInputPreview.Dir = swipeInput.Dir;
            }
            if (swipeInput.Dir == 2 || swipeInput.Dir == 3)
            {
                SwipInputPreview.Dir = swipeInput.Dir;
            }
            cmbDir.SelectedIndex = swipeInput.Dir;

            // Directions 0 and 1 label the two scale position options with the left/right text
            // keys, 2 and 3 with the above/below keys, all translated through LanguageHelper.
            switch (cmbDir.SelectedIndex)
            {
                case 0:
                    rbScalePosUp.Text = LanguageHelper.Ins.GetValueFromText("左方");
                    rbScalePosDown.Text = LanguageHelper.Ins.GetValueFromText("右方");
                    break;
                case 1:
                    rbScalePosUp.Text = LanguageHelper.Ins.GetValueFromText("左方");
                    rbScalePosDown.Text = LanguageHelper.Ins.GetValueFromText("右方");
                    break;
                case 2:
                    rbScalePosUp.Text = LanguageHelper.Ins.GetValueFromText("上方");
                    rbScalePosDown.Text = LanguageHelper.Ins.GetValueFromText("下方");
                    break;
                case 3:
                    rbScalePosUp.Text = LanguageHelper.Ins.GetValueFromText("上方");
                    rbScalePosDown.Text = LanguageHelper.Ins.GetValueFromText("下方");
                    break;
                default:
                    break;
            }

            // A float read variable allows a minimum scale of 0.1 in steps of 0.1; every other
            // format uses whole numbers starting at 1.
            if (this.GetDataFormat() == DigitalFmts.Float)
            {
                this.nudMInScale.Minimum = 0.1M;
                this.nudMInScale.Increment = 0.1M;
                this.nudMInScale.DecimalPlaces = 1;
            }
            else
            {
                this.nudMInScale.Minimum = 1M;
                this.nudMInScale.Increment = 1M;
                this.nudMInScale.DecimalPlaces = 0;
            }

            double tempOutMax = 0.0;//最大值
            double tempOutMin = 0.0;//最小值
            // The upper limit is the data type's maximum, capped at Decimal.MaxValue because the
            // decimal conversion cannot hold larger doubles.
            PartHelper.GetRange(ref tempOutMax, ref tempOutMin, tempDigitalType);
            this.nudMInScale.Maximum = tempOutMax > (double)Decimal.MaxValue ? Decimal.MaxValue : (decimal)tempOutMax;

            // The stored value is clamped into [Minimum, Maximum] first, because
            // NumericUpDown.Value throws for a value outside that range.
            if (swipeInput.MinScale < (double)nudMInScale.Minimum)
            {
                nudMInScale.Value = nudMInScale.Minimum;
            }
            else if (swipeInput.MinScale > (double)nudMInScale.Maximum)
            {
                nudMInScale.Value = nudMInScale.Maximum;
            }
            else
            {
                nudMInScale.Value = (decimal)swipeInput.MinScale;
            }

            chbUseIncDecPerClick.Checked = swipeInput.UseIncDecPerClick;
            // The per-click step limit is AttrMax divided by the minimum scale, clamped to [1,
            // Int32.MaxValue] and rounded up. AttrMax=100 with scale 3 gives 33.33, so the limit
            // is 34; AttrMax=0.5 with scale 1 gives 0.5, which is raised to 1.
            double incDecPerTempOut = this.swipeInput.AttrMax / Convert.ToDouble(this.nudMInScale.Value);
            if (incDecPerTempOut < 1.0) { incDecPerTempOut = 1.0; } else if (incDecPerTempOut > Convert.ToDouble(Int32.MaxValue)) { incDecPerTempOut = Convert.ToDouble(Int32.MaxValue); }
            this.nudIncDecPerClickScale.Maximum = decimal.Ceiling(Convert.ToDecimal(incDecPerTempOut));
            PartHelper.SetNumValue(nudIncDecPerClickScale, swipeInput.IncDecPerClickScale);

            chbUseChangeInput.Checked = swipeInput.UseChangeInput;
        }



        /// <summary>
        /// Writes the object section back into swipeInput. Together with the other Get methods it
        /// is the only path by which control values reach the unit.
        /// </summary>
        private void GetObject()
        {
            swipeInput.CtrlDescription = ctrlDescPanel.CtrlDesc;

            // The panel commits its address under the unit's control name before GetAddr reads it
            // back.
            dvRead.OnOK(swipeInput.CtrlName);
            swipeInput.ReadVar = dvRead.GetAddr();

            swipeInput.AttrMax = dibMax.Number;
            PartHelper.UpdateDataVarId(chbRegMax.Checked, swipeInput.AttrMaxVar, dataVarInfoMax, swipeInput.CtrlName,UIHelper.Ins.CurObvitec.ObvitecId);

            swipeInput.AttrMin = dibMin.Number;
            PartHelper.UpdateDataVarId(chbRegMin.Checked, swipeInput.AttrMinVar, dataVarInfoMin, swipeInput.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);

            swipeInput.Dir = cmbDir.SelectedIndex;

            swipeInput.MinScale = Convert.ToDouble(nudMInScale.Value);

            swipeInput.UseIncDecPerClick = chbUseIncDecPerClick.Checked;

            // Values at or above int.MaxValue are stored as int.MaxValue, since Convert.ToInt32
            // would throw an overflow beyond that.
            swipeInput.IncDecPerClickScale = nudIncDecPerClickScale.Value < int.MaxValue ? Convert.ToInt32(nudIncDecPerClickScale.Value) : int.MaxValue;

            swipeInput.UseChangeInput = chbUseChangeInput.Checked;
        }

        /// <summary>
        /// 数据变量变化结果
        /// </summary>
        private void DvRead_DataTypeChanged(object sender, EventArgs e)
        {
            // The format is read before anything else in this handler changes, and it later picks
            // the decimal settings of the minimum-scale box.
            DigitalFmts dataFmtOld = this.GetDataFormat();
            string typeAndFormat = dvRead.GetTypeAndFormat();
            DigitalTypes temptDigitalTypes;

            // A type string that does not parse, or a type equal to the current one, leaves every
            // control as it is.
            if (!Enum.TryParse<DigitalTypes>(typeAndFormat, out temptDigitalTypes))
            {
                return;
            }

            if (digitalType == temptDigitalTypes)
            {
                return;
            }

            digitalType = temptDigitalTypes;
            // The type name is split at the underscore, so Signed_16Bit gives "Signed" and
            // "16Bit", and the two parts are passed in reverse order. The code relies on the name
            // having that form, since tempStr[1] must exist.
            string[] tempStr = digitalType.ToString().Split(new char[] { '_' });
            PartHelper.NudIntDecWhenDatatypeChange(tempStr[1], tempStr[0], nudAct, nudBct, new List<Control>() { labBct, nudBct }, nudAct_ValueChanged, nudBct_ValueChanged);

            // The max/min inputs are adjusted to the new type using the decimal places just set in
            // nudAct and nudBct, so this call must follow the previous one.
            PartHelper.MaxMinWhenDatatypeChange(tempStr[1], tempStr[0], dibMax, dibMin, (int)nudAct.Value, (int)nudBct.Value);

            if (dataFmtOld == DigitalFmts.Float)
            {
                this.nudMInScale.Minimum = 0.1M;
                this.nudMInScale.Increment = 0.1M;
                this.nudMInScale.DecimalPlaces = 1;
            }
            else
            {
                this.nudMInScale.Minimum = 1M;
                this.nudMInScale.Increment = 1M;
                this.nudMInScale.DecimalPlaces = 0;
            }

            double tempOutMax = 0.0;//最大值
            double tempOutMin = 0.0;//最小值
            PartHelper.GetRange(ref tempOutMax, ref tempOutMin, temptDigitalTypes);
            // Compares as double before converting, so a type range wider than decimal is capped
            // at Decimal.MaxValue instead of overflowing the conversion.
            this.nudMInScale.Maximum = tempOutMax >= (double)Decimal.MaxValue ? Decimal.MaxValue : Convert.ToDecimal(tempOutMax);

            // Once the type-dependent limits are set, the control's overall width and height are
            // recalculated.
            this.CacuControlWH();
        }

        /// <summary>
        /// After the max/min pair is adjusted, the per-click step limit is recomputed from the new
        /// maximum, using the same clamp and ceiling as SetObject.
        /// </summary>
        private void dibMax_ValueChange(object sender, EventArgs e)
        {
            PartHelper.MaxMinChange(dibMax, dibMin, true);
            double incDecPerTempOut = this.dibMax.Number / Convert.ToDouble(this.nudMInScale.Value);
            if (incDecPerTempOut < 1.0) { incDecPerTempOut = 1.0; } else if (incDecPerTempOut > Convert.ToDouble(Int32.MaxValue)) { incDecPerTempOut = Convert.ToDouble(Int32.MaxValue); }
            this.nudIncDecPerClickScale.Maximum = decimal.Ceiling(Convert.ToDecimal(incDecPerTempOut));
        }

        /// <summary>
        /// Only the pair is adjusted here, because the per-click limit depends on the maximum
        /// alone.
        /// </summary>
        private void dibMin_ValueChange(object sender, EventArgs e)
        {
            PartHelper.MaxMinChange(dibMax, dibMin, false);
        }

        /// <summary>
        /// 获取数据类型
        /// </summary>
        private VarDataTypes GetDataType()
        {
            // Word is returned when the address panel has no variable info.
            VarDataTypes type = VarDataTypes.Word;
            DataVarInfo info = dvRead.GetAddrInfo();
            if (info != null)
            {
                type = (VarDataTypes)info.DataType;
            }
            return type;
        }

        /// <summary>
        /// 获取数据格式
        /// </summary>
        private DigitalFmts GetDataFormat()
        {
            // Signed is returned when the address panel has no variable info, so the minimum-scale
            // box then uses whole numbers.
            DigitalFmts type = DigitalFmts.Signed;
            DataVarInfo info = dvRead.GetAddrInfo();
            if (info != null)
            {
                type = (DigitalFmts)info.DataFmt;
            }
            return type;
        }
        /// <summary>
        /// Formats are aligned only when both max and min are register-driven. This handler passes
        /// false as the last argument, the min handler passes true.
        /// </summary>
        private void chbRegMax_CheckedChanged(object sender, EventArgs e)
        {
            if (chbRegMax.Checked)
            {
                dibMax.ReadOnly = true;
                rtbMax.Show();
                if (chbRegMin.Checked)
                {
                    PartHelper.SameMaxMinVarFormat(chbRegMax.Checked, chbRegMin.Checked, swipeInput.AttrMaxVar, swipeInput.AttrMinVar, ref dataVarInfoMax, ref dataVarInfoMin, false);
                }
            }
            else
            {
                dibMax.ReadOnly = false;
                rtbMax.Hide();
            }
        }

        private void chbRegMin_CheckedChanged(object sender, EventArgs e)
        {
            if (chbRegMin.Checked)
            {
                dibMin.ReadOnly = true;
                if (chbRegMax.Checked)
                {
                    PartHelper.SameMaxMinVarFormat(chbRegMax.Checked, chbRegMin.Checked, swipeInput.AttrMaxVar, swipeInput.AttrMinVar, ref dataVarInfoMax, ref dataVarInfoMin, true);
                }
                rtbMin.Show();
            }
            else
            {
                dibMin.ReadOnly = false;
                rtbMin.Hide();
            }
        }

        /// <summary>
        /// The maximum's variable is chosen first and then the formats are aligned with the
        /// minimum, and Apply is enabled. The min button below does the same with the last argument
        /// false.
        /// </summary>
        private void rtbMax_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(rtbMax, swipeInput.AttrMaxVar, ref dataVarInfoMax);
            PartHelper.SameMaxMinVarFormat(chbRegMax.Checked, chbRegMin.Checked, swipeInput.AttrMaxVar, swipeInput.AttrMinVar, ref dataVarInfoMax, ref dataVarInfoMin, true);
            SetBtnApplyEnable(true);
        }

        private void rtbMIn_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(rtbMin, swipeInput.AttrMinVar, ref dataVarInfoMin);
            PartHelper.SameMaxMinVarFormat(chbRegMax.Checked, chbRegMin.Checked, swipeInput.AttrMaxVar, swipeInput.AttrMinVar, ref dataVarInfoMax, ref dataVarInfoMin, false);
            SetBtnApplyEnable(true);
        }
        /// <summary>
        /// Switching between the pair 0/1 and the pair 2/3 swaps width and height, so the current
        /// width must fit the canvas height and the current height the canvas width. On an 800×480
        /// canvas a 600×40 control cannot move to direction 0 or 1, because 600 &gt; 480.
        /// </summary>
        private void cmbDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                rbScalePosUp.Text = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("左方");
                rbScalePosDown.Text = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("右方");
                if (SwipInputPreview.Dir == 2 || SwipInputPreview.Dir == 3)
                {
                    Rectangle rectangle = localPanel.GetRectangle();
                    if (rectangle.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height || rectangle.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                    {
                        MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        // Resetting the index raises this event again with the last accepted
                        // direction. The preview has not changed, so that second pass skips the
                        // size check and only redraws.
                        cmbDir.SelectedIndex = preSwipeInput.Dir;
                        return;
                    }
                    ConvertWH();
                }
            }
            else
            {
                rbScalePosUp.Text = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("上方");
                rbScalePosDown.Text = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("下方");
                if (SwipInputPreview.Dir == 0 || SwipInputPreview.Dir == 1)
                {
                    Rectangle rectangle = localPanel.GetRectangle();
                    if (rectangle.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height || rectangle.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                    {
                        MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        cmbDir.SelectedIndex = preSwipeInput.Dir;
                        return;
                    }
                    ConvertWH();
                }
            }


            // preSwipeInput.Dir records each accepted direction so that a later rejection can
            // return to it, and ProcessImg rebuilds the preview images for it.
            if (SwipInputPreview.Dir != cmbDir.SelectedIndex)
            {
                SwipInputPreview.Dir = cmbDir.SelectedIndex;
            }
            preSwipeInput.Dir = cmbDir.SelectedIndex;
            ProcessImg();
        }
        /// <summary>
        /// Swaps rail and slide width with height for the new orientation and pushes the result to
        /// the preview.
        /// </summary>
        private void ConvertWH()
        {
            isConvertWH = true;
            // The four values are captured before the limits change, because raising a
            // NumericUpDown Minimum above its Value pulls the Value up with it.
            decimal railW = nudSlideRailWidth.Value;
            decimal railH = nudSlideRailHeight.Value;
            decimal slideW = nudSlideWidth.Value;
            decimal slideH = nudSlideHeight.Value;

            // The new direction's limits must be in place before the swap, because Value throws
            // outside [Minimum, Maximum]. A horizontal rail 200×30 becomes 30 wide, which the
            // direction 2/3 width minimum of 50 would reject; the direction 0/1 minimum of 20
            // accepts it.
            CacuSlideMin();
            CacuSlideMax();

            nudSlideRailWidth.Value = railH;
            nudSlideRailHeight.Value = railW;

            nudSlideWidth.Value = slideH;
            nudSlideHeight.Value = slideW;

            // The preview takes the swapped values as whole numbers before the overall size is
            // recalculated.
            SwipInputPreview.SlideRailWidth = (int)nudSlideRailWidth.Value;
            SwipInputPreview.SlideRailHeight = (int)nudSlideRailHeight.Value;
            SwipInputPreview.SlideWidth = (int)nudSlideWidth.Value;
            SwipInputPreview.SlideHeight = (int)nudSlideHeight.Value;

            CacuControlWH();
            isConvertWH = false;
        }
        /// <summary>
        /// Chooses the minimum rail and slide sizes from the direction currently selected in
        /// cmbDir, not from the unit, so it already reflects a change being made.
        /// </summary>
        private void CacuSlideMin()
        {
            if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
            {
                nudSlideRailWidth.Minimum = dir23SlideRailMinW;
                nudSlideRailHeight.Minimum = dir23SlideRailMinH;
                nudSlideWidth.Minimum = dir23SlideMinW;
                nudSlideHeight.Minimum = dir23SlideMinH;
            }
            else
            {
                nudSlideRailWidth.Minimum = dir01SlideRailMinW;
                nudSlideRailHeight.Minimum = dir01SlideRailMinH;
                nudSlideWidth.Minimum = dir01SlideMinW;
                nudSlideHeight.Minimum = dir01SlideMinH;
            }
        }
    }
}
