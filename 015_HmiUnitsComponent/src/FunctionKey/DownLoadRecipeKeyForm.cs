/*
 * A dialog that edits a recipe-download key function and has two rows: a name text box and an
 * address button. Load copies Func's name and address into the controls, so Func must be set
 * before the form is shown. OnOk rejects a blank name. Otherwise it writes the name and the
 * button's DataVarInfo tag back into Func and then refreshes its title.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>配方下载功能按键</summary>
    public class DownLoadRecipeKeyForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>The function this dialog edits.</summary>
        public DownLoadRecipeKeyFunc Func { get; set; }

        public DownLoadRecipeKeyForm(DownLoadRecipeKeyFunc func)
        {
            InitializeComponent();

            Load += DownLoadRecipeKeyForm_Load;

            Func = func;
        }
        void DownLoadRecipeKeyForm_Load(object sender, EventArgs e)
        {
            tbRecipeName.Text = Func.RecipeName;
            // The address button is initialised from Func's recipe variable reference; the
            // button's Tag is later read back as the chosen variable.
            PartHelper.InitAddrButton(btnRecipe, Func.RecipeVarIdRef, 0);
        }

        /// <summary>
        /// The recipe to download must be named; on failure the dialog stays open without saving.
        /// </summary>
        protected override void OnOk()
        {
            // IsNullOrWhiteSpace rejects null, "" and names made only of spaces, such as "   ".
            if (string.IsNullOrWhiteSpace(tbRecipeName.Text))
            {
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("配方名称不能为空"), "下载配方参数异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            Func.RecipeName = tbRecipeName.Text;
            // A Tag holding some other type makes this explicit cast throw, while a null Tag
            // stores null.
            Func.RecipeVarIdRef.VarInfo = (Hmi.Project.Var.DataVarInfo)btnRecipe.Tag;
            // SetTitle runs after both fields are updated, so the title reflects the new name and
            // address.
            Func.SetTitle();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows are laid out through PartHelper.AddRow at row indexes 0 and 1; the click
        /// handler lets the button pick an address.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tbRecipeName = PartHelper.AddRow(this, "配方名称", new TextBox { Name = "tbRecipeName" }, 0);
            this.btnRecipe = PartHelper.AddRow(this, "配方地址", new Button { Name = "btnRecipe" }, 1);
            this.btnRecipe.Click += PartHelper.AddrButton_Click;
            //
            // DownLoadRecipeKeyForm
            //
            this.ClientSize = new System.Drawing.Size(374, 116);
            this.Text = "下载配方";
            this.Name = "DownLoadRecipeKeyForm";
            this.ResumeLayout(false);

        }

        private TextBox tbRecipeName;
        private Button btnRecipe;

    }
}
