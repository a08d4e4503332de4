/*
 * Describes the DWord type as a 4-byte, non-bit value that maps to a DWord variable shown in hex.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class DWordLayOut : AbstractLayOut
    {
        public DWordLayOut(){
			DataTypeName="DWord"; 
			OccupiedByteCount=4; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.DWord; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
