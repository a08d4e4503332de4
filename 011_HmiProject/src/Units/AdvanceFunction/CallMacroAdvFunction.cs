/*
 * Describes an advanced function that calls a macro by name. Its Equals accepts only another
 * CallMacroAdvFunction with the same MacroName, then leaves the rest of the comparison to the base
 * class.
 */
using System;

namespace Hmi.Project.Units.AdvanceFunction
{
    /// <summary>
    /// 调用宏
    /// </summary>
    [Serializable()]
    public class CallMacroAdvFunction : BaseAdvanceFunction
    {

        /// <summary>
        /// 宏名称
        /// </summary>
        public string MacroName
        {
            get
            {

                return macroName;
            }
            set
            {
                macroName = value;
            }
        }

        public override bool Equals(BaseAdvanceFunction baseAdvanceFunction)
        {
            if (!(baseAdvanceFunction is CallMacroAdvFunction)) return false;
            // String inequality here is ordinal and case-sensitive, so an empty name and a null
            // name count as different.
            if (MacroName != (baseAdvanceFunction as CallMacroAdvFunction).MacroName) return false;
            return base.Equals(baseAdvanceFunction);
        }

        private string macroName = string.Empty;

    }
}
