/*
 * Each kind has its own bit, so several kinds can be combined into one mask; None is zero.
 */
using System;

namespace Hmi.Project.Enums
{
    /// <summary>
    /// 资源类型
    /// </summary>
    [Flags]
    public enum ResType
    {
        None = 0,
        ResPic_BMP = 1,
        ResPic_SVG = 2,
        ResPic_GIF = 4,
        ResSound_WAV = 8,
        ResVideo_MP4 = 16,
    }
}
