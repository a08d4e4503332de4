/*
 * Exposes one shared PrjPageSvc instance for page-number lookups.
 */
namespace Hmi.Project.Service
{
    /// <summary>
    /// 工程的服务
    /// </summary>
    public static class PrjService
    {
        public static readonly PrjPageSvc PageSvc = new PrjPageSvc();
    }
}
