/*
 * Property dialog for a motor: Form_load fills the controls from MotorData, and OnOk writes them
 * back into that same object. The control-sign variable picked with btnCtlSign is held in
 * ctlSignVarInfo and reaches data.DataCtlSign only in OnOk. The blink check box turns the blink
 * state and frequency inputs on or off.
 */
using System;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Motor
{
    /// <summary>
    /// 电机属性对话框：状态地址、控制逻辑、闪烁、各状态图片、安全、位置；直接修改传入的数据
    /// </summary>
    public partial class MotorForm : HMIBaseForm
    {
        private MotorData data;
        private DataVarInfo ctlSignVarInfo = null;

        public MotorForm(MotorData data)
        {
            this.data = data;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += Form_load;
        }

        private void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(data);
            // The type 1 used here and in SetVarId has the same value as InfomationType.Set.
            btnCtlSign.Text = PartHelper.InitRegButtonName(data.DataCtlSign, ref ctlSignVarInfo, 1);
            // Any non-zero CtlLogic or BlinkState selects the second radio button, and OnOk stores
            // it back as 1.
            rbLogicPos.Checked = data.CtlLogic == 0;
            rbLogicNeg.Checked = data.CtlLogic != 0;
            chkUseBlink.Checked = data.UseBlink;
            rbBlinkOn.Checked = data.BlinkState == 0;
            rbBlinkOff.Checked = data.BlinkState != 0;
            // The float frequency is clamped into the spin box range, because an out-of-range
            // Value throws.
            nudBlinkFrequency.Value = Math.Max(nudBlinkFrequency.Minimum, Math.Min(nudBlinkFrequency.Maximum, (decimal)data.BlinkFrequency));
            SetBlinkEnable();
            imgPanel.Init(data.KeyImgs, true);
            securityPanel.SetSecureProperty(data.Perm);
            locationPanel.SetControlSize(data);
        }

        protected override void OnOk()
        {
            data.CtrlDescription = ctrlDescPanel.CtrlDesc;
            PartHelper.UpdateVarIdRef(data.DataCtlSign, ctlSignVarInfo, data.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            data.CtlLogic = rbLogicNeg.Checked ? 1 : 0;
            data.UseBlink = chkUseBlink.Checked;
            data.BlinkState = rbBlinkOff.Checked ? 1 : 0;
            data.BlinkFrequency = (float)nudBlinkFrequency.Value;
            // Size is read before the images so imgPanel.OnOk gets the new width and height.
            // KeyImgs is replaced only when that call returns true.
            locationPanel.GetControlSize(data);
            if (imgPanel.OnOk(data.Width, data.Height))
            {
                data.KeyImgs = imgPanel.GetResIdRefs();
            }
            securityPanel.GetSecureProperty(data.Perm, data.CtrlName);
            base.OnOk();
        }

        private void btnCtlSign_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnCtlSign, data.DataCtlSign, ref ctlSignVarInfo, 1);
        }

        private void chkUseBlink_CheckedChanged(object sender, EventArgs e)
        {
            SetBlinkEnable();
        }

        private void SetBlinkEnable()
        {
            rbBlinkOn.Enabled = rbBlinkOff.Enabled = nudBlinkFrequency.Enabled = chkUseBlink.Checked;
        }
    }
}
