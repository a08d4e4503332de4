using System;

namespace Hmi.Project
{
    /// <summary>
    /// 载入工程后回收内存
    /// </summary>
    public static class GCHelper
    {
        public static void GCManual()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
