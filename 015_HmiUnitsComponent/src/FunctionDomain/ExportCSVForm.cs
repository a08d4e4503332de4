using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class ExportCSVForm : UI.Forms.HMIBaseForm
    {
        public ExportCSVForm(ExportCSVFunc exportFunc)
        {
            InitializeComponent();

        }

        private void ExportCSVForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The data block list is checked before the export path. Only the first missing field is
        /// reported, and base.OnOk is not reached.
        /// </summary>
        protected override void OnOk()
        {
            if (string.IsNullOrWhiteSpace(tbDataBlock.Text))
            {
                string msg = "需要导出的数据块列表不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrWhiteSpace(tbCSVPath.Text))
            {
                string msg = "导出地址不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
