/*
 * Describes the OB_ATT type as a 2-byte, non-bit value that maps to a Word variable shown in hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class OB_ATTLayOut : AbstractLayOut
    {
        public OB_ATTLayOut(){
			DataTypeName="OB_ATT"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
