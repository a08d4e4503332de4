using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// An application-logic module with its own users.
    /// </summary>
    public class ApplogicDevApp
    {
        public UserInfoMgr UserInfoMgr { get; } = new UserInfoMgr();
    }
}
