/*
 * Describes a panel's serial and network ports, each keyed by port name, along with a USB count.
 * Both tables start empty.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project.Modules.Units.NewPrjModel
{
    /// <summary>
    /// 屏的端口：串口、网口（名称 -> 描述）与 USB 数
    /// </summary>
    [Serializable]
    public class HmiPortDescribe
    {
        public Dictionary<string, PortDescribe> ComDesc = new Dictionary<string, PortDescribe>();
        public Dictionary<string, PortDescribe> NetDesc = new Dictionary<string, PortDescribe>();
        public int USB_A;
    }

    /// <summary>
    /// 一个端口的描述，空描述表示该端口不可用
    /// </summary>
    [Serializable]
    public class PortDescribe
    {
        public string Desc = string.Empty;

        /// <summary>
        /// Counts both a null and an empty Desc as empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Desc); }
        }
    }
}
