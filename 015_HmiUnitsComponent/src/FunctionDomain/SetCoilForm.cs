/*
 * Edits a set-coil function: Load binds the address button with type index 1 and selects the
 * stored option. OnOk checks both fields, then writes back the address variable, the option index
 * and a fresh title.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class SetCoilForm : UI.Forms.HMIBaseForm
    {
        private readonly SetCoilFunc coilFunc;

        public SetCoilForm(SetCoilFunc coilFunc)
        {
            InitializeComponent();
            this.coilFunc = coilFunc;
        }

        private void CoilSetForm_Load(object sender, EventArgs e)
        {
            PartHelper.InitAddrButton(tbAddress, coilFunc.WriteVarIdRef, 1);
            tbVal.SelectedIndex = coilFunc.Opt;
        }


        protected override void OnOk()
        {
            // Address is checked before value; each failure sets DialogResult to None and returns,
            // so nothing is written.
            if (string.IsNullOrWhiteSpace(tbAddress.Text))
            {
                string msg = "意图操作的地址不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "设定参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            if (string.IsNullOrWhiteSpace(tbVal.Text))
            {
                string msg = "需要写入的数据不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "设定参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            base.OnOk();
            coilFunc.WriteVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)tbAddress.Tag;
            // The option is stored as the list index, the same index Load selects from Opt.
            coilFunc.Opt = tbVal.SelectedIndex;
            coilFunc.SetTitle();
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
