/*
 * Describes the SInt type as a 1-byte, non-bit value that maps to a Byte variable shown as signed.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class SIntLayOut : AbstractLayOut
    {
        public SIntLayOut(){
			DataTypeName="SInt"; 
			OccupiedByteCount=1; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Byte; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Signed; 
		}
    }
}
