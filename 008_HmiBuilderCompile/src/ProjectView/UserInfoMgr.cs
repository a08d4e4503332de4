/*
 * Keeps users and groups in lookup tables keyed by id, and merges those tables from another
 * manager.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Users and groups.
    /// </summary>
    public class UserInfoMgr
    {
        /// <summary>
        /// Replaceable, and separate from the dictionaries.
        /// </summary>
        public List<UserInfo> Users { get; set; } = new List<UserInfo>();
        /// <summary>
        /// Maps user id to group id.
        /// </summary>
        public Dictionary<int, int> UserToGroupMap { get; } = new Dictionary<int, int>();
        public Dictionary<int, UserInfo> UserInfoDic { get; } = new Dictionary<int, UserInfo>();
        public Dictionary<int, UserGroup> GroupInfoDic { get; } = new Dictionary<int, UserGroup>();
        /// <summary>
        /// An entry with the same key overwrites the existing one, so the other manager wins. The
        /// Users list is left unchanged.
        /// </summary>
        public void AddUserInfo(UserInfoMgr other) { foreach (var u in other.UserInfoDic) UserInfoDic[u.Key] = u.Value; foreach (var m in other.UserToGroupMap) UserToGroupMap[m.Key] = m.Value; }
        /// <summary>
        /// The same overwrite rule applies here.
        /// </summary>
        public void AddGroupInfo(UserInfoMgr other) { foreach (var g in other.GroupInfoDic) GroupInfoDic[g.Key] = g.Value; }
        /// <summary>
        /// Does not add the user to Users. For example, with 3 users every call gives id 3 until
        /// one is added.
        /// </summary>
        public UserInfo NewUser(string name, string group, string password, bool startUsing) => new UserInfo { UserId = Users.Count, UserName = name, GroupName = group, Password = password, StartUsing = startUsing };
    }
}
