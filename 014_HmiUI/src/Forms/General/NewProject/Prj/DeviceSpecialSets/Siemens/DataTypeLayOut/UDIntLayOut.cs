/*
 * Describes the UDInt type as a 4-byte, non-bit value that maps to a DWord variable, displayed in
 * hex rather than as signed.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class UDIntLayOut : AbstractLayOut
    {
        public UDIntLayOut()
        {
            DataTypeName = "UDInt";
            OccupiedByteCount = 4;
            IsBit = false;
            MatchedVarDatatype = Hmi.Project.Enums.VarDataTypes.DWord;
            MatchedDigitalFmts = Hmi.Project.Enums.DigitalFmts.Hex;
        }
    }
}
