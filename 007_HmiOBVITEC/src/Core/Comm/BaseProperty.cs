/*
 * Serializable base for shape geometry and options. Position and Size give the outer rectangle,
 * and SupportOPMethod flags decide which resize directions are allowed. DeepClone copies the whole
 * object through ObjectClone, as GeometricChangeAction does when it restores a shape.
 */
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 图元基本属性：位置、大小、旋转、镜像、附着点。控件的配置(BaseDisplayUnit)由它派生，
    /// BaseShape.Property即控件的配置
    /// </summary>
    [Serializable]
    public class BaseProperty
    {
        /// <summary>
        /// IsOnlySquare的取值：1 取长边为方形，2 取短边为方形
        /// </summary>
        public enum OnlySquare
        {
            UnLimit = 0,
            Square = 1
        }

        public Point Position;

        public Size Size;

        public Size MinSize;

        public Size MaxSize;

        /// <summary>
        /// 旋转角度(0..360)
        /// </summary>
        public float RotateAngle;

        public SPoint RotateCenter = new SPoint();

        /// <summary>
        /// 镜像状态，取值见MirrorStateEM
        /// </summary>
        public int MirrorState;

        public int IsOnlySquare;

        /// <summary>
        /// 记录标志，属性更新、复制后清除
        /// </summary>
        public bool IsRecord;

        /// <summary>
        /// By default both resize directions are allowed; clearing ResizeX or ResizeY makes the
        /// matching Enable method return false.
        /// </summary>
        public OPMethodEM SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;

        /// <summary>
        /// 附着点标志器，与ApCalculatorList一一对应
        /// </summary>
        public DefaultMarker[] AttachPointList;

        public RelatedPointHelper[] ApCalculatorList;

        /// <summary>
        /// 外接矩形：位置与大小，控件配置可按其图形改写
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual Rectangle OutRect
        {
            // Derived from Position and Size, which is also why it is kept out of JSON output.
            get { return new Rectangle(Position, Size); }
        }
        public bool EnableResizeX()
        {
            // Bit test: true whenever the ResizeX flag is set, whatever other flags are present.
            return (SupportOPMethod & OPMethodEM.ResizeX) != 0;
        }

        public bool EnableResizeY()
        {
            return (SupportOPMethod & OPMethodEM.ResizeY) != 0;
        }

        public T DeepClone<T>() where T : BaseProperty
        {
            // The cast to T throws InvalidCastException if this object is not a T.
            return ObjectClone.DeepClone((T)this);
        }
    }
}
