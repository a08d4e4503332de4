/*
 * Describes the Int type as a 2-byte, non-bit value that maps to a Word variable shown as signed.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class IntLayOut : AbstractLayOut
    {
        public IntLayOut(){
			DataTypeName="Int"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Signed; 
		}
    }
}
