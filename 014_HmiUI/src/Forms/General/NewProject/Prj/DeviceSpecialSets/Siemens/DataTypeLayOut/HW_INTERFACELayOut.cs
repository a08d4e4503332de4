/*
 * Describes the HW_INTERFACE type as a 2-byte, non-bit value that maps to a Word variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class HW_INTERFACELayOut : AbstractLayOut
    {
        public HW_INTERFACELayOut(){
			DataTypeName="HW_INTERFACE"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
