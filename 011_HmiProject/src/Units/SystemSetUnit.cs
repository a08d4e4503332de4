/*
 * Holds the panel's system settings as plain properties: start screen, screen saver, cursor,
 * buzzer, scaling, remote access and security, the Unicode font, retentive area sizes and user
 * accounts. New settings start with scale ratios at 1, both passwords at a six-character value,
 * and each retentive area at 10000.
 */
using System;
using System.ComponentModel;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 系统设置：启动、屏保、光标、蜂鸣器、缩放、远程与安全、Unicode 字库、掉电保持区大小、用户权限
    /// </summary>
    [Serializable]
    public class SystemSetUnit
    {
        /// <summary>
        /// The start screen number defaults to 1.
        /// </summary>
        public int StartPage { get; set; } = 1;
        public int WaitTime { get; set; }
        public bool IsOffBgLed { get; set; }
        public bool IsViewPage { get; set; }
        public int ViewPageIndex { get; set; }
        public bool IsHideCursor { get; set; }
        public int CursorSize { get; set; }
        public bool IsBuzzer { get; set; }
        public bool IsClock { get; set; }
        public string ScreenModel { get; set; } = string.Empty;
        /// <summary>
        /// All four ratios default to 1.
        /// </summary>
        public float PartRatioW { get; set; } = 1;
        public float PartRatioH { get; set; } = 1;
        public float HScreenRatio { get; set; } = 1;
        public float WScreenRatio { get; set; } = 1;
        public int ZoomMode { get; set; }
        public bool IsHmiCurIp { get; set; }
        public bool IsConnectDevice { get; set; }
        public bool IsRemoteComm { get; set; }
        public bool IsRemoteMonitor { get; set; }
        public bool IsMonitorMode { get; set; }
        public bool Iscalibrate { get; set; }
        public bool IsFindUDisk { get; set; }
        /// <summary>
        /// 0 免密码登录，1 需密码登录
        /// </summary>
        public int PwdLogin { get; set; } = 1;
        /// <summary>
        /// VNC 与通信设备密码：系统设置隐藏远程页，确定时仍按 6–12 位校验，故新工程须带合格的初值
        /// </summary>
        public string VNCPwd { get; set; } = "123456";
        public bool IsRemoteCommFlag { get; set; }
        public int RemoteCommPort { get; set; }
        public string SafePattern { get; set; } = string.Empty;
        public string Serverdomain { get; set; } = string.Empty;
        /// <summary>
        /// Four octets, one per element, starting as 0.0.0.0.
        /// </summary>
        public int[] ServerIp { get; set; } = new int[4];
        /// <summary>
        /// Has the same six-character default as VNCPwd, which passes the 6–12 length check
        /// described above.
        /// </summary>
        public string DevicePwd { get; set; } = "123456";
        public bool RefreshBeforeComm { get; set; }
        public bool UnicodeFontUsed { get; set; }
        /// <summary>
        /// Unicode 文本文件在资源原始文件中的哈希
        /// </summary>
        public string UnicodeTextHash { get; set; } = string.Empty;
        /// <summary>
        /// 掉电保持的字、位、字节区大小
        /// </summary>
        public int PFWNum { get; set; } = 10000;
        public int PSWNum { get; set; } = 10000;
        public int PSBNum { get; set; } = 10000;
        /// <summary>
        /// A BindingList raises change events, so editors bound to it see additions and removals.
        /// </summary>
        public BindingList<UserPermit> UserPermits { get; set; } = new BindingList<UserPermit>();
    }
}
