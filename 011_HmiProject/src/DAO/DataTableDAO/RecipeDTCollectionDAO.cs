/*
 * Passes recipe-table operations to one RecipeDT: get all, get by index or tag, add one or many,
 * and remove. Clear is the exception and works on RecipeDT's storage directly.
 */
using Hmi.Project.DataTables;
using System.Collections.Generic;

namespace Hmi.Project.DAO.DataTableDAO
{
    /// <summary>
    /// Data access over the recipe tables.
    /// </summary>
    public class RecipeDTCollectionDAO
    {
        private readonly RecipeDT recipeDT;

        public RecipeDTCollectionDAO(RecipeDT recipeDT)
        {
            this.recipeDT = recipeDT;
        }

        public List<RecipeTable> GetAllTable()
        {
            return recipeDT.Get();
        }

        /// <summary>
        /// RecipeDT.Get(int) applies its own range rules for the index.
        /// </summary>
        public RecipeTable GetTableByIndex(int index)
        {
            return recipeDT.Get(index);
        }

        /// <summary>
        /// Looks a table up by tag through RecipeDT.Get(string).
        /// </summary>
        public RecipeTable GetGetTableByTag(string tag)
        {
            return recipeDT.Get(tag);
        }

        public void AddTable(RecipeTable table)
        {
            recipeDT.Add(table);
        }

        public void AddRange(List<RecipeTable> tables)
        {
            recipeDT.AddRange(tables);
        }

        public void Remove(RecipeTable table)
        {
            recipeDT.Remove(table);
        }

        public void Clear()
        {
            // Empties RecipeDT.RecipeTBs directly rather than through a RecipeDT method.
            recipeDT.RecipeTBs.Clear();
        }
    }
}
