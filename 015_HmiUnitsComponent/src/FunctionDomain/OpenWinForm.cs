/*
 * Edits an open-window function: Load fills the action, the window number that action uses and the
 * password flag. OnOk checks the window box, then writes them back and refreshes the title.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class OpenWinForm : UI.Forms.HMIBaseForm
    {
        private readonly OpenWinFunc openFunc;

        public OpenWinForm(OpenWinFunc openFunc)
        {
            InitializeComponent();
            this.openFunc = openFunc;
        }

        private void OpenWinForm_Load(object sender, EventArgs e)
        {
            cmbAction.SelectedIndex = openFunc.Action;
            // Action 0 opens the exchange window, 1 pops up a window; the box shows the one in use.
            tbWindow.Value = openFunc.Action == 1 ? openFunc.PopUpWinNo : openFunc.ExchangeWinNo;
            chkPsw.Checked = openFunc.PswUsed;
        }


        protected override void OnOk()
        {
            // Blank window text sets DialogResult to None and returns before base.OnOk, leaving
            // the function untouched.
            if (string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = "意图打开的画面不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "打开画面参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            base.OnOk();
            openFunc.Action = cmbAction.SelectedIndex;
            // Only the field for the chosen action is overwritten, so a switch from action 1 to 0
            // leaves the old PopUpWinNo stored.
            if (openFunc.Action == 1)
                openFunc.PopUpWinNo = (int)tbWindow.Value;
            else
                openFunc.ExchangeWinNo = (int)tbWindow.Value;
            openFunc.PswUsed = chkPsw.Checked;
            openFunc.SetTitle();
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
