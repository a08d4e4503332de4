/*
 * Describes an advanced function that runs a system command named by CommandName. Equals rejects
 * any other type, including null, then compares names, then defers to the base class.
 */
using System;

namespace Hmi.Project.Units.AdvanceFunction
{
    /// <summary>
    /// 调用系统命令
    /// </summary>
    [Serializable()]
    public class CallSystemCommandFunction : BaseAdvanceFunction
    {

        /// <summary>
        /// 命令名
        /// </summary>
        public string CommandName
        {
            get
            {

                return commandName;
            }
            set
            {
                commandName = value;
            }
        }

        public override bool Equals(BaseAdvanceFunction baseAdvanceFunction)
        {
            if (!(baseAdvanceFunction is CallSystemCommandFunction)) return false;
            // Names must match exactly, so "Run" and "run" count as different commands.
            if (CommandName != (baseAdvanceFunction as CallSystemCommandFunction).CommandName) return false;
            return base.Equals(baseAdvanceFunction);
        }

        private string commandName = string.Empty;
    }
}
