/*
 * Edits a recipe-upload function: Load fills the recipe name and binds the code address button.
 * OnOk checks that address, then writes back the name, the address variable and a fresh title.
 */
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    /// <summary>
    /// 上传配方功能块界面
    /// </summary>
    public partial class UpLoadRecipeForm : UI.Forms.HMIBaseForm
    {
        private readonly UpLoadRecipeFunc upLoadRecipeFunc;

        public UpLoadRecipeForm(UpLoadRecipeFunc upLoadRecipeFunc)
        {
            InitializeComponent();
            this.upLoadRecipeFunc = upLoadRecipeFunc;
        }

        private void upLoadRecipeForm_Load(object sender, EventArgs e)
        {
            tbRecipeName.Text = upLoadRecipeFunc.RecipeName;
            PartHelper.InitAddrButton(tbRecipeCode, upLoadRecipeFunc.RecipeVarIdRef, 0);
        }


        protected override void OnOk()
        {
            // The recipe name may stay empty; only a blank address stops OnOk, setting
            // DialogResult to None before anything is written.
            if (string.IsNullOrWhiteSpace(tbRecipeCode.Text))
            {
                string msg = "配方登录地址不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "发送数据参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            base.OnOk();
            upLoadRecipeFunc.RecipeName = tbRecipeName.Text;
            upLoadRecipeFunc.RecipeVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)tbRecipeCode.Tag;
            upLoadRecipeFunc.SetTitle();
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
