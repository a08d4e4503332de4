using System;

namespace Hmi.BaseTool
{
    public static class GCHelper
    {
        /// <summary>
        /// Frees the memory of a closed project at once: collects, runs the finalizers, collects again.
        /// </summary>
        public static void GCManual()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
