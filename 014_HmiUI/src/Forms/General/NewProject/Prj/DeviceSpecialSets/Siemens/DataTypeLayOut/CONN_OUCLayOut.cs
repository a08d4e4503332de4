/*
 * Describes the CONN_OUC type as a 2-byte, non-bit value that maps to a Word variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class CONN_OUCLayOut : AbstractLayOut
    {
        public CONN_OUCLayOut(){
			DataTypeName="CONN_OUC"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
