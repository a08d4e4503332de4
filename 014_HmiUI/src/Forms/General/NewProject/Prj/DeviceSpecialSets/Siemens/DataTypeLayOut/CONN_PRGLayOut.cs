/*
 * Describes the CONN_PRG type as a 2-byte, non-bit value that maps to a Word variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class CONN_PRGLayOut : AbstractLayOut
    {
        public CONN_PRGLayOut(){
			DataTypeName="CONN_PRG"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
