using System;
using System.Drawing;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.WaterPump
{
    /// <summary>
    /// 水泵属性对话框：读地址、逻辑、方向、速度（常量或地址），外观图片，安全，位置
    /// </summary>
    public partial class WaterPumpForm : HMIBaseForm
    {
        private WaterPumpUnit waterPump;
        private DataVarInfo readVarInfo = null;
        private DataVarInfo speedVarInfo = null;

        public WaterPumpUnit WaterPump
        {
            get { return waterPump; }
            set { waterPump = value; }
        }

        public WaterPumpForm(WaterPumpUnit waterPump, UpdatePropertyDel del, bool isoncreat)
        {
            this.waterPump = waterPump;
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
            ctrlDescPanel.SetCtrlIdAndDesc(waterPump);
            btnReadVar.Text = PartHelper.InitRegButtonName(waterPump.ReadVar, ref readVarInfo, 1);
            rbLogicPos.Checked = waterPump.Logic == 0;
            rbLogicNeg.Checked = waterPump.Logic != 0;
            rbDirPos.Checked = waterPump.Dir == 0;
            rbDirRev.Checked = waterPump.Dir != 0;
            rbSpCon.Checked = waterPump.Sp == 0;
            rbSpReg.Checked = waterPump.Sp != 0;
            cmbSpeed.SelectedItem = Convert.ToString(waterPump.Speed);
            btnSpeed.Text = PartHelper.InitRegButtonName(waterPump.SpDataVarId, ref speedVarInfo, 2);
            SpeedShowOrHide();
            imgPanel.Init(waterPump.Key, true);
            securityPanel.SetSecureProperty(waterPump.Perm);
            locationPanel.SetControlSize(waterPump);
        }

        protected override void OnOk()
        {
            waterPump.CtrlDescription = ctrlDescPanel.CtrlDesc;
            PartHelper.UpdateVarIdRef(waterPump.ReadVar, readVarInfo, waterPump.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            waterPump.Logic = rbLogicNeg.Checked ? 1 : 0;
            waterPump.Dir = rbDirRev.Checked ? 1 : 0;
            if (cmbSpeed.SelectedItem != null)
            {
                waterPump.Speed = Convert.ToInt32(cmbSpeed.SelectedItem);
            }
            PartHelper.UpdateDataVarId(rbSpReg.Checked, waterPump.SpDataVarId, speedVarInfo, waterPump.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            locationPanel.GetControlSize(waterPump);
            // 图片只在选择有效时替换
            if (imgPanel.OnOk(waterPump.Width, waterPump.Height))
            {
                waterPump.Key = imgPanel.GetResIdRefs();
            }
            securityPanel.GetSecureProperty(waterPump.Perm, waterPump.CtrlName);
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            Rectangle oldrect = new Rectangle(waterPump.X - 10, waterPump.Y - 10, waterPump.Width + 20, waterPump.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldrect);
            OnOk();
            updatePropertyDel(waterPump, 0);
            waterPump = ObjectClone.DeepClone(waterPump);
            Form_load(this, new EventArgs());
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(new Rectangle(waterPump.X, waterPump.Y, waterPump.Width, waterPump.Height));
            SetBtnApplyEnable(false);
        }

        private void btnReadVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnReadVar, waterPump.ReadVar, ref readVarInfo, 1);
            SetBtnApplyEnable(true);
        }

        private void btnSpeed_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnSpeed, waterPump.SpDataVarId, ref speedVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        private void rbSpCon_CheckedChanged(object sender, EventArgs e)
        {
            SpeedShowOrHide();
        }

        private void SpeedShowOrHide()
        {
            cmbSpeed.Visible = rbSpCon.Checked;
            btnSpeed.Visible = !rbSpCon.Checked;
        }
    }
}
