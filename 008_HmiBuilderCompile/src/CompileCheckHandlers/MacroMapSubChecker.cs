using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using System.Collections.Generic;
using Hmi.Builder.Compile.Util;
using Hmi.Core.Comm.BuildContent;
using Hmi.UI;
using Hmi.OBVITEC.Core;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    class MacroMapSubChecker : AbstractCheracker<Hmi.Units.Component.Macro.MacroMapControl>
    {
        /// <summary>
        /// MacroMapNumberSet is declared but never filled, because Init is empty.
        /// </summary>
        private HashSet<int> MacroMapNumberSet;
        public override SubCheckResult Check(Hmi.Units.Component.Macro.MacroMapControl shape)
        {
            // default gives Result false, Message null and a default MessageType.
            return default;
        }

        public override void Init()
        {
        }
    }
}
