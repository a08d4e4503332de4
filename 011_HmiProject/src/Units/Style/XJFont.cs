/*
 * Font settings for text; a new font starts with the default name below at size 12, with AutoSize
 * and IsFontFixed off.
 */
using System;

namespace Hmi.Project.Units.Style
{
    /// <summary>
    /// 文本的字体：名称、大小，是否自动大小，是否固定字体
    /// </summary>
    [Serializable]
    public class XJFont
    {
        public string Name = "微软雅黑";
        public float Size = 12;
        public bool AutoSize;
        public bool IsFontFixed;
    }
}
