/*
 * Describes the LReal type as an 8-byte, non-bit value that maps to a DWord variable shown as
 * float.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class LRealLayOut : AbstractLayOut
    {
        public LRealLayOut(){
			DataTypeName="LReal"; 
			OccupiedByteCount=8; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.DWord; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Float; 
		}
    }
}
