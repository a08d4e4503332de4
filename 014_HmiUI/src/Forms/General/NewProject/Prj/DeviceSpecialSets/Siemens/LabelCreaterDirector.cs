/*
 * Maps a protocol name to a new label creator: each of the two Siemens protocol strings gets its
 * own creator, and any other name returns null.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S71200;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    class LabelCreaterDirector
    {
        public ILabelCreater GetCreater(string protocolname)
        {
            switch (protocolname)
            {
                case "Siemens_S71200":
                    return new SiemensS71200LabelCreater();
                case "Siemens_S7300_ETH":
                    return new SiemensS7300LabelCreater();
                default:
                    return null;
            }
        }
    }
}
