/*
 * Returns the variable label for a row index, either by expanding the first stored label when
 * IsArray is set or by direct lookup in VarLabels.
 */
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    class CacheLabels
    {
        public bool IsArray { get; set; } = false;
        public List<Hmi.Project.Var.CodeSysVarLabel> VarLabels { get; set; }= new List<Hmi.Project.Var.CodeSysVarLabel>();

        public int LabelCount { get; set; }

        public Hmi.Project.Var.CodeSysVarLabel GetSelectedVal(int rowIndex)
        {
            if (this.IsArray)
            {
                // In array mode every row is derived from the first label, so an empty list gives
                // null.
                if(this.VarLabels.Count == 0)
                {
                    return null;
                }
                else
                {
                    return this.VarLabels[0].Expand(rowIndex);
                }
            }
            else
            {
                // Indices at or beyond Count give null.
                if (rowIndex < this.VarLabels.Count)
                {
                    return this.VarLabels[rowIndex];
                }
                else
                {
                    return null;
                }
            }
        
        }
    }
}
