using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class OpenWinForm : UI.Forms.HMIBaseForm
    {
        public OpenWinForm(OpenWinFunc openFunc)
        {
            InitializeComponent();

        }

        private void OpenWinForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// A window to open must be named. Whitespace counts as empty, and on failure the dialog
        /// stays open without saving.
        /// </summary>
        protected override void OnOk()
        {
            if (string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = "意图打开的画面不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "打开画面参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            base.OnOk();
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
