/*
 * Describes the HW_HSC type as a 2-byte, non-bit value that maps to a Word variable shown in hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class HW_HSCLayOut : AbstractLayOut
    {
        public HW_HSCLayOut(){
			DataTypeName="HW_HSC"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
