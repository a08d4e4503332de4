/*
 * Layout for a Byte: one byte, mapped to a Byte variable that is shown in hex by default.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    internal class ByteLayOut : AbstractLayOut
    {
        public ByteLayOut() : base()
        {
            DataTypeName = "Byte";
            OccupiedByteCount = 1;
            IsBit = false;
            MatchedVarDatatype = Project.Enums.VarDataTypes.Byte;
            MatchedDigitalFmts = Project.Enums.DigitalFmts.Hex;

        }
    }
}
