/*
 * Describes the DB_DYN type as a 2-byte, non-bit value that maps to a Word variable shown in hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class DB_DYNLayOut : AbstractLayOut
    {
        public DB_DYNLayOut(){
			DataTypeName="DB_DYN"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
