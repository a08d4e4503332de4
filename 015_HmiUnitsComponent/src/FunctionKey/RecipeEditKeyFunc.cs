/*
 * Recipe-edit key function whose only setting is the edit action, from which SetTitle derives a
 * localized display title.
 */
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI;
using Newtonsoft.Json;
using System;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 配方编辑按键
    /// </summary>
    [Serializable]
    public class RecipeEditKeyFunc : BaseFuncRes
    {
        public RecipeEditKeyFunc(int func) : base(func)
        {
            // Sets the title at once for the default AddRecipe action; later changes to Action do
            // not refresh it until SetTitle is called again.
            SetTitle();
        }

        #region 成员 -- 变量
        RecipeEditAction action = RecipeEditAction.AddRecipe;
        #endregion

        #region 属性
        /// <summary>
        /// 操作方式
        /// </summary>
        public RecipeEditAction Action { get => action; set => action = value; }
        #endregion

        #region 公有方法
        /// <summary>
        /// Replaces the empty base hook and writes the protected title field that Title exposes.
        /// </summary>
        public override void SetTitle()
        {
            // Each case looks up its Chinese label through LanguageHelper; an action with no case
            // leaves title unchanged, which is empty if it was never set.
            switch (action)
            {
                case RecipeEditAction.AddRecipe:
                    title = LanguageHelper.Ins.GetValueFromText("添加配方");
                    break;

                case RecipeEditAction.InsertRecipe:
                    title = LanguageHelper.Ins.GetValueFromText("插入配方");
                    break;

                case RecipeEditAction.DeleteRecipe:
                    title = LanguageHelper.Ins.GetValueFromText("删除配方");
                    break;

                case RecipeEditAction.CopyRecipe:
                    title = LanguageHelper.Ins.GetValueFromText("复制配方");
                    break;

                case RecipeEditAction.MoveUpRecipe:
                    title = LanguageHelper.Ins.GetValueFromText("上移配方");
                    break;

                case RecipeEditAction.MoveDownRecipe:
                    title = LanguageHelper.Ins.GetValueFromText("下移配方");
                    break;
            }
        }
        #endregion
    }
}
