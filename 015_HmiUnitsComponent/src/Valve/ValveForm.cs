/*
 * Edits a ValveUnit's properties in a dialog built on HMIBaseForm. Form_load copies the valve into
 * the controls and into the three DataVarInfo fields. The address buttons change those fields
 * through PartHelper, and OnOk writes the controls back into the valve. OnApply runs OnOk and
 * hands the valve to the update delegate. It then switches to a deep copy and reloads the form, so
 * later edits go to the copy and not to the object already passed on.
 */
using System;
using System.Drawing;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Valve
{
    /// <summary>
    /// 阀门属性对话框：读写地址、动作、逻辑、方向、速度（常量或地址），外观图片，安全，位置
    /// </summary>
    public partial class ValveForm : HMIBaseForm
    {
        private ValveUnit valve;
        /// <summary>
        /// Working copies, filled through ref calls by Form_load and the address buttons; they
        /// reach the valve only in OnOk.
        /// </summary>
        private DataVarInfo readVarInfo = null;
        private DataVarInfo writeVarInfo = null;
        private DataVarInfo speedVarInfo = null;

        public ValveUnit Valve
        {
            get { return valve; }
            set { valve = value; }
        }

        public ValveForm(ValveUnit valve, UpdatePropertyDel del, bool isoncreat)
        {
            this.valve = valve;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            Load += Form_load;
            updatePropertyDel = del;
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        private void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(valve);
            btnReadVar.Text = PartHelper.InitRegButtonName(valve.ReadVar, ref readVarInfo, 1);
            chkWriteVar.Checked = valve.RWDiffAddrUsed;
            btnWriteVar.Text = PartHelper.InitRegButtonName(valve.WriteVar, ref writeVarInfo, 1);
            btnWriteVar.Enabled = chkWriteVar.Checked;
            // Each pair of radio buttons maps a 0/1 field: 0 checks the first button and any other
            // value checks the second, while OnOk writes back only 0 or 1.
            rbActContinued.Checked = valve.Act == 0;
            rbActReg.Checked = valve.Act != 0;
            rbLogicPos.Checked = valve.Logic == 0;
            rbLogicNeg.Checked = valve.Logic != 0;
            rbDirPos.Checked = valve.Dir == 0;
            rbDirRev.Checked = valve.Dir != 0;
            rbSpCon.Checked = valve.Sp == 0;
            rbSpReg.Checked = valve.Sp != 0;
            cmbSpeed.SelectedItem = Convert.ToString(valve.Speed);
            btnSpeed.Text = PartHelper.InitRegButtonName(valve.SpDataVarId, ref speedVarInfo, 2);
            // Runs after the Sp radio buttons are set, so the constant list or the address button
            // is shown to match them.
            SpeedShowOrHide();
            imgPanel.Init(valve.Key, true);
            securityPanel.SetSecureProperty(valve.Perm);
            locationPanel.SetControlSize(valve);
        }

        protected override void OnOk()
        {
            valve.CtrlDescription = ctrlDescPanel.CtrlDesc;
            PartHelper.UpdateVarIdRef(valve.ReadVar, readVarInfo, valve.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            // The read address always goes through UpdateVarIdRef. The write and speed addresses
            // go through UpdateDataVarId together with their checkbox or radio state.
            PartHelper.UpdateDataVarId(chkWriteVar.Checked, valve.WriteVar, writeVarInfo, valve.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            valve.Act = rbActReg.Checked ? 1 : 0;
            valve.Logic = rbLogicNeg.Checked ? 1 : 0;
            valve.Dir = rbDirRev.Checked ? 1 : 0;
            // With no speed selected, the previous Speed value is kept.
            if (cmbSpeed.SelectedItem != null)
            {
                valve.Speed = Convert.ToInt32(cmbSpeed.SelectedItem);
            }
            PartHelper.UpdateDataVarId(rbSpReg.Checked, valve.SpDataVarId, speedVarInfo, valve.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            // The location panel is applied first, so imgPanel.OnOk receives Width and Height as
            // they stand after it.
            locationPanel.GetControlSize(valve);
            // 图片只在选择有效时替换
            if (imgPanel.OnOk(valve.Width, valve.Height))
            {
                valve.Key = imgPanel.GetResIdRefs();
            }
            securityPanel.GetSecureProperty(valve.Perm, valve.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds, grown by 10 on each side, are invalidated before the change so the
            // area around the old shape is redrawn. Example: a 40x40 valve at (100,100) gives
            // (90,90) with size 60x60.
            Rectangle oldrect = new Rectangle(valve.X - 10, valve.Y - 10, valve.Width + 20, valve.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldrect);
            OnOk();
            updatePropertyDel(valve, 0);
            // The clone is made after the delegate call, so the object handed to updatePropertyDel
            // stays apart from further edits in this dialog. Form_load then refreshes the controls
            // from the clone.
            valve = ObjectClone.DeepClone(valve);
            Form_load(this, new EventArgs());
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(new Rectangle(valve.X, valve.Y, valve.Width, valve.Height));
            SetBtnApplyEnable(false);
        }

        private void btnReadVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnReadVar, valve.ReadVar, ref readVarInfo, 1);
            SetBtnApplyEnable(true);
        }

        private void btnWriteVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnWriteVar, valve.WriteVar, ref writeVarInfo, 1);
            SetBtnApplyEnable(true);
        }

        private void chkWriteVar_CheckedChanged(object sender, EventArgs e)
        {
            btnWriteVar.Enabled = chkWriteVar.Checked;
        }

        private void btnSpeed_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnSpeed, valve.SpDataVarId, ref speedVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        private void rbSpCon_CheckedChanged(object sender, EventArgs e)
        {
            SpeedShowOrHide();
        }

        private void SpeedShowOrHide()
        {
            // Exactly one of the constant list and the address button is visible at a time.
            cmbSpeed.Visible = rbSpCon.Checked;
            btnSpeed.Visible = !rbSpCon.Checked;
        }
    }
}
