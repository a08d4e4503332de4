/*
 * Two builders behind ISiemensDeserializerBuilder, each pairing a Siemens deserializer with the
 * label creater of the same series, S7300 or S71200. A caller picks the series by picking the
 * builder, and each Build call returns a new deserializer holding a new creater.
 */
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S7300;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.S71200;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.Builders
{
    class SiemensS7300Builder:ISiemensDeserializerBuilder
    {
        public ISiemensDeserializer Build()
        {
           return new S7300Deserializer(new SiemensS7300LabelCreater());
        }
    }
    class SiemensS71200Builder:ISiemensDeserializerBuilder
    {
        public ISiemensDeserializer Build()
        {
            return new S71200Deserializer(new SiemensS71200LabelCreater());
        }
    }
}
