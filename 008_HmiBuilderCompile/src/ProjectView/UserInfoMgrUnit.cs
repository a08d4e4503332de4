/*
 * Holds one user manager, created with the unit and never replaced.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// The project's users.
    /// </summary>
    public class UserInfoMgrUnit
    {
        /// <summary>
        /// Get-only, so callers change the users inside this manager and can't swap in another.
        /// </summary>
        public UserInfoMgr UserInfoMgr { get; } = new UserInfoMgr();
    }
}
