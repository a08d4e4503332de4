/*
 * Declares a class with no members beyond a public parameterless constructor.
 */
namespace Hmi.Project.Units.Data
{
    public class RecipeConfigUnit
    {



        public RecipeConfigUnit() { }
    }
}
