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
        /// The canvas numbers of the macro maps checked so far; Init empties it.
        /// </summary>
        private HashSet<int> MacroMapNumberSet;

        /// <summary>
        /// A canvas number that an earlier macro map already has is an error.
        /// </summary>
        public override SubCheckResult Check(Hmi.Units.Component.Macro.MacroMapControl shape)
        {
            int mapId = ((Hmi.Units.Component.Macro.MacroMapUnit)shape.Property).MapId;
            if (MacroMapNumberSet.Add(mapId))
                return new SubCheckResult { Result = true };
            return new SubCheckResult
            {
                Message = string.Format(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("画布编号[{0}]已存在于窗口{1}控件{2}, 请重新输入"), mapId, shape.WinNo, shape.CtrlName),
                MessageType = ResultMessageType.Error
            };
        }

        public override void Init()
        {
            MacroMapNumberSet = new HashSet<int>();
        }
    }
}
