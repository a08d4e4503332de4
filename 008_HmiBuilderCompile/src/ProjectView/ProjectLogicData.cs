using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's logic data.
    /// </summary>
    public class ProjectLogicData
    {
        public HMIHeaderFile HMIHeaderFile { get; } = new HMIHeaderFile();

        /// <summary>
        /// The recipe tables of the open project, as the recipe file holds them; empty without one.
        /// </summary>
        public BytesData RecipProject => BytesData.Of(ModulesManager.Prj?.DataTables.XJRecipeDT.RecipeTBs);
    }
}
