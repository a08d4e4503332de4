/*
 * One user group, with a number and a name.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One user group.
    /// </summary>
    public class UserGroup
    {
        /// <summary>
        /// Zero until set.
        /// </summary>
        public int GroupId { get; set; }
        public string GroupName { get; set; }
    }
}
