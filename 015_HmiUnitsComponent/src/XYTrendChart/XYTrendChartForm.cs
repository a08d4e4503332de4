/*
 * Edits the settings of one XY trend chart unit in a tabbed dialog covering sampling, point
 * counts, axis ranges, pause and clear control, curve channels, reference lines, colors, grid,
 * scales, security and position. The constructor builds and localizes the controls, unwraps three
 * numeric boxes from their XJInput wrappers, attaches most event handlers and prepares both grids.
 * XYTrendChartForm_Load then copies the unit's stored values into the controls. Handlers attached
 * in the constructor can therefore run while Load assigns values. The handlers for channel count,
 * reference count, dot style and scale numerics are attached inside Load, after their first values
 * are set, so that loading does not trigger them.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using OfficePickers.ColorPicker;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.XYTrendChart
{
    /// <summary>
    /// XY趋势图设置窗体类
    /// </summary>
    public partial class XYTrendChartForm : HMIBaseForm
    {
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabXYTrendChart;
        private System.Windows.Forms.TabPage tpBasic;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.TabPage tpDisplay;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.TableLayoutPanel tlpBasic;
        private ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.GroupBox grpDataFresh;
        private System.Windows.Forms.TableLayoutPanel tlpDataFresh;
        private System.Windows.Forms.RadioButton rdoCycle;
        private System.Windows.Forms.RadioButton rdoTrigger;
        private System.Windows.Forms.ComboBox cmbCycleUnit;
        private System.Windows.Forms.NumericUpDown nudCycle;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.RadioButton rdoBit;
        private System.Windows.Forms.RadioButton rdoWord;
        private System.Windows.Forms.Label lblCond;
        private System.Windows.Forms.ComboBox cmbCondBit;
        private System.Windows.Forms.ComboBox cmbCondWord;
        private ManualOrVarPanel movValueWord;
        private System.Windows.Forms.Panel pnlTrigger;
        private System.Windows.Forms.GroupBox grpPoints;
        private System.Windows.Forms.TableLayoutPanel tlpPoints;
        private System.Windows.Forms.Label lblPoints;
        private System.Windows.Forms.NumericUpDown nudPoints;
        private VarUsedPanel vspPoints;
        private System.Windows.Forms.Label lblScreenPts;
        private System.Windows.Forms.NumericUpDown nudScreenPts;
        private System.Windows.Forms.Label lblPageTurned;
        private System.Windows.Forms.ComboBox cmbPageTurned;
        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.TableLayoutPanel tlpRange;
        private NumOrVarPanel novUpperX;
        private NumOrVarPanel novLowerY;
        private NumOrVarPanel novUpperY;
        private NumOrVarPanel novLowerX;
        private System.Windows.Forms.GroupBox grpRangeX;
        private System.Windows.Forms.GroupBox grpRangeY;
        private System.Windows.Forms.TableLayoutPanel tlpRangeX;
        private System.Windows.Forms.Label lblUpperX;
        private System.Windows.Forms.Label lblLowerX;
        private System.Windows.Forms.TableLayoutPanel tlpRangeY;
        private System.Windows.Forms.Label lblUpperY;
        private System.Windows.Forms.Label lblLowerY;
        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.Label lblCurveStyle;
        private ComboxXYLineChartStyle cmbCurveStyle;
        private System.Windows.Forms.GroupBox grpLineStyle;
        private BorderStylePanel linePanel;
        private System.Windows.Forms.GroupBox grpDotStyle;
        private XJInput xjReferenceNum;
        private System.Windows.Forms.DataGridView dgvReference;
        private DotStylePanel dotPanel;
        private System.Windows.Forms.CheckBox chkGridUsed;
        private System.Windows.Forms.TableLayoutPanel tlpDisplay;
        private System.Windows.Forms.GroupBox grpGrid;
        private XJInput xjYAsixGridNum;
        private XJInput xjXAsixGridNum;
        private BorderStylePanel gridPanel;
        private System.Windows.Forms.TableLayoutPanel tlpGrid;
        private System.Windows.Forms.GroupBox grpScaleX;
        private System.Windows.Forms.CheckBox chkUseScaleX;
        private SecurityPanel securityPanel;
        private LocationPanel locationPanel;
        private System.Windows.Forms.Button btnDelChannel;
        private System.Windows.Forms.Button btnAddChannel;
        private System.Windows.Forms.Button btnAddReference;
        private System.Windows.Forms.Button btnDelReference;
        private VarUsedPanel vspPageTurned;
        private System.Windows.Forms.Label lblSampleFunc;
        private System.Windows.Forms.Panel pnlSampleFunc;
        private System.Windows.Forms.RadioButton rdoCover;
        private System.Windows.Forms.RadioButton rdoClear;
        private System.Windows.Forms.RadioButton rdoStop;
        private System.Windows.Forms.CheckBox chkZoom;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private GeneralAddrPanel dvTrigger;
        private ScaleStylePanel xScalePanel;
        private System.Windows.Forms.GroupBox grpBackColor;
        private System.Windows.Forms.TableLayoutPanel tlpBackColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ComboBoxColorPicker cmbBackColorScale;
        private ComboBoxColorPicker cmbBackColorChart;
        private System.Windows.Forms.GroupBox grpScaleY;
        private ScaleStylePanel yScalePanel;
        private System.Windows.Forms.CheckBox chkUseScaleY;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineId;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineDesc;
        private DataGridViewColourPickerColumn LineColor;
        private System.Windows.Forms.DataGridViewComboBoxColumn LineMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn LinePts;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelId;
        private System.Windows.Forms.DataGridViewTextBoxColumn XAsixAddr;
        private System.Windows.Forms.DataGridViewComboBoxColumn XAsixType;
        private System.Windows.Forms.DataGridViewComboBoxColumn XAsixFmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn YAsixAddr;
        private System.Windows.Forms.DataGridViewComboBoxColumn YAsixType;
        private System.Windows.Forms.DataGridViewComboBoxColumn YAsixFmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleAddr;
        private System.Windows.Forms.DataGridViewComboBoxColumn SampleCondition;
        private System.Windows.Forms.Label lblChannelNum;
        private System.Windows.Forms.NumericUpDown nudChannelNum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private System.Windows.Forms.GroupBox grpControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cmbClear;
        private VarUsedPanel varUsedPanelPause;
        private VarUsedPanel varUsedPanelClear;
        private System.Windows.Forms.Label lblPause;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.ComboBox cmbPause;

        /// <summary>
        /// XY趋势图对象
        /// </summary>
        public XYTrendChartUnit XYTrendChartObject
        {
            // Returns the same field that the constructor fills and XYTrendChartForm_Load reads,
            // so assigning a different unit before Load changes which unit is shown.
            get { return this.xyTrendChartUnit; }
            set { this.xyTrendChartUnit = value; }
        }

        /// <summary>
        /// The unit being edited; Load reads every setting from it and rewrites the cached variable
        /// info of its channel items.
        /// </summary>
        private XYTrendChartUnit xyTrendChartUnit = null;

        /// <summary>
        /// Binding lists behind the channel and reference grids; both stay null until
        /// XYTrendChartForm_Load builds them.
        /// </summary>
        private BindingList<XYTrendChannelItem> channels = null;
        private BindingList<XYTrendReferenceItem> references = null;

        /// <summary>
        /// NumericUpDown boxes taken from the XJInput wrappers in the constructor; they stay null
        /// until then.
        /// </summary>
        private NumericUpDown nudReferenceNum = null;
        private NumericUpDown nudXAsixGridNum = null;
        private NumericUpDown nudYAsixGridNum = null;

        /// <summary>
        /// Data type handed as an int to movValueWord.InitPanel during Load; it is Signed_32Bit
        /// unless another member changes it first.
        /// </summary>
        private DigitalTypes selectedType = DigitalTypes.Signed_32Bit;
        private int currentChannelRow = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xyTrendChartUnit">XY趋势图对象</param>
        /// <param name="updateHandler">界面更新代理</param>
        /// <param name="isOnCreate">创建或属性</param>
        public XYTrendChartForm(XYTrendChartUnit xyTrendChartUnit,
            UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            // Controls must exist before the language is applied and before any handler below is
            // attached.
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);

            // 实例化
            this.xyTrendChartUnit = xyTrendChartUnit;

            // The as-cast gives null if InputBox is not a NumericUpDown, and the next line would
            // then throw, so each XJInput here must hold a NumericUpDown; reference lines are
            // capped at 16.
            nudReferenceNum = xjReferenceNum.InputBox as NumericUpDown;
            nudReferenceNum.Maximum = 16;
            nudXAsixGridNum = xjXAsixGridNum.InputBox as NumericUpDown;
            nudYAsixGridNum = xjYAsixGridNum.InputBox as NumericUpDown;

            #region 注册事件

            // Load runs after the constructor, so every handler attached below is already live
            // when Load assigns the stored values.
            this.Load += new System.EventHandler(this.XYTrendChartForm_Load);

            //基本属性页
            this.rdoCycle.CheckedChanged += new System.EventHandler(this.RdoFresh_CheckedChanged);
            // Attached here, so the SelectedIndex assignment in Load fires this handler whenever
            // the index actually changes.
            this.cmbCycleUnit.SelectedIndexChanged += new System.EventHandler(this.CmbCycleUnit_SelectedIndexChanged);
            this.rdoBit.CheckedChanged += new System.EventHandler(this.RdoBit_CheckedChanged);
            this.dvTrigger.DataTypeChanged += new System.EventHandler(this.DvTrigger_DatatTypeChanged);

            this.cmbPageTurned.SelectedIndexChanged += new System.EventHandler(this.CmbPageTurned_SelectedIndexChanged);

            // Both X bounds share one FormatChanged handler and both Y bounds share another.
            this.novUpperX.FormatChanged += new System.EventHandler(this.NovAsixX_FormatChanged);
            this.novLowerX.FormatChanged += new System.EventHandler(this.NovAsixX_FormatChanged);
            this.novUpperY.FormatChanged += new System.EventHandler(this.NovAsixY_FormatChanged);
            this.novLowerY.FormatChanged += new System.EventHandler(this.NovAsixY_FormatChanged);
            this.varUsedPanelPause.ValueChanged += new VarUsedPanel.ValueHandler(this.VarUsedPanelPause_ValueChanged);
            this.varUsedPanelClear.ValueChanged += new VarUsedPanel.ValueHandler(this.VarUsedPanelClear_ValueChanged);

            //数据属性页
            this.btnAddChannel.Click += new System.EventHandler(this.BtnAddChannel_Click);
            this.btnDelChannel.Click += new System.EventHandler(this.BtnDelChannel_Click);
            this.dgvChannel.CellEnter += new DataGridViewCellEventHandler(DgvChannel_CellEnter);
            this.dgvChannel.Scroll += new ScrollEventHandler(DgvChannel_Scroll);
            this.dgvChannel.CellFormatting += new DataGridViewCellFormattingEventHandler(DgvChannel_CellFormatting);
            this.dgvChannel.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DgvChannel_EditingControlShowing);
            this.dgvChannel.DataError += new DataGridViewDataErrorEventHandler(DgvChannel_DataError);
            this.dgvChannel.LostFocus += new System.EventHandler(this.DgvChannel_LostFocus);
            this.cmbCurveStyle.SelectedIndexChanged += new System.EventHandler(this.CmbCurveStyle_SelectedIndexChanged);
            this.linePanel.BorderValueChanged += new System.EventHandler(this.LinePanel_ValueChanged);
            this.btnAddReference.Click += new System.EventHandler(this.BtnAddReference_Click);
            this.btnDelReference.Click += new System.EventHandler(this.BtnDelReference_Click);
            this.dgvReference.CellEnter += new DataGridViewCellEventHandler(DgvReference_CellEnter);
            this.dgvReference.LostFocus += new System.EventHandler(this.DgvReference_LostFocus);
            this.dgvReference.CellParsing += new DataGridViewCellParsingEventHandler(DgvReference_CellParsing);
            this.dgvReference.CellFormatting += new DataGridViewCellFormattingEventHandler(DgvReference_CellFormatting);
            this.dgvReference.DataError += new DataGridViewDataErrorEventHandler(DgvReference_DataError);

            //显示属性页
            this.chkGridUsed.CheckedChanged += new System.EventHandler(this.ChkGridUsed_CheckedChanged);
            this.chkUseScaleX.CheckedChanged += new System.EventHandler(this.ChkUseScaleX_CheckedChanged);
            this.chkUseScaleY.CheckedChanged += new System.EventHandler(this.ChkUseScaleY_CheckedChanged);
            // Each numeric box, including the three unwrapped from XJInput, is passed to
            // SetNudValue when it loses focus.
            this.nudCycle.LostFocus += (o, arg) =>
            {
                SetNudValue(nudCycle);
            };
            this.nudZoom.LostFocus += (o, arg) =>
            {
                SetNudValue(nudZoom);
            };
            this.nudPoints.LostFocus += (o, arg) =>
            {
                SetNudValue(nudPoints);
            };
            this.nudScreenPts.LostFocus += (o, arg) =>
            {
                SetNudValue(nudScreenPts);
            };
            this.nudChannelNum.LostFocus += (o, arg) =>
            {
                SetNudValue(nudChannelNum);
            };
            this.nudReferenceNum.LostFocus += (o, arg) =>
            {
                SetNudValue(nudReferenceNum);
            };
            this.nudXAsixGridNum.LostFocus += (o, arg) =>
            {
                SetNudValue(nudXAsixGridNum);
            };
            this.nudYAsixGridNum.LostFocus += (o, arg) =>
            {
                SetNudValue(nudYAsixGridNum);
            };
            this.grpDataFresh.Paint += (o, arg) => GrpHelper.Paint(grpDataFresh);
            this.grpPoints.Paint += (o, arg) => GrpHelper.Paint(grpPoints);
            this.grpRange.Paint += (o, arg) => GrpHelper.Paint(grpRange);
            this.grpRangeX.Paint += (o, arg) => {GrpHelper.Paint(grpRangeX, GroupStyle.Border); };
            this.grpRangeY.Paint += (o, arg) => { GrpHelper.Paint(grpRangeY, GroupStyle.Border); };
            this.grpLineStyle.Paint += (o, arg) => { GrpHelper.Paint(grpLineStyle); };
            this.grpDotStyle.Paint += (o, arg) => { GrpHelper.Paint(grpDotStyle); };
            this.grpBackColor.Paint += (o, arg) => { GrpHelper.Paint(grpBackColor); };
            // The grid and scale groups pass their enable checkbox to GrpHelper.Paint, unlike the
            // other groups.
            this.grpGrid.Paint += (o, arg) => { GrpHelper.Paint(grpGrid, chkGridUsed, GroupStyle.Border); };
            this.grpScaleX.Paint += (o, arg) => { GrpHelper.Paint(grpScaleX, chkUseScaleX, GroupStyle.Border); };
            this.grpScaleY.Paint += (o, arg) => { GrpHelper.Paint(grpScaleY, chkUseScaleY, GroupStyle.Border); };
            #endregion

            #region 初始化数据源

            // With auto-generation off, binding a DataSource shows only the columns declared for
            // the grid instead of one column for each public property of the item type.
            dgvChannel.AutoGenerateColumns = false;
            dgvReference.AutoGenerateColumns = false;
            // Bound here, before Load has filled channels and references; Load later assigns new
            // DataSource objects.
            BindingChannelSource();
            BindingReferenceSource();

            #endregion

            this.tlpBasic.RowStyles[3].Height = 102;

            PartHelper.SetDoubleBuffered(dgvChannel);

            Height = 786;
        }

        /// <summary>
        /// Adds one extended window style bit to the parameters built by the base class; the
        /// property is read when the form's window handle is created, so the bit applies to the
        /// whole form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Cycle unit known before the latest change; Load seeds it with the stored unit.
        /// </summary>
        int lastCycleUnit = 0;

        /// <summary>
        /// Two slots of trigger variable info; only the second slot is read here, and while it is
        /// null the decimal-places block in Load is skipped.
        /// </summary>
        DataVarInfo[] triggerVarInfos = new DataVarInfo[2];

        private void XYTrendChartForm_Load(object sender, EventArgs e)
        {
            // Fills the id and description header from the unit before any tab is loaded.
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.xyTrendChartUnit);

            // 基本属性页

            //1、采样方式中的时间周期
            this.rdoCycle.Checked = !Convert.ToBoolean(this.xyTrendChartUnit.TrendFreshUnit.SampleType);
            // A stored CycleUnit of 0 means CycleTime is kept in hundredths of the shown value:
            // 250 is shown as 2.5, because the decimal cast happens before the division. Any other
            // unit shows CycleTime unchanged.
            if(xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleUnit == 0)
                nudCycle.Value = (decimal)xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleTime/100;
            else
                nudCycle.Value = this.xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleTime;

            // lastCycleUnit is updated first because the SelectedIndex assignment on the next line
            // raises CmbCycleUnit_SelectedIndexChanged, which can then see the stored unit.
            this.lastCycleUnit = this.xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleUnit;
            this.cmbCycleUnit.SelectedIndex = this.xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleUnit;

            //2、采样方式中的信号触发
            this.rdoBit.Checked = !Convert.ToBoolean(this.xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerVarType);
            // Setting Checked raises CheckedChanged only when the value really changes, so the
            // handler is called directly to make sure the bit trigger layout is applied even when
            // the button was already checked.
            if (this.rdoBit.Checked) RdoBit_CheckedChanged(this, EventArgs.Empty);

            this.cmbCondBit.SelectedIndex = this.xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.BitCondition;
            this.cmbCondWord.SelectedIndex = (int)this.xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.WordCondition;
            // The word-trigger compare value panel is set up with selectedType as its data type.
            this.movValueWord.InitPanel(this.xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.MovValueWord, false, (int)selectedType);

            if(this.triggerVarInfos[1] != null)
            {
                // Only for Float format variables are the stored decimal places clamped into
                // nudDecimal: if DecimalLen returns 6 and 9 is stored, 6 is shown. A stored value
                // below Minimum is raised to Minimum, because an out-of-range Value would throw.
                int decimalNum = this.xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.DecimalNum;
                VarDataTypes triggerType = (VarDataTypes)this.triggerVarInfos[1].DataType;
                DigitalFmts triggerFmt = (DigitalFmts)this.triggerVarInfos[1].DataFmt;
                if (triggerFmt == DigitalFmts.Float)
                {
                    nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", triggerType.ToString());
                    if (decimalNum < nudDecimal.Minimum)
                        nudDecimal.Value = nudDecimal.Minimum;
                    else if (decimalNum > nudDecimal.Maximum)
                        nudDecimal.Value = nudDecimal.Maximum;
                    else
                        nudDecimal.Value = decimalNum;
                }
                // The decimal label and box are hidden for every format except Float.
                lblDecimal.Visible = triggerFmt == DigitalFmts.Float;
                nudDecimal.Visible = triggerFmt == DigitalFmts.Float;
            }
            // Same reason as the bit trigger: the handler is called directly so the cycle layout
            // applies even if Checked was already true.
            if (this.rdoCycle.Checked) RdoFresh_CheckedChanged(rdoCycle, new EventArgs());

            //2、采样方式中的数据缩放
            this.chkZoom.Checked = this.xyTrendChartUnit.TrendZoomUnit.IsZoomed;
            this.nudZoom.Value = this.xyTrendChartUnit.TrendZoomUnit.ZoomValue;

            //3、采点个数
            if (this.xyTrendChartUnit.TrendPointsUnit.SamplePointNum > nudPoints.Maximum)
                nudPoints.Value = nudPoints.Maximum;
            else if (this.xyTrendChartUnit.TrendPointsUnit.SamplePointNum < nudPoints.Minimum)
                nudPoints.Value = nudPoints.Minimum;
            else
                nudPoints.Value = xyTrendChartUnit.TrendPointsUnit.SamplePointNum;
            // 0 selects stop, 1 selects clear, and every other value, such as 2 or -1, selects
            // cover.
            if (this.xyTrendChartUnit.TrendPointsUnit.SampleFunc == 0)
                this.rdoStop.Checked = true;
            else if (this.xyTrendChartUnit.TrendPointsUnit.SampleFunc == 1)
                this.rdoClear.Checked = true;
            else
                this.rdoCover.Checked = true;
            this.nudScreenPts.Value = this.xyTrendChartUnit.TrendPointsUnit.PointsPerScreen;
            this.vspPageTurned.InitVarByRef(this.xyTrendChartUnit.TrendPointsUnit.PageTurnedVarIdRef, 0);
            this.cmbPageTurned.SelectedIndex = this.xyTrendChartUnit.TrendPointsUnit.PageTurnedMode;

            //5、图形范围
            this.novUpperX.InitNumOrVarPanel(this.xyTrendChartUnit.TrendRangeUnit.NovUpperX, DigitalTypes.Float_32Bit, this.xyTrendChartUnit.XAsixScale.MarkStyle.IntegerNum, this.xyTrendChartUnit.XAsixScale.MarkStyle.DecimalNum);
            this.novLowerX.InitNumOrVarPanel(this.xyTrendChartUnit.TrendRangeUnit.NovLowerX, DigitalTypes.Float_32Bit, this.xyTrendChartUnit.XAsixScale.MarkStyle.IntegerNum, this.xyTrendChartUnit.XAsixScale.MarkStyle.DecimalNum);
            this.novUpperY.InitNumOrVarPanel(this.xyTrendChartUnit.TrendRangeUnit.NovUpperY, DigitalTypes.Float_32Bit, this.xyTrendChartUnit.YAsixScale.MarkStyle.IntegerNum, this.xyTrendChartUnit.YAsixScale.MarkStyle.DecimalNum);
            this.novLowerY.InitNumOrVarPanel(this.xyTrendChartUnit.TrendRangeUnit.NovLowerY, DigitalTypes.Float_32Bit, this.xyTrendChartUnit.YAsixScale.MarkStyle.IntegerNum, this.xyTrendChartUnit.YAsixScale.MarkStyle.DecimalNum);

            //6、暂停与清除控制
            this.varUsedPanelPause.InitVarByRef(this.xyTrendChartUnit.PauseControlVar, 1);
            // Pause and clear conditions are combo indices; the panels before them bind the
            // control variables by reference.
            this.cmbPause.SelectedIndex = this.xyTrendChartUnit.PauseControlCondition;
            this.varUsedPanelClear.InitVarByRef(this.xyTrendChartUnit.ClearControlVar, 1);
            this.cmbClear.SelectedIndex = this.xyTrendChartUnit.ClearControlCondition;

            // 数据属性页

            //1、曲线列表
            if (xyTrendChartUnit.ChannleNum < nudChannelNum.Minimum)
                nudChannelNum.Value = nudChannelNum.Minimum;
            else if (xyTrendChartUnit.ChannleNum > nudChannelNum.Maximum)
                nudChannelNum.Value = nudChannelNum.Maximum;
            else
                nudChannelNum.Value = xyTrendChartUnit.ChannleNum;
            nudChannelNum.ValueChanged += NudChannelNum_ValueChanged;//必须放这里，否则dgvChannel.DataSource 时不要触发
            this.channels = new BindingList<XYTrendChannelItem>();
            // Each channel's cached X and Y variable info is brought in line with its variable
            // reference before binding. A null info stays null. With a non-empty reference, an
            // info that is not value-equal to the reference's VarInfo is replaced by it. With an
            // empty reference, the info is reset to DataVarInfo.WordVar().
            foreach (var item in this.xyTrendChartUnit.TrendChannels)
            {
                if(item.XAsixVarInfo != null)
                {
                    if (!item.XAsixVarIdRef.IsEmpty)
                    {
                        if (!item.XAsixVarInfo.ValueEquals(item.XAsixVarIdRef.VarInfo))
                        {
                            item.XAsixVarInfo = item.XAsixVarIdRef.VarInfo;
                        }
                    }
                    else
                    {
                        item.XAsixVarInfo = DataVarInfo.WordVar();
                    }
                }
                if(item.YAsixVarInfo != null)
                {
                    if (!item.YAsixVarIdRef.IsEmpty)
                    {
                        if (!item.YAsixVarInfo.ValueEquals(item.YAsixVarIdRef.VarInfo))
                        {
                            item.YAsixVarInfo = item.YAsixVarIdRef.VarInfo;
                        }
                    }
                    else
                    {
                        item.YAsixVarInfo = DataVarInfo.WordVar();
                    }
                }
                this.channels.Add(item);
            }
            // The list is wrapped in a BindingSource before being assigned, whereas the reference
            // grid below is bound straight to its BindingList.
            this.dgvChannel.DataSource = new BindingSource { DataSource = channels };
            // Scrolls so the last channel row is the first visible one.
            dgvChannel.FirstDisplayedScrollingRowIndex = dgvChannel.RowCount - 1;

            //2、曲线样式
            int curveStyle = this.channels[dgvChannel.CurrentRow.Index].CurveStyle;
            this.cmbCurveStyle.SetValue(curveStyle <= 4 ? curveStyle : 4);
            this.linePanel.SetBorderProperty(this.channels[dgvChannel.CurrentRow.Index].LineStyle);
            this.dotPanel.SetDotProperty(this.channels[dgvChannel.CurrentRow.Index].DotStyle);
            // Subscribed only after the current channel's dot style has been loaded, so any change
            // event raised during that load is not handled.
            this.dotPanel.DotValueChanged += DotPanel_ValueChanged;

            //3、参照列表
            if (xyTrendChartUnit.ReferenceNum < nudReferenceNum.Minimum)
                nudReferenceNum.Value = nudReferenceNum.Minimum;
            else if (xyTrendChartUnit.ReferenceNum > nudReferenceNum.Maximum)
                nudReferenceNum.Value = nudReferenceNum.Maximum;
            else
                nudReferenceNum.Value = xyTrendChartUnit.ReferenceNum;
            // Attached after the stored count is written, so loading it does not run
            // NudReferenceNum_ValueChanged.
            nudReferenceNum.ValueChanged += NudReferenceNum_ValueChanged;
            // ToList makes a new list, so rows added to or removed from the grid change this list
            // and not the unit's TrendReferences collection.
            this.references = new BindingList<XYTrendReferenceItem>(xyTrendChartUnit.TrendReferences.ToList());
            this.dgvReference.DataSource = references;

            //6、背景颜色设置
            this.cmbBackColorChart.Color = ConvertHelper.IntToColor(this.xyTrendChartUnit.ChartRegionColor);
            this.cmbBackColorScale.Color = ConvertHelper.IntToColor(this.xyTrendChartUnit.ScaleRegionColor);

            //7、网格设置
            this.chkGridUsed.Checked = this.xyTrendChartUnit.IsGridUsed;
            this.nudXAsixGridNum.Value = this.xyTrendChartUnit.XAsixGridNum;
            this.nudYAsixGridNum.Value = this.xyTrendChartUnit.YAsixGridNum;
            this.gridPanel.SetBorderProperty(this.xyTrendChartUnit.GridStyle);

            //8、标尺设置
            //X轴标尺设置
            this.chkUseScaleX.Checked = this.xyTrendChartUnit.XAsixScale.ScaleUsed;
            this.xScalePanel.SetScalePanel(this.xyTrendChartUnit.XAsixScale);
            // NumericChanged is subscribed after SetScalePanel so loading the stored scale is not
            // reported as a change.
            this.xScalePanel.NumericChanged += XScalePanel_NumericChanged;

            // The X scale number type defaults to Float and Float. If the upper X bound refers to
            // a variable, that variable's type and format are used; otherwise the lower bound's
            // variable is used if it has one. For example, a constant upper bound with a lower
            // bound bound to a variable takes the lower bound's type.
            var type = VarDataTypes.Float;
            var dataFmt = DigitalFmts.Float;
            if (!this.xyTrendChartUnit.TrendRangeUnit.NovUpperX.VarIdRef.IsEmpty)
            {
                type = (Hmi.Project.Enums.VarDataTypes)xyTrendChartUnit.TrendRangeUnit.NovUpperX.VarIdRef.VarInfo.DataType;
                dataFmt = (DigitalFmts)xyTrendChartUnit.TrendRangeUnit.NovUpperX.VarIdRef.VarInfo.DataFmt;
            }
            else if (!this.xyTrendChartUnit.TrendRangeUnit.NovLowerX.VarIdRef.IsEmpty)
            {
                type = (Hmi.Project.Enums.VarDataTypes)xyTrendChartUnit.TrendRangeUnit.NovLowerX.VarIdRef.VarInfo.DataType;
                dataFmt = (DigitalFmts)xyTrendChartUnit.TrendRangeUnit.NovLowerX.VarIdRef.VarInfo.DataFmt;
            }
            this.xScalePanel.SetScaleNumeric(type, dataFmt);

            //Y轴标尺设置
            this.chkUseScaleY.Checked = this.xyTrendChartUnit.YAsixScale.ScaleUsed;
            this.yScalePanel.SetScalePanel(this.xyTrendChartUnit.YAsixScale);
            this.yScalePanel.NumericChanged += YScalePanel_NumericChanged;

            // Both values are reset to Float so the Y scale does not inherit the type found for X,
            // then the same upper-before-lower choice is made from the Y bounds.
            type = VarDataTypes.Float;
            dataFmt = DigitalFmts.Float;
            if (!this.xyTrendChartUnit.TrendRangeUnit.NovUpperY.VarIdRef.IsEmpty)
            {
                type = (Hmi.Project.Enums.VarDataTypes)xyTrendChartUnit.TrendRangeUnit.NovUpperY.VarIdRef.VarInfo.DataType;
                dataFmt = (DigitalFmts)xyTrendChartUnit.TrendRangeUnit.NovUpperY.VarIdRef.VarInfo.DataFmt;
            }
            else if (!this.xyTrendChartUnit.TrendRangeUnit.NovLowerY.VarIdRef.IsEmpty)
            {
                type = (Hmi.Project.Enums.VarDataTypes)xyTrendChartUnit.TrendRangeUnit.NovLowerY.VarIdRef.VarInfo.DataType;
                dataFmt = (DigitalFmts)xyTrendChartUnit.TrendRangeUnit.NovLowerY.VarIdRef.VarInfo.DataFmt;
            }
            this.yScalePanel.SetScaleNumeric(type, dataFmt);

            // 安全及位置属性
            this.securityPanel.SetSecureProperty(xyTrendChartUnit.Perm);

            // Location与Size
            this.locationPanel.SetControlSize(xyTrendChartUnit);
        }
    }
}
