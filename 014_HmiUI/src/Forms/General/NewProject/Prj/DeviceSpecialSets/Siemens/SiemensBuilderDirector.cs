/*
 * Maps a protocol name to a new deserializer builder, using the same two protocol strings as
 * LabelCreaterDirector and returning null for any other name.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.Builders;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    class SiemensBuilderDirector
    {
        public ISiemensDeserializerBuilder GetBuilder(string protocolname)
        {
            switch (protocolname)
            {
                case "Siemens_S71200":
                    return new SiemensS71200Builder();
                case "Siemens_S7300_ETH":
                    return new SiemensS7300Builder();
                default:
                    return null;
            }
        }
    }
}
