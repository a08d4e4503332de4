using System;

namespace Hmi.TestPlatform
{
    /// <summary>
    /// UpdateHmiDownload's value 0x03 equals OpenProject | DownloadProject bitwise.
    /// </summary>
    [Flags]
    public enum PlatformEnum
    {
        OpenProject = 0x01,     //打开 项目
        DownloadProject = 0x02, //下载项目
        UpdateHmiDownload = 0x03, //更新 下载器
        ReadVersion = 0x04,     //读取 平台版本号和组态版本号
        CloseProject = 99       //关闭 项目
    }
}
