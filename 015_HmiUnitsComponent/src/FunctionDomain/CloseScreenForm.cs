using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class CloseScreenForm : UI.Forms.HMIBaseForm
    {
        public CloseScreenForm(CloseWinFunc closeFunc)
        {
            InitializeComponent();

        }

        private void CloseWinForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// A window must be named. Whitespace counts as empty, and on failure the dialog stays open
        /// without saving.
        /// </summary>
        protected override void OnOk()
        {
            if (string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = "意图关闭的画面不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "关闭画面参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
