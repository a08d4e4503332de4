/*
 * Layout for a WChar: two bytes, mapped to a Word variable shown in hex, one word per character.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class WCharLayOut : AbstractLayOut
    {
        public WCharLayOut() : base()
        {
            DataTypeName = "WChar";
            OccupiedByteCount = 2;
            IsBit = false;
            MatchedVarDatatype = Project.Enums.VarDataTypes.Word;
            MatchedDigitalFmts = Project.Enums.DigitalFmts.Hex;
        }
    }
}
