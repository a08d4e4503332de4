/*
 * Edits a close-window function: Load copies its action index and window number into the combo box
 * and number box, and OnOk writes them back and refreshes the function's title.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class CloseScreenForm : UI.Forms.HMIBaseForm
    {
        private readonly CloseWinFunc closeFunc;

        public CloseScreenForm(CloseWinFunc closeFunc)
        {
            InitializeComponent();
            this.closeFunc = closeFunc;
        }

        private void CloseWinForm_Load(object sender, EventArgs e)
        {
            cmbAction.SelectedIndex = closeFunc.Action;
            tbWindow.Value = closeFunc.WinNo;
        }


        protected override void OnOk()
        {
            // A blank window box shows an error and sets DialogResult to None before base.OnOk, so
            // the dialog stays open and the function is left unchanged.
            if (string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = "意图关闭的画面不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "关闭画面参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            base.OnOk();
            closeFunc.Action = cmbAction.SelectedIndex;
            closeFunc.WinNo = (int)tbWindow.Value;
            closeFunc.SetTitle();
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
