using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class SendDataForm : UI.Forms.HMIBaseForm
    {
        public SendDataForm(SendDataFunc sendFunc)
        {
            InitializeComponent();

        }

        private void SendDataForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The data block list is required; whitespace counts as empty. On failure the dialog stays
        /// open without saving.
        /// </summary>
        protected override void OnOk()
        {
            if (string.IsNullOrWhiteSpace(tbDataBlock.Text))
            {
                string msg = "数据块列表不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "发送数据参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
