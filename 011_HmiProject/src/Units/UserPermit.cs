/*
 * Describes one user account: id, name, preset password, permission text, a bit-to-description
 * table of permissions, and a flag variable tied to login.
 */
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 一个用户：名称、预设密码、权限（位 -> 描述）与登录标志变量
    /// </summary>
    [Serializable]
    public class UserPermit
    {
        public int Id { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string PreSetPwd { get; set; } = string.Empty;
        public string UserPermision { get; set; } = string.Empty;
        /// <summary>
        /// Keys are permission bit numbers and values are their descriptions; a new user starts
        /// with none.
        /// </summary>
        public Dictionary<int, string> PerimitDescribe { get; set; } = new Dictionary<int, string>();
        /// <summary>
        /// 权限位
        /// </summary>
        public int Region { get; set; }
        public DataVarIdRef FlagVar { get; set; } = new DataVarIdRef();
    }
}
