using System;

using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using Hmi.Project.Var;
using Newtonsoft.Json.Linq;
using Hmi.Core;
using Hmi.BaseTool;

namespace Hmi.UI.DataVarCmds
{
    #region Helped struct for basic data var information
    /// <summary>
    /// Marked serializable so instances can pass through binary serialization along with the rest
    /// of the command data.
    /// </summary>
    [Serializable]
    internal struct DeleteInfoHelpStruct
    {
        /// <summary>
        /// Chaining to this() sets every field to its default before the body runs.
        /// </summary>
        public DeleteInfoHelpStruct(DataVarInfo dataVarInfo, int vid) : this()
        {
            DataVarInfo = dataVarInfo;
            Vid = vid;
        }

        /// <summary>The variable as it was before the delete, so undo can put it back.</summary>
        public DataVarInfo DataVarInfo { get; }

        /// <summary>The variable's id before the delete.</summary>
        public int Vid { get; }
    }
    #endregion
}
