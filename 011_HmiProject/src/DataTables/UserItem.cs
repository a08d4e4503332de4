/*
 * Serializable user record holding a name, a password, an int region, hide and enable flags, and a
 * DataVarIdRef login flag variable. It can be built empty, with name, password and region, or with
 * those three plus a flag variable. The password is stored exactly as passed in.
 */
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;

namespace Hmi.Project.DataTables
{
    /// <summary>
    /// 用户项
    /// </summary>
    [Serializable]
    public class UserItem
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Uname { get; set; }

        /// <summary>
        /// 密码，需要进行加密处理
        /// </summary>
        public string Passwd { get; set; }

        /// <summary>
        /// 该用户所属的组RuleName
        /// </summary>
        public int Region { get; set; }

        /// <summary>
        /// 窗口切换时是否显示
        /// </summary>
        public bool Hide { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 登录标志
        /// </summary>
        public DataVarIdRef FlagVar
        {
            get { return flagVar; }
            set { flagVar = value; }
        }
        /// <summary>
        /// Starts as a new DataVarIdRef, so FlagVar stays non-null unless a caller assigns null.
        /// </summary>
        private DataVarIdRef flagVar = new DataVarIdRef();

        public UserItem()
        {
        }

        public UserItem(string uname, string passwd, int region)
        {
            Uname = uname;
            Passwd = passwd;
            Region = region;
        }

        public UserItem(string userName, string passWord, int region, DataVarIdRef varIdRef)
        {
            Uname = userName;
            Passwd= passWord;
            Region = region;
            // Replaces the default flag reference with the one passed in, which may be null.
            FlagVar = varIdRef;
        }
    }
}
