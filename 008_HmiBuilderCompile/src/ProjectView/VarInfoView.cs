/*
 * Holds a variable's text form and its description, for display.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The name and description of a variable.
    /// </summary>
    public class VarInfoView
    {
        /// <summary>
        /// A null info gives a null Value and a Description whose Value is null; the holder itself
        /// is always made.
        /// </summary>
        public VarInfoView(DataVarInfo info) { Value = info?.ToString(); Description = new DataHolder<string> { Value = info?.Desc }; }
        public string Value { get; }
        public DataHolder<string> Description { get; }
    }
}
