/*
 * Implements ISysFile with ForEachFile returning null for any format and ForEachImages ignoring
 * its handle.
 */
using System.Collections.Generic;

namespace Hmi.Core.Tool.Files
{
    internal class SysFileImple : ISysFile
    {
        public List<string> ForEachFile(string format)
        {
            return null;
        }

        public void ForEachImages(ForEachImagesHandle handle)
        {
            
        }
    }
}
