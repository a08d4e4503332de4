/*
 * Serializable export settings: an on/off flag, two integer codes, and a variable reference that
 * starts as a new DataVarIdRef.
 */
using System;

namespace Hmi.Project.Modules.Units.Basic
{
    [Serializable]
    public class PNGExportUnit
    {
        public bool UseExport { get; set; }

        public int ExportCondition { get; set; }

        public int ExportType { get; set; }

        public Hmi.Project.Var.DataVarIdRef ExportCtrlVid { get; set; } = new Hmi.Project.Var.DataVarIdRef();
    }
}
