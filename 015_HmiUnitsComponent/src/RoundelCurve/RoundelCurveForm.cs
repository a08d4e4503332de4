/*
 * A property dialog for a round curve unit. On Load it copies the unit's values into the controls,
 * clamping each one into its box's range, and OK writes them back. The channel grid is bound to
 * unit.ViewList, which is rebuilt from the project's sample configuration whenever the sample
 * group or number changes after the first build. Both OK and Apply refuse a used channel whose
 * constant maximum is not above its minimum. Apply writes the values and hands the unit to the
 * update delegate, then goes on editing a deep copy that it reloads into the controls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.RoundelCurve
{
    /// <summary>
    /// 圆形曲线属性对话框：采样组与编号、时间长度、起始位置、内圆比例、停止显示地址、各通道、时间与 Y 轴刻度、安全、位置
    /// </summary>
    public partial class RoundelCurveForm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited. Apply hands it to the update delegate and then replaces it with a
        /// deep copy, so later edits in the dialog never reach the instance already handed over.
        /// </summary>
        private RoundelCurveUnit unit;
        /// <summary>
        /// The variable picked for the stop-show address. InitRegButtonName fills it on load and
        /// SetVarId fills it on click, and UpdateDataVarId reads it back in OnOk.
        /// </summary>
        private DataVarInfo stopShowVarInfo = null;

        public RoundelCurveUnit RoundelCurveUnit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// The grid columns bind by DataPropertyName to the ChannelInfo entries of unit.ViewList.
        /// The Apply button starts disabled when the dialog opens for a new control.
        /// </summary>
        public RoundelCurveForm(RoundelCurveUnit unit, UpdatePropertyDel del, bool isoncreat)
        {
            this.unit = unit;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            dgvChannels.AutoGenerateColumns = false;
            dgvChannels.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsUse", HeaderText = LanguageHelper.Ins.GetValueFromText("使用"), DataPropertyName = "IsUse" });
            dgvChannels.Columns.Add(new DataGridViewTextBoxColumn { Name = "Channel", HeaderText = LanguageHelper.Ins.GetValueFromText("通道"), DataPropertyName = "Channel", ReadOnly = true });
            dgvChannels.Columns.Add(new DataGridViewTextBoxColumn { Name = "Describe", HeaderText = LanguageHelper.Ins.GetValueFromText("描述"), DataPropertyName = "Describe" });
            dgvChannels.Columns.Add(new DataGridViewTextBoxColumn { Name = "LineWidth", HeaderText = LanguageHelper.Ins.GetValueFromText("线宽"), DataPropertyName = "LineWidth" });
            dgvChannels.Columns.Add(new DataGridViewTextBoxColumn { Name = "MaxValue", HeaderText = LanguageHelper.Ins.GetValueFromText("最大值"), DataPropertyName = "MaxValue" });
            dgvChannels.Columns.Add(new DataGridViewTextBoxColumn { Name = "MinValue", HeaderText = LanguageHelper.Ins.GetValueFromText("最小值"), DataPropertyName = "MinValue" });
            Load += Form_load;
            nudSimpleGroup.ValueChanged += nudSimple_ValueChanged;
            nudSimpleNo.ValueChanged += nudSimple_ValueChanged;
            // Under Mono a box still showing its first 0 takes the first number typed over it for its
            // own refresh and never reads it into Value, so the typed number is set on leaving it.
            foreach (var nud in new[] { nudSimpleGroup, nudSimpleNo, nudStartSit, nudInnerPercent, nudFloatSit })
                nud.LostFocus += (sender, e) => { if (decimal.TryParse(((NumericUpDown)sender).Text, out decimal typed)) PartHelper.SetNudValue((NumericUpDown)sender, typed); };
            updatePropertyDel = del;
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        /// <summary>
        /// Keeps a unit value inside the box's Minimum and Maximum, because NumericUpDown.Value
        /// throws on anything outside that range. With a range of 0 to 100, 150 becomes 100 and -5
        /// becomes 0.
        /// </summary>
        private static decimal Clamp(NumericUpDown nud, decimal value)
        {
            return Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        /// <summary>
        /// OnApply runs this again to reload the controls from the fresh copy. By then the grid has
        /// a data source, so changed sample boxes rebuild the list at once.
        /// </summary>
        private void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(unit);
            nudSimpleGroup.Value = Clamp(nudSimpleGroup, unit.SimpleGroup);
            nudSimpleNo.Value = Clamp(nudSimpleNo, unit.SimpleNo);
            nudTimeLength.Value = Clamp(nudTimeLength, unit.TimeLength);
            nudStartSit.Value = Clamp(nudStartSit, unit.StartSit);
            nudInnerPercent.Value = Clamp(nudInnerPercent, unit.InnerPercent);
            cbcpBackColor.Color = ConvertHelper.IntToColor(unit.BackColor);
            btnStopShow.Text = PartHelper.InitRegButtonName(unit.StopShowVID, ref stopShowVarInfo, 1);
            chkStopShow.Checked = !unit.StopShowVID.IsEmpty;
            btnStopShow.Enabled = chkStopShow.Checked;
            BuildViewList();
            chkTimeScale.Checked = unit.B_TimeScale;
            nudTimeScaleNum.Value = Clamp(nudTimeScaleNum, unit.TimeScaleNum);
            cbcpTimeScaleColor.Color = ConvertHelper.IntToColor(unit.TimeScaleColor);
            chkYScale.Checked = unit.B_YScale;
            nudYScaleNum.Value = Clamp(nudYScaleNum, unit.YScaleNum);
            cbcpYScaleColor.Color = ConvertHelper.IntToColor(unit.YScaleColor);
            nudIntSit.Value = Clamp(nudIntSit, unit.IntSit);
            nudFloatSit.Value = Clamp(nudFloatSit, unit.FloatSit);
            securityPanel.SetSecureProperty(unit.Perm);
            locationPanel.SetControlSize(unit);
        }

        private void nudSimple_ValueChanged(object sender, EventArgs e)
        {
            // Form_load sets the group and then the number; the list is built once both are set.
            if (dgvChannels.DataSource != null)
                BuildViewList();
        }

        /// <summary>
        /// 通道：所选采样组与编号的各通道（采样组连续地址设置下的那些），已有的通道设置按位置保留
        /// </summary>
        private void BuildViewList()
        {
            // Looks up the sample unit with the chosen group and number. With no match, the grid
            // is given an empty channel list.
            DataSimpleUnit sampleUnit = ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Find(t => t.SimpleGroupName == (int)nudSimpleGroup.Value && t.SimpleGroupNo == (int)nudSimpleNo.Value);
            var channels = sampleUnit == null ? new SimpleChannel[0] : sampleUnit.ChannelSetLst.FindAll(t => t.IsContinue == sampleUnit.IsContinueAddr).ToArray();
            // Each channel reuses the old entry at the same index, so its use flag, line width and
            // limits stay. The old array is still the one read here, because ToArray finishes
            // before the assignment. With 3 old entries and 5 channels, entries 0 to 2 are kept
            // and 3 and 4 start new; with 5 old entries and 3 channels, the last two are dropped.
            unit.ViewList = channels.Select((sm, i) =>
            {
                ChannelInfo ch = unit.ViewList != null && i < unit.ViewList.Length ? unit.ViewList[i] : new ChannelInfo();
                ch.Channel = sm.Channel;
                // A description already in the entry wins over the sample channel's own.
                ch.Describe = string.IsNullOrEmpty(ch.Describe) ? sm.Describe : ch.Describe;
                return ch;
            }).ToArray();
            dgvChannels.DataSource = unit.ViewList;
        }

        /// <summary>
        /// 使用的通道其最大值必须大于最小值
        /// </summary>
        private bool CheckChannels()
        {
            // Commits a cell still being edited into ViewList, so the check sees the typed value.
            dgvChannels.EndEdit();
            if (unit.ViewList == null)
                return true;
            foreach (var ch in unit.ViewList)
            {
                // Only constant limits are compared. A channel whose maximum or minimum is bound
                // to a variable is skipped, and equal limits, such as 0 and 0, fail.
                if (ch.IsUse && ch.MaxValueVID.IsEmpty && ch.MinValueVID.IsEmpty && ch.MaxValue <= ch.MinValue)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("最大值必须大于最小值") + ": " + ch.Channel);
                    return false;
                }
            }
            return true;
        }

        protected override void OnOk()
        {
            if (!CheckChannels())
            {
                // Setting the result to None keeps the dialog open so the channel can be
                // corrected.
                DialogResult = DialogResult.None;
                return;
            }
            unit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            unit.SimpleGroup = (int)nudSimpleGroup.Value;
            unit.SimpleNo = (int)nudSimpleNo.Value;
            unit.TimeLength = (int)nudTimeLength.Value;
            unit.StartSit = (int)nudStartSit.Value;
            unit.InnerPercent = (int)nudInnerPercent.Value;
            unit.BackColor = ConvertHelper.ColorToInt(cbcpBackColor.Color);
            PartHelper.UpdateDataVarId(chkStopShow.Checked, unit.StopShowVID, stopShowVarInfo, unit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            unit.B_TimeScale = chkTimeScale.Checked;
            unit.TimeScaleNum = (int)nudTimeScaleNum.Value;
            unit.TimeScaleColor = ConvertHelper.ColorToInt(cbcpTimeScaleColor.Color);
            unit.B_YScale = chkYScale.Checked;
            unit.YScaleNum = (int)nudYScaleNum.Value;
            unit.YScaleColor = ConvertHelper.ColorToInt(cbcpYScaleColor.Color);
            unit.IntSit = (int)nudIntSit.Value;
            unit.FloatSit = (int)nudFloatSit.Value;
            locationPanel.GetControlSize(unit);
            securityPanel.GetSecureProperty(unit.Perm, unit.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The check runs here too, so a failing channel returns before anything is written or
            // handed to the delegate.
            if (!CheckChannels())
            {
                return;
            }
            OnOk();
            updatePropertyDel(unit, 0);
            // After this copy, further edits touch only the dialog's own unit until the next Apply
            // or OK.
            unit = ObjectClone.DeepClone(unit);
            Form_load(this, new EventArgs());
            // Redraws the area the control covers so the applied values show at once.
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(new Rectangle(unit.X, unit.Y, unit.Width, unit.Height));
            // Resetting the result keeps the dialog open after Apply. The Apply button stays off
            // until something enables it again, such as picking a stop-show variable.
            DialogResult = DialogResult.None;
            SetBtnApplyEnable(false);
        }

        private void chkStopShow_CheckedChanged(object sender, EventArgs e)
        {
            btnStopShow.Enabled = chkStopShow.Checked;
        }

        private void btnStopShow_Click(object sender, EventArgs e)
        {
            // Picking a variable counts as a change, so Apply is turned on.
            PartHelper.SetVarId(btnStopShow, unit.StopShowVID, ref stopShowVarInfo, 1);
            SetBtnApplyEnable(true);
        }
    }
}
