/*
 * Holds the project's report tables.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's report tables.
    /// </summary>
    public class ProjectReportFormUnit
    {
        /// <summary>
        /// The list itself is fixed; only its contents change.
        /// </summary>
        public List<ReportTable> ReportTables { get; } = new List<ReportTable>();
    }
}
