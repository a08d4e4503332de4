/*
 * One entry of a variable string: the id, the source value it is matched to, and the text, style
 * and border shown for it.
 */
using Hmi.Project.Res;
using Hmi.Project.Units.Style;
using System;

namespace Hmi.Project.Units
{
    /// <summary>
    /// 可变字符串的一项：编号、对应的变量值，以及文本、样式与边框
    /// </summary>
    [Serializable]
    public class StringItem
    {
        public int Id { get; set; }
        /// <summary>
        /// 所属的数据源编号
        /// </summary>
        public int SrcId { get; set; }
        public double SrcVal { get; set; }
        public StringRes Txt { get; set; } = new StringRes();
        public StringStyle Css { get; set; } = new StringStyle();
        /// <summary>
        /// Border width starts at 0, which BorderStyles treats as no border, replacing its own
        /// default of 1.
        /// </summary>
        public BorderStyles Border { get; set; } = new BorderStyles() { Size = 0 };

        public StringItem()
        {
        }

        /// <summary>
        /// Sets SrcVal equal to the id, so entry n matches value n by default. For example, new
        /// StringItem(3) gets Id 3 and SrcVal 3.
        /// </summary>
        public StringItem(int id)
        {
            Id = id;
            SrcVal = id;
        }
    }
}
