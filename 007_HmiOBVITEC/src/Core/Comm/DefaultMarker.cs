/*
 * A 7×7 pixel square centered on Property.Position that a selection uses as a resize or rotate
 * handle. It carries its own cursor and a point hit test.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 拖拽标志器：以Property.Position为中心的小方块
    /// </summary>
    [Serializable]
    public class DefaultMarker
    {
        /// <summary>
        /// 标志器半边长
        /// </summary>
        public const int HalfSize = 3;

        public BaseProperty Property = new BaseProperty();

        public MarkerTypeEM MarkerType = MarkerTypeEM.Nothing;

        public bool IsVisible;

        [NonSerialized]
        private Cursor cursor = Cursors.Default;

        [JsonIgnore]
        public Cursor Cursor
        {
            // Falls back to Cursors.Default because binary deserialization skips the NonSerialized
            // field and its initializer, which leaves the field null.
            get { return cursor ?? Cursors.Default; }
            set { cursor = value; }
        }

        [JsonIgnore]
        public Point Position
        {
            get { return Property.Position; }
            set { Property.Position = value; }
        }

        [JsonIgnore]
        public Rectangle Rect
        {
            // The side is 2×3+1 so that Position is the middle pixel. Position (10,10) gives
            // (7,7,7,7), and Contains then accepts x and y from 7 to 13.
            get { return new Rectangle(Position.X - HalfSize, Position.Y - HalfSize, HalfSize * 2 + 1, HalfSize * 2 + 1); }
        }

        public virtual bool IsContain(Point pt)
        {
            return Rect.Contains(pt);
        }
    }
}
