/*
 * Describes the Real type as a 4-byte, non-bit value that maps to a DWord variable shown as float.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class RealLayOut : AbstractLayOut
    {
        public RealLayOut(){
			DataTypeName="Real"; 
			OccupiedByteCount=4; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.DWord; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Float; 
		}
    }
}
