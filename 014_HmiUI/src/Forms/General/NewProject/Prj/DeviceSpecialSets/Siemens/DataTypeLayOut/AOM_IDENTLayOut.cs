/*
 * Describes the AOM_IDENT type as a 4-byte, non-bit value that maps to a DWord variable shown in
 * hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class AOM_IDENTLayOut : AbstractLayOut
    {
        public AOM_IDENTLayOut(){
			DataTypeName="AOM_IDENT"; 
			OccupiedByteCount=4; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.DWord; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
