using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Where the panel keeps the clock's date.
    /// </summary>
    public class RtcDateHold
    {
        public int SiteX { get; set; }
        public int SiteY { get; set; }
        public int SiteYear { get; set; }
        public int SiteMonth { get; set; }
    }
}
