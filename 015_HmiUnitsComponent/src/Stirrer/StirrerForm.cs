/*
 * Dialog that edits a StirrerUnit in place. The constructor stores the unit, Load copies its
 * fields into the controls, and OnOk writes them back together with variable references, picture,
 * security and position. OnApply pushes the edited unit to the control through the update
 * delegate, then carries on with a deep copy. readVarInfo and speedVarInfo carry the variables
 * picked on the buttons through to OnOk.
 */
using System;
using System.Drawing;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Stirrer
{
    /// <summary>
    /// 搅拌器属性对话框：读地址、逻辑、方向、速度（常量或地址），外观图片，安全，位置
    /// </summary>
    public partial class StirrerForm : HMIBaseForm
    {
        /// <summary>
        /// This is the unit being edited; OnApply swaps it for a deep copy after each apply.
        /// </summary>
        private StirrerUnit stirrer;
        /// <summary>
        /// Set by InitRegButtonName on load and by SetVarId on a click, and read back in OnOk.
        /// </summary>
        private DataVarInfo readVarInfo = null;
        private DataVarInfo speedVarInfo = null;

        public StirrerUnit Stirrer
        {
            get { return stirrer; }
            set { stirrer = value; }
        }

        public StirrerForm(StirrerUnit stirrer, UpdatePropertyDel del, bool isoncreat)
        {
            this.stirrer = stirrer;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Subscribed after InitializeComponent, so the controls exist by the time Form_load
            // fills them.
            Load += Form_load;
            updatePropertyDel = del;
            // Apply starts disabled for a new stirrer and enabled for an existing one; the two
            // variable buttons enable it again.
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        private void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(stirrer);
            btnReadVar.Text = PartHelper.InitRegButtonName(stirrer.ReadVar, ref readVarInfo, 1);
            // Any nonzero Logic, Dir or Sp shows as the second choice, and OnOk writes back only 0
            // or 1, so Dir 2 comes back as 1.
            rbLogicPos.Checked = stirrer.Logic == 0;
            rbLogicNeg.Checked = stirrer.Logic != 0;
            rbDirPos.Checked = stirrer.Dir == 0;
            rbDirRev.Checked = stirrer.Dir != 0;
            rbSpCon.Checked = stirrer.Sp == 0;
            rbSpReg.Checked = stirrer.Sp != 0;
            // The combo item is matched by the speed's text, so Speed 3 selects the item "3".
            cmbSpeed.SelectedItem = Convert.ToString(stirrer.Speed);
            btnSpeed.Text = PartHelper.InitRegButtonName(stirrer.SpDataVarId, ref speedVarInfo, 2);
            SpeedShowOrHide();
            imgPanel.Init(stirrer.Key, true);
            securityPanel.SetSecureProperty(stirrer.Perm);
            locationPanel.SetControlSize(stirrer);
        }

        protected override void OnOk()
        {
            stirrer.CtrlDescription = ctrlDescPanel.CtrlDesc;
            PartHelper.UpdateVarIdRef(stirrer.ReadVar, readVarInfo, stirrer.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            stirrer.Logic = rbLogicNeg.Checked ? 1 : 0;
            stirrer.Dir = rbDirRev.Checked ? 1 : 0;
            // With no item selected, the stored speed is kept unchanged.
            if (cmbSpeed.SelectedItem != null)
            {
                stirrer.Speed = Convert.ToInt32(cmbSpeed.SelectedItem);
            }
            PartHelper.UpdateDataVarId(rbSpReg.Checked, stirrer.SpDataVarId, speedVarInfo, stirrer.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            locationPanel.GetControlSize(stirrer);
            // 图片只在选择有效时替换
            if (imgPanel.OnOk(stirrer.Width, stirrer.Height))
            {
                stirrer.Key = imgPanel.GetResIdRefs();
            }
            securityPanel.GetSecureProperty(stirrer.Perm, stirrer.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds are grown by 10 on every side: X 100, Y 50, 40x40 gives (90, 40, 60,
            // 60). They are invalidated before the edit so the former size and place get
            // repainted.
            Rectangle oldrect = new Rectangle(stirrer.X - 10, stirrer.Y - 10, stirrer.Width + 20, stirrer.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldrect);
            // Order matters: write the controls into the unit, hand it to the control, then clone
            // it so the dialog no longer shares the object just applied.
            OnOk();
            updatePropertyDel(stirrer, 0);
            stirrer = ObjectClone.DeepClone(stirrer);
            // Reloading from the clone keeps the controls and both variable infos in step with it.
            Form_load(this, new EventArgs());
            // The new bounds are repainted without the margin.
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(new Rectangle(stirrer.X, stirrer.Y, stirrer.Width, stirrer.Height));
            SetBtnApplyEnable(false);
        }

        private void btnReadVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnReadVar, stirrer.ReadVar, ref readVarInfo, 1);
            SetBtnApplyEnable(true);
        }

        private void btnSpeed_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnSpeed, stirrer.SpDataVarId, ref speedVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        /// <summary>
        /// This reads rbSpCon's current state, so the one handler covers it turning on and turning
        /// off.
        /// </summary>
        private void rbSpCon_CheckedChanged(object sender, EventArgs e)
        {
            SpeedShowOrHide();
        }

        /// <summary>
        /// Constant speed shows the combo and register speed shows the variable button; exactly one
        /// of the two is visible.
        /// </summary>
        private void SpeedShowOrHide()
        {
            cmbSpeed.Visible = rbSpCon.Checked;
            btnSpeed.Visible = !rbSpCon.Checked;
        }
    }
}
