/*
 * Binds a FluidData to the fluid properties dialog. Form_load copies each field into the controls,
 * clamping numbers and list indexes into range, and OnOk copies the controls back and resolves the
 * speed and read addresses through PartHelper. The two DataVarInfo fields carry address picks from
 * the button handlers to OnOk. OnApply writes the values, hands them to the update delegate and
 * the attached control, then reloads the dialog from a clone of the data.
 */
using System;
using System.Drawing;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Fluid
{
    /// <summary>
    /// 流体（管道）属性对话框：流动方向、速度（常量或地址）、流动条件地址、管道与液体宽度、外框、背景、格栅、安全
    /// </summary>
    public partial class FluidForm : HMIBaseForm
    {
        private FluidData fluid;
        /// <summary>
        /// Set only through SetCtrl and may stay null; OnApply checks it before each use.
        /// </summary>
        private FluidControl ctrl;
        /// <summary>
        /// Filled by InitRegButtonName on load and by SetVarId on a button click, both through ref,
        /// then read by UpdateDataVarId in OnOk.
        /// </summary>
        private DataVarInfo speedVarInfo = null;
        private DataVarInfo readVarInfo = null;

        public FluidData FluidValue
        {
            get { return fluid; }
            set { fluid = value; }
        }

        public FluidForm(FluidData fluid, UpdatePropertyDel del, bool isoncreat)
        {
            this.fluid = fluid;
            // Load is hooked after InitializeComponent, so Form_load fills controls that already
            // exist.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += Form_load;
            updatePropertyDel = del;
            // Apply starts disabled while the part is being created, and enabled when an existing
            // part is edited.
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        public void SetCtrl(FluidControl ctrl)
        {
            this.ctrl = ctrl;
        }

        /// <summary>
        /// Keeps a stored value inside the control's range, because setting NumericUpDown.Value out
        /// of range throws. With Minimum 0 and Maximum 100, a value of 150 gives Min(100,150)=100,
        /// then Max(0,100)=100.
        /// </summary>
        private static decimal Clamp(System.Windows.Forms.NumericUpDown nud, decimal value)
        {
            return Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        private void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(fluid);
            rbDirForward.Checked = fluid.FlowDirection == 0;
            rbDirReverse.Checked = fluid.FlowDirection != 0;
            rbSpeedConst.Checked = !fluid.UseAddrFlowSpeed;
            rbSpeedAddr.Checked = fluid.UseAddrFlowSpeed;
            nudFlowSpeed.Value = Clamp(nudFlowSpeed, fluid.FlowSpeed);
            btnFlowSpeed.Text = PartHelper.InitRegButtonName(fluid.FlowSpeedData, ref speedVarInfo, 2);
            btnReadAddr.Text = PartHelper.InitRegButtonName(fluid.ReadAddr, ref readVarInfo, 1);
            // Same clamp for list indexes: with three items, a stored 5 gives Min(2,5)=2, and -1
            // gives Max(0,-1)=0.
            cmbFlowCondition.SelectedIndex = Math.Max(0, Math.Min(cmbFlowCondition.Items.Count - 1, fluid.FlowCondition));
            cmbFlowMode.SelectedIndex = Math.Max(0, Math.Min(cmbFlowMode.Items.Count - 1, fluid.FlowMode));
            nudCatheterWidget.Value = Clamp(nudCatheterWidget, fluid.CatheterWidget);
            nudWidgetPercent.Value = Clamp(nudWidgetPercent, fluid.WidgetPercent);
            chkShowCatheterFrame.Checked = fluid.ShowCatheterFrame;
            nudFrameWidgetPecent.Value = Clamp(nudFrameWidgetPecent, fluid.CatheterFrameWidgetPecent);
            cbcpFrameColor.Color = ConvertHelper.IntToColor(fluid.CatheterFrameColor);
            chkShowCatheterBack.Checked = fluid.ShowCatheterBack;
            cbcpBackColor.Color = ConvertHelper.IntToColor(fluid.CatherBackColor);
            cmbSliderType.SelectedIndex = Math.Max(0, Math.Min(cmbSliderType.Items.Count - 1, fluid.SliderType));
            nudSliderWidget.Value = Clamp(nudSliderWidget, fluid.SliderWidget);
            nudSliderLength.Value = Clamp(nudSliderLength, fluid.SliderLength);
            nudSliderInterval.Value = Clamp(nudSliderInterval, fluid.SliderIntervalWidget);
            cbcpSliderColor.Color = ConvertHelper.IntToColor(fluid.SliderColor);
            chkDynamicalSliderColor.Checked = fluid.UseDynamicalSliderColor;
            cbcpSliderColorOff.Color = ConvertHelper.IntToColor(fluid.SliderColorOff);
            // Runs after the radio buttons, combo and check box are set, since it reads their
            // state.
            SetSpeedEnable();
            securityPanel.SetSecureProperty(fluid.Perm);
        }

        protected override void OnOk()
        {
            fluid.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // The current window id is passed to both UpdateDataVarId calls below.
            int winNo = UIHelper.Ins.CurObvitec.ObvitecId;
            fluid.FlowDirection = rbDirReverse.Checked ? 1 : 0;
            fluid.UseAddrFlowSpeed = rbSpeedAddr.Checked;
            fluid.FlowSpeed = (int)nudFlowSpeed.Value;
            // The first argument says whether the address is in use, so the constant-speed choice
            // passes false.
            PartHelper.UpdateDataVarId(fluid.UseAddrFlowSpeed, fluid.FlowSpeedData, speedVarInfo, fluid.CtrlName, winNo);
            // Must be stored before the next call, which reads FlowCondition to decide whether
            // ReadAddr is used.
            fluid.FlowCondition = cmbFlowCondition.SelectedIndex;
            // 流动条件 0 为一直流动，不用地址
            PartHelper.UpdateDataVarId(fluid.FlowCondition != 0, fluid.ReadAddr, readVarInfo, fluid.CtrlName, winNo);
            fluid.FlowMode = cmbFlowMode.SelectedIndex;
            fluid.CatheterWidget = (int)nudCatheterWidget.Value;
            fluid.WidgetPercent = (int)nudWidgetPercent.Value;
            fluid.ShowCatheterFrame = chkShowCatheterFrame.Checked;
            fluid.CatheterFrameWidgetPecent = (int)nudFrameWidgetPecent.Value;
            fluid.CatheterFrameColor = ConvertHelper.ColorToInt(cbcpFrameColor.Color);
            fluid.ShowCatheterBack = chkShowCatheterBack.Checked;
            fluid.CatherBackColor = ConvertHelper.ColorToInt(cbcpBackColor.Color);
            fluid.SliderType = cmbSliderType.SelectedIndex;
            fluid.SliderWidget = (int)nudSliderWidget.Value;
            fluid.SliderLength = (int)nudSliderLength.Value;
            fluid.SliderIntervalWidget = (int)nudSliderInterval.Value;
            fluid.SliderColor = ConvertHelper.ColorToInt(cbcpSliderColor.Color);
            fluid.UseDynamicalSliderColor = chkDynamicalSliderColor.Checked;
            fluid.SliderColorOff = ConvertHelper.ColorToInt(cbcpSliderColorOff.Color);
            securityPanel.GetSecureProperty(fluid.Perm, fluid.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            // The flag stays set for the whole apply and is cleared only at the end; with no
            // control attached it is skipped.
            if (ctrl != null) ctrl.isUpdateProperty = true;
            base.OnApply();
            // OnOk writes the controls into fluid before the delegate and SaveAndRefresh receive
            // it.
            OnOk();
            updatePropertyDel(fluid, 0);
            if (ctrl != null)
            {
                ctrl.SaveAndRefresh(fluid);
            }
            // fluid is reassigned to the clone and the controls are reloaded from it, so later
            // edits act on the returned object and not on the one just handed out.
            fluid = ObjectClone.DeepClone(fluid);
            Form_load(this, new EventArgs());
            SetBtnApplyEnable(false);
            if (ctrl != null) ctrl.isUpdateProperty = false;
        }

        private void SetSpeedEnable()
        {
            nudFlowSpeed.Visible = rbSpeedConst.Checked;
            btnFlowSpeed.Visible = !rbSpeedConst.Checked;
            // Matches OnOk: the read address only counts when the flow condition is not zero.
            btnReadAddr.Enabled = cmbFlowCondition.SelectedIndex != 0;
            cbcpSliderColorOff.Enabled = chkDynamicalSliderColor.Checked;
        }

        /// <summary>
        /// Shared handler that reapplies the visibility and enable rules after any option changes.
        /// </summary>
        private void Option_Changed(object sender, EventArgs e)
        {
            SetSpeedEnable();
        }

        private void btnFlowSpeed_Click(object sender, EventArgs e)
        {
            // Edits fluid.FlowSpeedData directly and refreshes speedVarInfo and the button text;
            // the result is only resolved in OnOk.
            PartHelper.SetVarId(btnFlowSpeed, fluid.FlowSpeedData, ref speedVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        private void btnReadAddr_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnReadAddr, fluid.ReadAddr, ref readVarInfo, 1);
            SetBtnApplyEnable(true);
        }
    }
}
