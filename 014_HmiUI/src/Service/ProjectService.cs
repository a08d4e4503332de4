/*
 * Static shortcuts to services. DeviceService goes through the per-project ILService cache and is
 * null when no ILService is registered, while DataBaseService is fetched from HMIService directly.
 */
using Hmi.BaseTool;
using Hmi.UI.Service.Device;
using Hmi.UI.Service.Database;

namespace Hmi.UI.Service
{
    public class ProjectService
    {
        public static IDeviceService DeviceService
        {
            get { 
                    ILService projectService = HMIService.GetService<ILService>();
                    return projectService?.GetService<IDeviceService>();
            }
        }

        public static IDataBaseService DataBaseService
        {
            get
            {
                return HMIService.GetService<IDataBaseService>();
            }
        }
    }
}
