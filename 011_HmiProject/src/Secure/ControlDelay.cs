using System;

namespace Hmi.Project.Secure
{
    /// <summary>
    /// 组态功能延时设置
    /// </summary>
    [Serializable]
    public class ControlDelay
    {
        /// <summary>
        /// 是否启用延时功能
        /// </summary>
        public bool UseDelay { get; set; }

        /// <summary>
        /// Defaults to 15 seconds even while UseDelay is off. No range check.
        /// </summary>
        private int safeTime = 15;
        /// <summary>
        /// 安全时间（单位：秒）
        /// </summary>
        public int SafeTime 
        {
            get { return safeTime; }
            set { safeTime = value; }
        }
    }
}
