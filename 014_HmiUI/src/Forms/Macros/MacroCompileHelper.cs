using System.IO;
using System.Text.RegularExpressions;
using Hmi.Project;

namespace Hmi.UI
{
    /// <summary>
    /// Renames a function block: its function carries the block's name (int name()), so a block
    /// pasted under a new name has that name in its code too.
    /// </summary>
    public static class MacroCompileHelper
    {
        /// <summary>
        /// macro with every whole-word use of its old name in the code replaced by newName; the
        /// pasted block is used by no control yet.
        /// </summary>
        public static PrjMacro ReplaceMacroName(PrjMacro macro, string newName)
        {
            string oldName = Path.GetFileNameWithoutExtension(macro.Name ?? string.Empty);
            if (!string.IsNullOrEmpty(oldName) && !string.IsNullOrEmpty(macro.Context))
                macro.Context = Regex.Replace(macro.Context, @"\b" + Regex.Escape(oldName) + @"\b", newName);
            macro.UsedCtrls.Clear();
            return macro;
        }
    }
}
