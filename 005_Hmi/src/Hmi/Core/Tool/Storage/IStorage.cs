/*
 * Declares a temporary-storage service, registered through HMIService with StorageImpl as its
 * default implementation.
 */
using Hmi.BaseTool;

namespace Hmi.Core.Tool.Storage
{
    [HMIService("Log4NetLoggingService", DefaultImplementation = typeof(StorageImpl))]
    internal interface IStorage
    {
        void SaveTemp(string path);
        void ClearTemp(string path);
        string CreatTemp();
    }
}
