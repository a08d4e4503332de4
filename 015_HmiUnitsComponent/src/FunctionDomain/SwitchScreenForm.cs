/*
 * Edits a switch-screen function: Load copies action, window number and password flag into the
 * controls. OnOk writes all three back and refreshes the title, with no check on empty input.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class SwitchScreenForm : UI.Forms.HMIBaseForm
    {
        private readonly SwitchScreenFunc switchFunc;

        public SwitchScreenForm(SwitchScreenFunc switchFunc)
        {
            InitializeComponent();
            this.switchFunc = switchFunc;
        }

        private void SwitchScreenForm_Load(object sender, EventArgs e)
        {
            cmbAction.SelectedIndex = switchFunc.Action;
            tbWindow.Value = switchFunc.WinNo;
            chkPsw.Checked = switchFunc.PswUsed;
        }


        protected override void OnOk()
        {
            // base.OnOk runs first here, and the values are written after it.
            base.OnOk();
            switchFunc.Action = cmbAction.SelectedIndex;
            switchFunc.WinNo = (int)tbWindow.Value;
            switchFunc.PswUsed = chkPsw.Checked;
            switchFunc.SetTitle();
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
