/*
 * Describes the OB_STARTUP type as a 2-byte, non-bit value that maps to a Word variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class OB_STARTUPLayOut : AbstractLayOut
    {
        public OB_STARTUPLayOut(){
			DataTypeName="OB_STARTUP"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
