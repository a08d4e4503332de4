/*
 * Holds the serializable settings of a pie chart display unit: a variable reference per slot, a
 * channel per slot, angles, radius, alpha, colors stored as ints and a data format. The
 * constructor fills ReadVar and Channels with Num entries each, so both arrays start with the same
 * length. Every property is a plain getter and setter with no checks, so ranges and array lengths
 * hold only as far as whoever assigns them keeps them.
 */
using Hmi.Project.Var;
using Hmi.Project.Format;
using Hmi.BaseTool;
using Newtonsoft.Json;
using Hmi.Project.Units.Data;
using System;
using System.Drawing;
using Hmi.Project.Units.Comm;

namespace Hmi.Units.Component.PieChart
{
    /// <summary>
    /// pie chart unit
    /// </summary>
    [Serializable]
    public class PieChartUnit : MoveableDisplayUnit
    {
        #region var config
        /// <summary>
        /// One variable reference per slot. The constructor creates Num entries, each a new
        /// DataVarIdRef.
        /// </summary>
        private DataVarIdRef[] readVar;

        /// <summary>
        /// 变量配置
        /// </summary>
        public DataVarIdRef[] ReadVar
        {
            get { return readVar; }
            set
            {
                readVar = value;
            }
        }
        #endregion
        #region basic config
        /// <summary>
        /// Within this class, Num is read only by the constructor to size ReadVar and Channels.
        /// Changing it later does not resize either array.
        /// </summary>
        private int num = 4;
        /// <summary>
        /// 数量
        /// </summary>
        public int Num
        {
            get { return num; }
            set { num = value; }
        }
        private int dir = 0;
        /// <summary>
        /// 转动方向
        /// </summary>
        public int Dir
        {
            get { return dir; }
            set { dir = value; }
        }
        private int startAngle = 0;
        /// <summary>
        /// 扇形起始角度
        /// </summary>
        public int StartAngle
        {
            get { return startAngle; }
            set { startAngle = value; }
        }
        /// <summary>
        /// The default span runs from 0 to 360.
        /// </summary>
        private int endAngle = 360;
        /// <summary>
        /// 扇形终止角度
        /// </summary>
        public int EndAngle
        {
            get { return endAngle; }
            set { endAngle = value; }
        }
        private int alpha = 255;
        /// <summary>
        /// 透明度
        /// </summary>
        public int Alpha
        {
            get { return alpha; }
            set { alpha = value; }
        }

        private int rad = 0;
        /// <summary>
        /// 扇形半径
        /// </summary>
        public int Rad
        {
            get { return rad; }
            set { rad = value; }
        }

        /// <summary>
        /// Colors are kept as ints produced by ConvertHelper.ColorToInt rather than as Color
        /// values. The inner, arc and border colors all default to white.
        /// </summary>
        private int innerColor = ConvertHelper.ColorToInt(Color.White);
        /// <summary>
        /// 扇形内圈颜色
        /// </summary>
        public int InnerColor
        {
            get { return innerColor; }
            set { innerColor = value; }
        }

        private int cBorderColor = ConvertHelper.ColorToInt(Color.White);
        /// <summary>
        /// 扇形弧度颜色
        /// </summary>
        public int CBorderColor
        {
            get { return cBorderColor; }
            set { cBorderColor = value; }
        }

        /// <summary>
        /// One Channel per slot. The constructor builds each one with black as its first color
        /// argument and an entry of defaultColors as its second.
        /// </summary>
        private Channel[] channels;
        /// <summary>
        /// 通道
        /// </summary>
        public Channel[] Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        private int borderColor = ConvertHelper.ColorToInt(Color.White);
        /// <summary>
        /// border color
        /// </summary>
        public int BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        private DateFormat dataFormat = new DateFormat();

        /// <summary>
        /// data format
        /// </summary>
        public DateFormat DataFormat
        {
            get { return dataFormat; }
            set { dataFormat = value; }
        }
        /// <summary>
        /// Excluded from JSON, so it is rebuilt from these fixed values on every construction and
        /// supplies the starting channel colors.
        /// </summary>
        [JsonIgnore]
        //默认的通道颜色
        public int[] defaultColors = new int[]
        {
            ConvertHelper.ColorToInt(Color.AliceBlue),
            ConvertHelper.ColorToInt(Color.AntiqueWhite),
            ConvertHelper.ColorToInt(Color.Aqua),
            ConvertHelper.ColorToInt(Color.Aquamarine),
            ConvertHelper.ColorToInt(Color.Azure),
            ConvertHelper.ColorToInt(Color.Beige),
            ConvertHelper.ColorToInt(Color.Bisque),
            ConvertHelper.ColorToInt(Color.DarkSalmon),
            ConvertHelper.ColorToInt(Color.BlanchedAlmond),
            ConvertHelper.ColorToInt(Color.Blue),
            ConvertHelper.ColorToInt(Color.BlueViolet),
            ConvertHelper.ColorToInt(Color.Brown),
            ConvertHelper.ColorToInt(Color.BurlyWood),
            ConvertHelper.ColorToInt(Color.CadetBlue),
            ConvertHelper.ColorToInt(Color.Chartreuse),
            ConvertHelper.ColorToInt(Color.Chocolate),
            ConvertHelper.ColorToInt(Color.Coral),
            ConvertHelper.ColorToInt(Color.CornflowerBlue),
            ConvertHelper.ColorToInt(Color.Cornsilk),
            ConvertHelper.ColorToInt(Color.Crimson),
            ConvertHelper.ColorToInt(Color.Cyan),
            ConvertHelper.ColorToInt(Color.Firebrick),
            ConvertHelper.ColorToInt(Color.FloralWhite),
            ConvertHelper.ColorToInt(Color.ForestGreen),
            ConvertHelper.ColorToInt(Color.Fuchsia),
            ConvertHelper.ColorToInt(Color.Gainsboro),
            ConvertHelper.ColorToInt(Color.GhostWhite),
            ConvertHelper.ColorToInt(Color.Gold),
            ConvertHelper.ColorToInt(Color.Goldenrod),
            ConvertHelper.ColorToInt(Color.DarkOrange),
            ConvertHelper.ColorToInt(Color.DarkOrchid),
            ConvertHelper.ColorToInt(Color.DarkRed),
        };
        #endregion
        /// <summary>
        /// Field initializers run before this body, so Num is still 4 and both arrays are still
        /// null here. The constructor therefore builds 4 channels using defaultColors[0] to
        /// defaultColors[3], and 4 empty variable references.
        /// </summary>
        public PieChartUnit()
        {
            if (Channels == null)
            {
                Channels = new Channel[Num];
                for (int i = 0; i < Num; i++)
                {
                    // Index i reads defaultColors, which holds 32 entries, so this loop stays in
                    // range only while Num is at most 32.
                    Channels[i] = new Channel(ConvertHelper.ColorToInt(Color.Black), defaultColors[i]);
                }
            }
            if (ReadVar == null)
            {
                ReadVar = new DataVarIdRef[Num];
                for (int i = 0; i < Num; i++)
                {
                    ReadVar[i] = new DataVarIdRef();
                }
            }
        }
    }
}
