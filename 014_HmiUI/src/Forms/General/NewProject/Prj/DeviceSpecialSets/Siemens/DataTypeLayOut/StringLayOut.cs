/*
 * Layout for a String: 256 bytes mapped to a String variable, with no display format set.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class StringLayOut : AbstractLayOut
    {
        public StringLayOut() : base()
        {
            DataTypeName = "String";
            OccupiedByteCount = 256;
            IsBit = false;
            MatchedVarDatatype = Project.Enums.VarDataTypes.String;
        }
    }
}
