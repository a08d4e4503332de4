/*
 * Serializable data for a macro map control: a map id and a background colour kept as an ARGB int.
 */
using Hmi.Project.Units.Comm;
using System;
using System.Drawing;

namespace Hmi.Units.Component.Macro
{
    /// <summary>
    /// 宏映射控件配置：映射编号（所有画面中唯一，由 MacroMapControl 分配）和背景色
    /// </summary>
    [Serializable]
    public class MacroMapUnit : MoveableDisplayUnit
    {
        private int mapId;
        /// <summary>
        /// White's ARGB value 0xFFFFFFFF, which is stored as the signed int -1.
        /// </summary>
        private int mapBgColor = Color.White.ToArgb();

        /// <summary>
        /// 映射编号
        /// </summary>
        public int MapId
        {
            get { return mapId; }
            set { mapId = value; }
        }

        /// <summary>
        /// 背景色（ARGB）
        /// </summary>
        public int MapBgColor
        {
            get { return mapBgColor; }
            set { mapBgColor = value; }
        }
    }
}
