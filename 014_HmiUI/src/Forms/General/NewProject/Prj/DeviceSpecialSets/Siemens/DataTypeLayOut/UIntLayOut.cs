/*
 * Describes the UInt type as a 2-byte, non-bit value that maps to a Word variable, displayed in
 * hex rather than as signed.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class UIntLayOut : AbstractLayOut
    {
        public UIntLayOut()
        {
            DataTypeName = "UInt";
            OccupiedByteCount = 2;
            IsBit = false;
            MatchedVarDatatype = Hmi.Project.Enums.VarDataTypes.Word;
            MatchedDigitalFmts = Hmi.Project.Enums.DigitalFmts.Hex;
        }
    }
}
