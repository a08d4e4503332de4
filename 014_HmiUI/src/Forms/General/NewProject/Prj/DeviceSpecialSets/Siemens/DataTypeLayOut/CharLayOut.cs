/*
 * Layout for a Char: one byte mapped to a Byte variable shown in hex, the same settings as Byte
 * under another name.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class CharLayOut : AbstractLayOut
    {
        public CharLayOut() : base()
        {
            DataTypeName = "Char";
            OccupiedByteCount = 1;
            IsBit = false;
            MatchedVarDatatype = Project.Enums.VarDataTypes.Byte;
            MatchedDigitalFmts = Project.Enums.DigitalFmts.Hex;
        }
    }
}
