/*
 * One user account, naming its group by text and holding the password as given.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One user.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// NewUser sets this from the count of Users.
        /// </summary>
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// A name, not a group id.
        /// </summary>
        public string GroupName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// False until set.
        /// </summary>
        public bool StartUsing { get; set; }
    }
}
