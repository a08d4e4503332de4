/*
 * Holds a pattern matching bracketed integer ranges such as "[0..15]".
 */
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    partial class OMRONEIP
    {
        private static string _matchRule = @"\[\d{1,}\.\.\d{1,}\]";
    }
}
