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
        public int X;
        public int Y;
        public int Width;
        public int Height;
        /// <summary>
        /// 锁定，不能移动
        /// </summary>
        public bool IsFix { get; set; }
        public Size MaxSize = new Size(int.MaxValue, int.MaxValue);
        public Size MinSize = new Size(1, 1);

        /// <summary>
        /// Saved under the name of BaseProperty.Position, which the canvas reads: a load sets both.
        /// </summary>
        public new Point Position
        {
            get { return new Point(X, Y); }
            set
            {
                X = value.X;
                Y = value.Y;
                base.Position = value;
            }
        }
    }
}
