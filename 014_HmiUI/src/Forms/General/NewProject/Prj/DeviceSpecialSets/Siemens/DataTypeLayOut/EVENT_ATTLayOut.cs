/*
 * Describes the EVENT_ATT type as a 4-byte, non-bit value that maps to a DWord variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class EVENT_ATTLayOut : AbstractLayOut
    {
        public EVENT_ATTLayOut(){
			DataTypeName="EVENT_ATT"; 
			OccupiedByteCount=4; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.DWord; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
