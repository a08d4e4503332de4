/*
 * Implicit values run from AddRecipe = 0 to MoveDownRecipe = 5, so reordering shifts them.
 */
namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>
    /// 配方编辑按键的动作
    /// </summary>
    public enum RecipeEditAction
    {
        AddRecipe,
        InsertRecipe,
        DeleteRecipe,
        CopyRecipe,
        MoveUpRecipe,
        MoveDownRecipe
    }
}
