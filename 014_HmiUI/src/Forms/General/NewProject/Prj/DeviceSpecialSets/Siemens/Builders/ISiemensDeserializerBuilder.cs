/*
 * A parameterless build step that produces an ISiemensDeserializer instance.
 */
namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens.Builders
{
    interface ISiemensDeserializerBuilder
    {
        ISiemensDeserializer Build();
    }
}
