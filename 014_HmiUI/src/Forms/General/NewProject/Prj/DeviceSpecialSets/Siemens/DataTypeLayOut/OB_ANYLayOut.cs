/*
 * Describes the OB_ANY type as a 2-byte, non-bit value that maps to a Word variable shown in hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class OB_ANYLayOut : AbstractLayOut
    {
        public OB_ANYLayOut(){
			DataTypeName="OB_ANY"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
