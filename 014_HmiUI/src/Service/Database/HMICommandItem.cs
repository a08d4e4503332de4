/*
 * A panel command; GetHMICommandList fills Name and Cmd with the same text.
 */
using System;

namespace Hmi.UI.Service.Database
{
    /// <summary>
    /// 一条屏的命令：显示名与命令
    /// </summary>
    [Serializable]
    public class HMICommandItem
    {
        public string Name { get; set; }

        public string Cmd { get; set; }
    }
}
