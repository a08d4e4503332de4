namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    /// <summary>
    /// An OB identifier kept as a 2-byte Word and shown in hex rather than in decimal.
    /// </summary>
    internal class OB_IXNOTIALayOut : AbstractLayOut
    {
        public OB_IXNOTIALayOut(){
			DataTypeName="OB_IXNOTIA"; 
			OccupiedByteCount=2; 
			IsBit=false; 
			MatchedVarDatatype=Hmi.Project.Enums.VarDataTypes.Word; 
			MatchedDigitalFmts=Hmi.Project.Enums.DigitalFmts.Hex; 
		}
    }
}
