/*
 * Holds the settings of a recipe-download function action: a recipe name, a variable that can
 * supply the name, a count, a target recipe variable and a transfer variable. SetTitle builds the
 * caption from a localized label and the target variable's display name. InitVarInfos gives the
 * target a default word variable at address 0 when it has none. UpdateVarIdRef and RemoveVarIdRef
 * then re-register or clear the three variable references together.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.Units.Component.FunctionKey;
using System;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class DownLoadRecipeFunc : BaseFuncRes
    {
        private string recipeName = string.Empty;
        private DataVarIdRef recipeNameVarId = new DataVarIdRef();
        private int count = 0;
        private DataVarIdRef recipeVarIdRef = new DataVarIdRef();
        private DataVarIdRef transferVarIdRef = new DataVarIdRef();

        public DownLoadRecipeFunc(int func) : base(func)
        {
        }

        public string RecipeName
        {
            get { return recipeName; }
            set { recipeName = value; }
        }

        public DataVarIdRef RecipeNameVarId
        {
            get { return recipeNameVarId; }
            set { recipeNameVarId = value; }
        }

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public DataVarIdRef RecipeVarIdRef
        {
            get { return recipeVarIdRef; }
            set { recipeVarIdRef = value; }
        }

        public DataVarIdRef TransferVarIdRef
        {
            get { return transferVarIdRef; }
            set { transferVarIdRef = value; }
        }

        public override void SetTitle()
        {
            base.SetTitle();
            // The caption is the localized label, the literal " To ", then the target variable's
            // display name. It changes only when SetTitle is called again after RecipeVarIdRef
            // changes.
            title = LanguageHelper.Ins.GetValueFromText("下载配方")+" To "+ PartHelper.GetVarInfoName(recipeVarIdRef.VarInfo);
        }
        public override void InitVarInfos()
        {
            base.InitVarInfos();
            if (recipeVarIdRef.IsEmpty)
            {
                recipeVarIdRef.VarInfo = DataVarInfo.WordVar(0);
            }
            // This runs whether or not a default was just assigned, so after initialization the
            // target is marked as not compilable in both cases.
            recipeVarIdRef.VarInfo.IsAllowCompile = false;
        }
        public override void UpdateVarIdRef(string ctrlName)
        {
            Update(recipeNameVarId, ctrlName);
            Update(recipeVarIdRef, ctrlName);
            Update(transferVarIdRef, ctrlName); 
        }

        /// <summary>
        /// Each reference is cleared only if it holds something; the recipe name text and the count
        /// keep their values.
        /// </summary>
        public override void RemoveVarIdRef()
        {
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
