/*
 * Edits a PieChartUnit in a dialog: Form_load copies the channel count, each channel's address
 * info and the display settings into the controls, clamping numbers to each box's range, and OnOk
 * writes them back once the angles pass CheckAngles. Channel edits act on the unit at once:
 * nudNum_ValueChanged resizes its Channels and ReadVar arrays together with varInfos, and the
 * color pickers write into the selected channel. OnApply commits, pushes the unit through
 * updatePropertyDel, then goes on editing a deep clone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.PieChart
{
    /// <summary>
    /// 饼图属性对话框：通道数、各通道地址与颜色、起止角度、方向、内径、透明度、颜色、数据显示格式、安全、位置
    /// </summary>
    public partial class PieChartForm : HMIBaseForm
    {
        private PieChartUnit pieChart;
        /// <summary>
        /// Address infos chosen per channel, index-aligned with pieChart.ReadVar; they reach
        /// ReadVar only in OnOk.
        /// </summary>
        private DataVarInfo[] varInfos;
        /// <summary>
        /// True while Form_load fills controls, so that setting nudNum does not resize the channel
        /// arrays.
        /// </summary>
        private bool loading;

        public PieChartUnit PieChart
        {
            get { return pieChart; }
            set { pieChart = value; }
        }

        public PieChartForm(PieChartUnit pieChart, UpdatePropertyDel del, bool isoncreat)
        {
            // The unit is stored before InitializeComponent so it is set before any control
            // exists.
            this.pieChart = pieChart;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += Form_load;
            updatePropertyDel = del;
            // A new control starts with Apply disabled, and only an existing control gets
            // PartHelper.UpdateEvent.
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        private void Form_load(object sender, EventArgs e)
        {
            loading = true;
            ctrlDescPanel.SetCtrlIdAndDesc(pieChart);
            // Sized to pieChart.Num, so ReadVar must hold at least Num entries.
            varInfos = new DataVarInfo[pieChart.Num];
            for (int i = 0; i < pieChart.Num; i++)
            {
                varInfos[i] = pieChart.ReadVar[i].VarInfo;
            }
            // Clamped because a NumericUpDown rejects a value outside Minimum..Maximum.
            nudNum.Value = Math.Max(nudNum.Minimum, Math.Min(nudNum.Maximum, pieChart.Num));
            FillChannelList();
            nudStartAngle.Value = pieChart.StartAngle;
            nudEndAngle.Value = pieChart.EndAngle;
            rbDirCW.Checked = pieChart.Dir == 0;
            rbDirCCW.Checked = pieChart.Dir != 0;
            nudRad.Value = Math.Max(nudRad.Minimum, Math.Min(nudRad.Maximum, pieChart.Rad));
            nudAlpha.Value = Math.Max(nudAlpha.Minimum, Math.Min(nudAlpha.Maximum, pieChart.Alpha));
            cbcpBorderColor.Color = ConvertHelper.IntToColor(pieChart.BorderColor);
            cbcpInnerColor.Color = ConvertHelper.IntToColor(pieChart.InnerColor);
            cbcpCBorderColor.Color = ConvertHelper.IntToColor(pieChart.CBorderColor);
            // A stored Mod past the last item selects the last item; a negative one selects item
            // 0.
            cmbMod.SelectedIndex = Math.Max(0, Math.Min(cmbMod.Items.Count - 1, pieChart.DataFormat.Mod));
            nudAct.Value = Math.Max(nudAct.Minimum, Math.Min(nudAct.Maximum, pieChart.DataFormat.Act));
            nudBct.Value = Math.Max(nudBct.Minimum, Math.Min(nudBct.Maximum, pieChart.DataFormat.Bct));
            securityPanel.SetSecureProperty(pieChart.Perm);
            locationPanel.SetControlSize(pieChart);
            loading = false;
        }

        private void FillChannelList()
        {
            lstChannels.Items.Clear();
            for (int i = 0; i < pieChart.Num; i++)
            {
                lstChannels.Items.Add(string.Format("{0}: {1}", i + 1, varInfos[i] == null ? string.Empty : PartHelper.GetVarInfoName(varInfos[i])));
            }
            // Selecting index 0 loads the first channel's colors through
            // lstChannels_SelectedIndexChanged; with no channels nothing is selected.
            lstChannels.SelectedIndex = pieChart.Num > 0 ? 0 : -1;
        }

        protected override void OnOk()
        {
            if (!CheckAngles())
            {
                // Setting DialogResult to None keeps the dialog open so the angles can be
                // corrected.
                DialogResult = DialogResult.None;
                return;
            }
            pieChart.CtrlDescription = ctrlDescPanel.CtrlDesc;
            for (int i = 0; i < pieChart.Num; i++)
            {
                // Each channel's chosen info is handed to PartHelper.UpdateVarIdRef with its
                // ReadVar entry, the control name and the current screen id.
                PartHelper.UpdateVarIdRef(pieChart.ReadVar[i], varInfos[i], pieChart.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            pieChart.StartAngle = (int)nudStartAngle.Value;
            pieChart.EndAngle = (int)nudEndAngle.Value;
            // Counterclockwise is stored as 1 and clockwise as 0, matching Form_load, where any
            // nonzero Dir counts as counterclockwise.
            pieChart.Dir = rbDirCCW.Checked ? 1 : 0;
            pieChart.Rad = (int)nudRad.Value;
            pieChart.Alpha = (int)nudAlpha.Value;
            pieChart.BorderColor = ConvertHelper.ColorToInt(cbcpBorderColor.Color);
            pieChart.InnerColor = ConvertHelper.ColorToInt(cbcpInnerColor.Color);
            pieChart.CBorderColor = ConvertHelper.ColorToInt(cbcpCBorderColor.Color);
            pieChart.DataFormat.Mod = cmbMod.SelectedIndex;
            pieChart.DataFormat.Act = (int)nudAct.Value;
            pieChart.DataFormat.Bct = (int)nudBct.Value;
            locationPanel.GetControlSize(pieChart);
            securityPanel.GetSecureProperty(pieChart.Perm, pieChart.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The angle check runs before OnOk, so an invalid pair leaves the unit and the
            // delegate untouched.
            if (!CheckAngles())
            {
                return;
            }
            OnOk();
            updatePropertyDel(pieChart, 0);
            // After the delegate has taken the committed unit, the dialog switches to a deep clone
            // so later edits do not reach the applied object; Form_load then reloads from the
            // clone.
            pieChart = ObjectClone.DeepClone(pieChart);
            Form_load(this, new EventArgs());
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(new Rectangle(pieChart.X, pieChart.Y, pieChart.Width, pieChart.Height));
            // Keeps the dialog open after Apply, because OnOk ends in base.OnOk.
            DialogResult = DialogResult.None;
            SetBtnApplyEnable(false);
        }

        /// <summary>
        /// 起止角度相同时没有可画的扇形
        /// </summary>
        private bool CheckAngles()
        {
            if (nudStartAngle.Value == nudEndAngle.Value)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("起始角度与结束角度不能相同"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通道数改变：增加的通道取默认颜色，减少的通道释放其地址
        /// </summary>
        private void nudNum_ValueChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            // Example: going from 3 to 5 channels fills indexes 3 and 4 with new channels and
            // empty refs; going from 5 to 3 releases refs 3 and 4.
            int num = (int)nudNum.Value;
            int old = pieChart.Num;
            Channel[] channels = pieChart.Channels;
            DataVarIdRef[] readVar = pieChart.ReadVar;
            Array.Resize(ref channels, num);
            Array.Resize(ref readVar, num);
            Array.Resize(ref varInfos, num);
            for (int i = old; i < num; i++)
            {
                // Colors cycle through defaultColors; with 4 defaults, channel index 5 takes
                // defaultColors[1].
                channels[i] = new Channel(ConvertHelper.ColorToInt(Color.Black), pieChart.defaultColors[i % pieChart.defaultColors.Length]);
                readVar[i] = new DataVarIdRef();
            }
            for (int i = num; i < old; i++)
            {
                PartHelper.UpdateVarIdRef(pieChart.ReadVar[i], null, pieChart.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            pieChart.Channels = channels;
            pieChart.ReadVar = readVar;
            pieChart.Num = num;
            FillChannelList();
        }

        private void lstChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = lstChannels.SelectedIndex;
            if (i < 0)
                return;
            cbcpFontColor.Color = ConvertHelper.IntToColor(pieChart.Channels[i].FontColor);
            cbcpBackColor.Color = ConvertHelper.IntToColor(pieChart.Channels[i].BackColor);
        }

        private void btnChannelVar_Click(object sender, EventArgs e)
        {
            int i = lstChannels.SelectedIndex;
            if (i < 0)
                return;
            // varInfos[i] is updated through ref, then the list entry is rewritten so it shows the
            // new address.
            PartHelper.SetVarId(btnChannelVar, pieChart.ReadVar[i], ref varInfos[i], 0);
            lstChannels.Items[i] = string.Format("{0}: {1}", i + 1, PartHelper.GetVarInfoName(varInfos[i]));
            SetBtnApplyEnable(true);
        }

        private void cbcpChannelColor_SelectedColorChanged(object sender, EventArgs e)
        {
            int i = lstChannels.SelectedIndex;
            if (i < 0)
                return;
            // Both pickers are written back on any color change, so the selected channel takes the
            // pair the pickers currently show.
            pieChart.Channels[i].FontColor = ConvertHelper.ColorToInt(cbcpFontColor.Color);
            pieChart.Channels[i].BackColor = ConvertHelper.ColorToInt(cbcpBackColor.Color);
        }
    }
}
