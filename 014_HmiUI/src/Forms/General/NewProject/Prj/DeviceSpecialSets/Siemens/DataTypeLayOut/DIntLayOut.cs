/*
 * Describes the DInt type as a 4-byte, non-bit value that maps to a DWord variable shown as
 * signed.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class DIntLayOut : AbstractLayOut
    {
        public DIntLayOut(){
			DataTypeName="DInt"; 
			OccupiedByteCount=4; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.DWord; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Signed; 
		}
    }
}
