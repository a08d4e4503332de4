/*
 * Holds one integer, RuntimeValue, which is 0 until a caller sets it.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The device unit.
    /// </summary>
    public class DevUnit
    {
        public int RuntimeValue { get; set; }
    }
}
