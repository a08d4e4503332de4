using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The font sizes the panel uses.
    /// </summary>
    public class FontSizeInfo
    {
        public FontSizeInfoValue Value { get; set; } = new FontSizeInfoValue();
    }
}
