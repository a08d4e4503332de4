/*
 * Describes the HW_DPSLAVE type as a 2-byte, non-bit value that maps to a Word variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class HW_DPSLAVELayOut : AbstractLayOut
    {
        public HW_DPSLAVELayOut(){
			DataTypeName="HW_DPSLAVE"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
