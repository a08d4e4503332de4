/*
 * Describes the font library file; its length comes from the number of font types.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The font library file.
    /// </summary>
    public class FntUnit
    {
        public List<int> CharFontTypes { get; set; }
        public int FontCorlLib { get; set; }
        /// <summary>
        /// Twelve bytes plus four per font type: three types give 24, and a null list gives 12.
        /// </summary>
        public int FileLength => 12 + 4 * (CharFontTypes?.Count ?? 0);
        public int FileFormat { get; set; }
    }
}
