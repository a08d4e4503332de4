/*
 * Edits a send-data function: Load sets the send type and fills the source and destination address
 * buttons for that type. OnOk checks the source, then writes back the type, both variables, the
 * register count and the title.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class SendDataForm : UI.Forms.HMIBaseForm
    {
        private readonly SendDataFunc sendFunc;

        public SendDataForm(SendDataFunc sendFunc)
        {
            InitializeComponent();
            this.sendFunc = sendFunc;
        }

        private void SendDataForm_Load(object sender, EventArgs e)
        {
            // The stored type is selected before the change handler is attached below, so loading
            // does not reset the stored addresses.
            cmbSendType.SelectedIndex = sendFunc.SendType;
            // Both address buttons receive the same type index as the combo box.
            PartHelper.InitAddrButton(tbDataBlock, sendFunc.SrcVarIdRef, sendFunc.SendType);
            PartHelper.InitAddrButton(btnDst, sendFunc.DstVarIdRef, sendFunc.SendType);
            txtRegNum.Value = sendFunc.RegNum;
            // A change of type starts both ends afresh as words or bits.
            cmbSendType.SelectedIndexChanged += (s, a) =>
            {
                PartHelper.InitAddrButton(tbDataBlock, new Hmi.Project.Var.DataVarIdRef(), cmbSendType.SelectedIndex);
                PartHelper.InitAddrButton(btnDst, new Hmi.Project.Var.DataVarIdRef(), cmbSendType.SelectedIndex);
            };
        }


        protected override void OnOk()
        {
            // Only the source is checked; a blank one sets DialogResult to None and returns before
            // anything is written.
            if (string.IsNullOrWhiteSpace(tbDataBlock.Text))
            {
                string msg = "数据块列表不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "发送数据参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            base.OnOk();
            sendFunc.SendType = cmbSendType.SelectedIndex;
            sendFunc.SrcVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)tbDataBlock.Tag;
            sendFunc.DstVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)btnDst.Tag;
            sendFunc.RegNum = (int)txtRegNum.Value;
            sendFunc.SetTitle();
        }


        #region designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion designer code
    }
}
