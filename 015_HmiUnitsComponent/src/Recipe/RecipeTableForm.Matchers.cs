/*
 * Adds predicates to the recipe table form for searches over recipe tables and column attributes.
 * Both recipe matchers accept a table whose RecipeTag equals the RecipeId of the form's
 * recipeTableUnit. ItemTitleMatcher captures a recipe item and matches columns whose Title equals
 * that item's Tag.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Res;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Hmi.OBVITEC;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTableForm : HMIBaseForm
    {
        private bool MatchesRecipe(RecipeTable t)
        {
            return t.RecipeTag == recipeTableUnit.RecipeId;
        }

        private bool MatchesRecipeTag(RecipeTable t)
        {
            return t.RecipeTag == recipeTableUnit.RecipeId;
        }

        private sealed class ItemTitleMatcher
        {
            /// <summary>
            /// Must be assigned before MatchesTitle is used, because MatchesTitle reads item.Tag
            /// directly.
            /// </summary>
            public RecipeItem item;

            public ItemTitleMatcher()
            {
            }

            internal bool MatchesTitle(RecipeColAttr t)
            {
                return t.Title == this.item.Tag;
            }
        }
    }
}
