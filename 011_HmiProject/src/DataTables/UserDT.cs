namespace Hmi.Project.DataTables
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Integrate user account management tools
    /// 提供用户账号管理工具集
    /// </summary>
    [Serializable]
    public class UserDT : BaseDT
    {
        /// <summary>
        /// Users starts as an empty list. The setter replaces the whole list and accepts null.
        /// </summary>
        private List<UserItem> user;

        /// <summary>
        /// Initializes a new instance of the UserDT class
        /// </summary>
        public UserDT()
        {
            this.Users = new List<UserItem>();
        }

        /// <summary>
        /// Gets or sets Users
        /// </summary>
        public List<UserItem> Users
        {
            get
            {
                return this.user;
            }

            set
            {
                this.user = value;
            }
        }
    }
}
