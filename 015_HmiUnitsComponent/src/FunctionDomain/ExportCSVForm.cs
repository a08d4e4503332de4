/*
 * Edits a CSV export function: Load fills the path box, the data-block address button and the size
 * from the function. OnOk checks the two text fields, then writes back the path, the address
 * control's variable, the size and a fresh title.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class ExportCSVForm : UI.Forms.HMIBaseForm
    {
        private readonly ExportCSVFunc exportFunc;

        public ExportCSVForm(ExportCSVFunc exportFunc)
        {
            InitializeComponent();
            this.exportFunc = exportFunc;
        }

        private void ExportCSVForm_Load(object sender, EventArgs e)
        {
            tbCSVPath.Text = exportFunc.NameType.Name;
            PartHelper.InitAddrButton(tbDataBlock, exportFunc.OrgVarIdRef, 0);
            txtDataSize.Value = exportFunc.DataSize;
        }


        protected override void OnOk()
        {
            // The data block is checked before the path; the first blank one shows its error, sets
            // DialogResult to None and returns, so nothing is written.
            if (string.IsNullOrWhiteSpace(tbDataBlock.Text))
            {
                string msg = "需要导出的数据块列表不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            if (string.IsNullOrWhiteSpace(tbCSVPath.Text))
            {
                string msg = "导出地址不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            base.OnOk();
            exportFunc.NameType.Name = tbCSVPath.Text;
            // The chosen variable is read from the address control's Tag; its Text is only checked
            // for blankness.
            exportFunc.OrgVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)tbDataBlock.Tag;
            exportFunc.DataSize = (int)txtDataSize.Value;
            exportFunc.SetTitle();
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
