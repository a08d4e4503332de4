/*
 * Lets recipe-using controls refresh by recipe name when a recipe changes.
 */
namespace Hmi.Units.Component.Recipe
{
    /// <summary>
    /// 使用配方的控件：配方改变时按配方名刷新
    /// </summary>
    public interface IRecipeHandler
    {
        void UpdateRecipe(string recipeName);
    }
}
