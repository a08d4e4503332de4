/*
 * Configures a recipe upload: the recipe name as text or as a variable, a count, the recipe source
 * reference and a selected structure variable to transfer. InitVarInfos gives an empty source
 * reference a placeholder word variable, UpdateVarIdRef registers all three references and
 * RemoveVarIdRef clears them. SetTitle shows the source variable's name.
 */
using System;
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionKey;
using Hmi.Project.Var;
using Newtonsoft.Json;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class UpLoadRecipeFunc : BaseFuncRes
    {
        /// <summary>
        /// recipeName and count are plain settings that the reference methods leave alone.
        /// </summary>
        private string recipeName = string.Empty;

        public string RecipeName
        {
            get { return recipeName; }
            set { recipeName = value; }
        }

        private DataVarIdRef recipeNameVarId = new DataVarIdRef();

        /// <summary>
        /// 配方名称地址
        /// </summary>
        public DataVarIdRef RecipeNameVarId
        {
            get { return recipeNameVarId; }
            set { recipeNameVarId = value; }
        }

        private int count = 0;

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        private DataVarIdRef recipeVarIdRef = new DataVarIdRef();

        public DataVarIdRef RecipeVarIdRef
        {
            get { return recipeVarIdRef; }
            set { recipeVarIdRef = value; }
        }

        private DataVarIdRef transferVarIdRef = new DataVarIdRef();
        /// <summary>
        /// 选择的结构体变量
        /// </summary>
        public DataVarIdRef TransferVarIdRef
        {
            get { return transferVarIdRef; }
            set { transferVarIdRef = value; }
        }

        public UpLoadRecipeFunc(int func)
            : base(func)
        {
        }

        public override void SetTitle()
        {
            base.SetTitle();
            title = LanguageHelper.Ins.GetValueFromText("上传配方") + " From " + PartHelper.GetVarInfoName(this.recipeVarIdRef.VarInfo);
        }

        public override void InitVarInfos()
        {
            base.InitVarInfos();
            if (recipeVarIdRef.IsEmpty)
            {
                recipeVarIdRef.VarInfo = DataVarInfo.WordVar();
            }
            // This line runs even when the reference is set, so a non-empty reference must already
            // yield a VarInfo.
            recipeVarIdRef.VarInfo.IsAllowCompile = false;
        }

        public override void UpdateVarIdRef(string ctrlName)
        {
            // All three references are registered with no mode check, unlike the mode-dependent
            // references in ExportCSVFunc.
            Update(recipeNameVarId, ctrlName);
            Update(recipeVarIdRef, ctrlName);
            Update(transferVarIdRef, ctrlName);
        }

        public override void RemoveVarIdRef()
        {
            // Each reference is cleared only if it is set.
            if (!recipeNameVarId.IsEmpty)
            {
                recipeNameVarId.Clear();
            }
            if (!recipeVarIdRef.IsEmpty)
            {
                recipeVarIdRef.Clear();
            }
            if (!transferVarIdRef.IsEmpty)
            {
                transferVarIdRef.Clear();
            }
        }
    }
}
