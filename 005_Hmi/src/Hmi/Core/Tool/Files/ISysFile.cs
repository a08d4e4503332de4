/*
 * Declares a file service, registered through HMIService with SysFileImple as its default, that
 * lists files by format and visits image paths through a callback.
 */
using System.Collections.Generic;
using Hmi.BaseTool;

namespace Hmi.Core.Tool.Files
{
    [HMIService("Log4NetLoggingService", DefaultImplementation = typeof(SysFileImple))]
    internal interface ISysFile
    {
        //遍历指定路径下的文件
        List<string> ForEachFile(string format);

        void ForEachImages(ForEachImagesHandle handle);
    }
    public delegate bool ForEachImagesHandle(string path);
}
