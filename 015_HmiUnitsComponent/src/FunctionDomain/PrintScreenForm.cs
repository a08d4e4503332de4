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
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A checked report needs both the report number and the report form.
            if (chkReportForm.Checked && string.IsNullOrWhiteSpace(tbReportForm.Text))
            {
                string msg = @"""打印填入数据的报表""的值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chkRecipe.Checked && string.IsNullOrWhiteSpace(tbRecipeForm.Text))
            {
                string msg = @"""打印配方"" 的值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chkScreen.Checked && string.IsNullOrWhiteSpace(tbWindow.Text))
            {
                string msg = @"""打印画面"" 的值不能为空";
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

        
		
		#region Pinter
        void InitializeComponent()
        {
            this.chkReportForm = new System.Windows.Forms.CheckBox { Name = "chkReportForm", Text = "打印报表", Location = new System.Drawing.Point(6, 12), AutoSize = true };
            this.Controls.Add(this.chkReportForm);
            this.tbReportFormNo = new System.Windows.Forms.TextBox { Name = "tbReportFormNo", Location = new System.Drawing.Point(110, 40), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "报表序号", Location = new System.Drawing.Point(6, 43), AutoSize = true });
            this.Controls.Add(this.tbReportFormNo);
            this.tbReportForm = new System.Windows.Forms.TextBox { Name = "tbReportForm", Location = new System.Drawing.Point(110, 68), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "报表", Location = new System.Drawing.Point(6, 71), AutoSize = true });
            this.Controls.Add(this.tbReportForm);
            this.chkRecipe = new System.Windows.Forms.CheckBox { Name = "chkRecipe", Text = "打印配方", Location = new System.Drawing.Point(6, 96), AutoSize = true };
            this.Controls.Add(this.chkRecipe);
            this.tbRecipeForm = new System.Windows.Forms.TextBox { Name = "tbRecipeForm", Location = new System.Drawing.Point(110, 124), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "配方", Location = new System.Drawing.Point(6, 127), AutoSize = true });
            this.Controls.Add(this.tbRecipeForm);
            this.chkScreen = new System.Windows.Forms.CheckBox { Name = "chkScreen", Text = "打印画面", Location = new System.Drawing.Point(6, 152), AutoSize = true };
            this.Controls.Add(this.chkScreen);
            this.tbWindow = new System.Windows.Forms.TextBox { Name = "tbWindow", Location = new System.Drawing.Point(110, 180), Size = new System.Drawing.Size(250, 21) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "画面", Location = new System.Drawing.Point(6, 183), AutoSize = true });
            this.Controls.Add(this.tbWindow);
            this.ClientSize = new System.Drawing.Size(374, 256);
            this.Name = "PrintScreenForm";
            this.Text = "画面打印";
            this.Load += new System.EventHandler(this.PrintScreenForm_Load);
        }
		#endregion
    }
}
