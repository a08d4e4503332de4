/*
 * Layout for a Bool: a Bit variable shown unsigned, counted as zero bytes because arrays place it
 * by bit position instead.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.DataTypeLayOut
{
    public class BoolLayOut : AbstractLayOut
    {
        public BoolLayOut() : base()
        {
            DataTypeName = "Bool";
            OccupiedByteCount = 0;
            IsBit = true;
            MatchedVarDatatype = Project.Enums.VarDataTypes.Bit;
            MatchedDigitalFmts = Project.Enums.DigitalFmts.Unsigned;
        }
    }
}
