using System.Collections.Generic;

namespace Hmi.Core.Tool.Files
{
    /// <summary>
    /// Members are empty; ForEachFile returns null.
    /// </summary>
    internal class SysFileImple
    {
        private List<string> ForEachFile(string format)
        {
            return null;
        }

        private void ForEachImages(ForEachImagesHandle handle)
        {
            
        }
    }
}
