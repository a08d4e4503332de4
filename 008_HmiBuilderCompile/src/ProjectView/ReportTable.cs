/*
 * One report table holding untyped items.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One report table.
    /// </summary>
    public class ReportTable
    {
        /// <summary>
        /// Items are untyped, so readers must check their type.
        /// </summary>
        public List<object> ItemList { get; } = new List<object>();
    }
}
