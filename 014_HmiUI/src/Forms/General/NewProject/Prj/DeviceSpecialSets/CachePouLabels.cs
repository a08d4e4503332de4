/*
 * Keeps a list of PouLabel entries and looks one up by row index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    class CachePouLabels
    {
        public List<PouLabel> VarLabels { get; set; } = new List<PouLabel>();
        public int LabelCount { get; set; }

        public PouLabel GetSelectedVal(int rowIndex)
        {
            // Any index outside 0 to Count-1, such as -1, returns null instead of throwing;
            // LabelCount plays no part in this check.
            if (rowIndex >= 0 && rowIndex < VarLabels.Count)
                return VarLabels[rowIndex]; else return null;
        }
    }
}
