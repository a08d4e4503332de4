namespace Hmi.UI.Service.Device
{
    /// <summary>
    /// The project's device service, reached through ProjectService.DeviceService.
    /// </summary>
    public interface IDeviceService
    {
    }
}
