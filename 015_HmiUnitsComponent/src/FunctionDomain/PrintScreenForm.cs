using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    // 打印功能块界面
    public partial class PrintScreenForm : UI.Forms.HMIBaseForm
    {
        public PrintScreenForm(PrintScreenFunc printFunc)
        {
            InitializeComponent();

        }

        void PrintScreenForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Checked in order: report number, report form, recipe, screen. Each field is required
        /// only when its checkbox is checked, and whitespace counts as empty. The first failure
        /// shows an error and returns before base.OnOk, so the dialog stays open.
        /// </summary>
        protected override void OnOk()
        {
            // 检查参数输入
            if (chkReportForm.Checked && string.IsNullOrWhiteSpace(tbReportFormNo.Text))
            {
                string msg = "打印报表的序号不能为空";
                UITable.CustomMessageBox.ShowDialog(UIStringManager.GetInstance().GetUIString(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error,5);
                return;
            }
            // A checked report needs both the report number and the report form.
            if (chkReportForm.Checked && string.IsNullOrWhiteSpace(tbReportForm.Text))
            {
                string msg = @"""打印填入数据的报表""的值不能为空";
                UITable.CustomMessageBox.ShowDialog(UIStringManager.GetInstance().GetUIString(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
                return;
            }
            if (chkRecipe.Checked && string.IsNullOrWhiteSpace(tbRecipeForm.Text))
            {
                string msg = @"""打印配方"" 的值不能为空";
                UITable.CustomMessageBox.ShowDialog(UIStringManager.GetInstance().GetUIString(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
                return;
            }
            if (chkScreen.Checked && string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = @"""打印画面"" 的值不能为空";
                UITable.CustomMessageBox.ShowDialog(UIStringManager.GetInstance().GetUIString(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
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

        
		
		#region Pinter
        void InitializeComponent()
        {
        }
		#endregion
    }
}
