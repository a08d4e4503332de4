using System;
using System.Drawing;

namespace Hmi.Project.Units.Comm
{
    /// <summary>
    /// 画面上一个控件的配置：名称、所在画面、位置与大小
    /// </summary>
    [Serializable]
    public class BaseDisplayUnit : BaseUnit
    {
        public string CtrlName = string.Empty;
        /// <summary>
        /// 控件的描述
        /// </summary>
        public string CtrlDescription = string.Empty;
        public int WinNo;
        /// <summary>
        /// X, Y, Width and Height are the canvas's Position and Size (BaseProperty), which the
        /// canvas moves and the position dialogs edit.
        /// </summary>
        public int X { get { return Position.X; } set { Position.X = value; } }
        public int Y { get { return Position.Y; } set { Position.Y = value; } }
        public int Width { get { return Size.Width; } set { Size.Width = value; } }
        public int Height { get { return Size.Height; } set { Size.Height = value; } }
        /// <summary>
        /// 锁定，不能移动
        /// </summary>
        public bool IsFix { get; set; }
        public Size MaxSize = new Size(int.MaxValue, int.MaxValue);
        public Size MinSize = new Size(1, 1);
    }
}
