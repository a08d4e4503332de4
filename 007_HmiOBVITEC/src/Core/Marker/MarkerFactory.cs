/*
 * Turns a MarkerTypeEM position into a marker object and turns a marker into the action that
 * handles dragging it. NewResizeMarker maps each of the ten listed types to a DefaultMarker
 * subclass, and each subclass sets its own Cursor and MarkerType in its constructor.
 * GetMarkerAction routes by that MarkerType to one of three actions. Each action is created once,
 * kept in a static field and re-initialised with the marker and Selection on every call.
 */
using System;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Action;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Marker
{
    public class MarkerFactory
    {

        /// <summary>
        /// One lazily created instance per action kind, shared by every caller and every marker;
        /// each GetMarkerAction call re-runs Init, so an action returned earlier is reconfigured
        /// for the newer marker.
        /// </summary>
        static Hmi.OBVITEC.Core.Action.GeometricChangeAction geometricChangeAction = null;
        static Hmi.OBVITEC.Core.Action.ResizeAction resizeAction = null;
        static Hmi.OBVITEC.Core.Action.RoateAction roateAction = null;
        /// <summary>
        /// 创建Marker
        /// </summary>
        /// <param name="posTP"></param>
        /// <returns></returns>
        public static DefaultMarker NewResizeMarker(MarkerTypeEM posTP)
        {
            // Types not listed in the switch leave marker null, so callers get null back.
            DefaultMarker marker = null;
            switch (posTP)
            {
                case MarkerTypeEM.TopLeft:
                    marker = new LeftTopMarker();
                    break;
                case MarkerTypeEM.TopCenter:
                    marker = new TopReSizeMarker();
                    break;
                case MarkerTypeEM.TopRight:
                    marker = new RightTopMarker();
                    break;
                case MarkerTypeEM.MiddleLeft:
                    marker = new LeftReSizeMarker();
                    break;
                case MarkerTypeEM.MiddleRight:
                    marker = new RightReSizeMarker();
                    break;
                case MarkerTypeEM.BottomLeft:
                    marker = new LeftBottomMarker();
                    break;
                case MarkerTypeEM.BottomCenter:
                    marker = new BottomResizeMarker();
                    break;
                case MarkerTypeEM.BottomRight:
                    marker = new RightBottomMarker();
                    break;
                case MarkerTypeEM.LinePoint:
                    marker = new LineDragReSizeMarker();
                    break;
                case MarkerTypeEM.RoatePoint:
                    marker = new RoateMarker();
                    break;
            }
            return marker;
        }

        /// <summary>
        /// 获取事件
        /// </summary>
        /// <param name="marker"></param>
        /// <param name="sel"></param>
        /// <returns></returns>
        public static BaseAction GetMarkerAction(DefaultMarker marker, Selection sel)
        {
            // Routing uses the enum's integer value: any MarkerType below 9 goes to the shared
            // ResizeAction, and only after that are LinePoint and RoatePoint checked. A null
            // marker throws NullReferenceException here.
            if ((int)marker.MarkerType < 9)
            {
                if (resizeAction == null)
                {
                    resizeAction = new Hmi.OBVITEC.Core.Action.ResizeAction();
                }
                // Init runs before returning, so the caller receives the action already bound to
                // this marker and selection.
                resizeAction.Init(marker, sel);
                return resizeAction;
            }
            if (marker.MarkerType == MarkerTypeEM.LinePoint)
            {
                if (geometricChangeAction == null)
                {
                    geometricChangeAction = new Hmi.OBVITEC.Core.Action.GeometricChangeAction();
                }
                geometricChangeAction.Init(marker, sel);
                return geometricChangeAction;
            }
            if (marker.MarkerType == MarkerTypeEM.RoatePoint)
            {
                if (roateAction == null)
                {
                    roateAction = new Hmi.OBVITEC.Core.Action.RoateAction();
                }
                roateAction.Init(marker, sel);
                return roateAction;
            }
            // Types matching none of the three branches get null.
            return null;
        }
    }

    #region 改变大小Marker

    /// <summary>
    /// 下改变大小的Marker
    /// </summary>
    [Serializable]
    public class BottomResizeMarker : DefaultMarker
    {
        public BottomResizeMarker()
        {
            // Every resize marker in this region uses the SizeNS cursor, whatever its edge or
            // corner; only MarkerType differs, and that value decides the action chosen in
            // GetMarkerAction.
            this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.BottomCenter;
        }
    }

    /// <summary>
    /// 左下改变大小的Marker
    /// </summary>
    [Serializable]
    public class LeftBottomMarker : DefaultMarker
    {
        public LeftBottomMarker()
        {
            this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.BottomLeft;
        }
    }

    /// <summary>
    /// 左中改变大小的Marker
    /// </summary>
    [Serializable]
    public class LeftReSizeMarker : DefaultMarker
    {
        public LeftReSizeMarker()
        {
             this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.MiddleLeft;
        }
    }


    /// <summary>
    /// 左上改变大小的Marker
    /// </summary>
    [Serializable]
    public class LeftTopMarker : DefaultMarker
    {
        public LeftTopMarker()
        {
             this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.TopLeft;
        }
    }

    /// <summary>
    /// 右上改变大小的Marker
    /// </summary>
    [Serializable]
    public class RightTopMarker : DefaultMarker
    {
        public RightTopMarker()
        {
             this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.TopRight;
        }
    }

    /// <summary>
    /// 右下改变大小的Marker
    /// </summary>
    [Serializable]
    public class RightBottomMarker : DefaultMarker
    {


        public RightBottomMarker()
        {
             this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.BottomRight;
        }
    }

    /// <summary>
    /// 右改变大小的Marker
    /// </summary>
    [Serializable]
    public class RightReSizeMarker : DefaultMarker
    {
        public RightReSizeMarker()
        {
             this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.MiddleRight;
        }
    }

    /// <summary>
    /// 上改变大小的Marker
    /// </summary>
    [Serializable]
    public class TopReSizeMarker : DefaultMarker
    {
        public TopReSizeMarker()
        {
             this.Cursor = Cursors.SizeNS;
            this.MarkerType = MarkerTypeEM.TopCenter;
        }
    }

    /// <summary>
    /// 拖动Line改变大小的Marker
    /// </summary>
    [Serializable]
    public class LineDragReSizeMarker : DefaultMarker
    {
        public LineDragReSizeMarker()
        {
            // Cross cursor and the LinePoint type, which GetMarkerAction tests for
            // GeometricChangeAction.
            this.Cursor = Cursors.Cross;
            this.MarkerType = MarkerTypeEM.LinePoint;
        }
    }

    /// <summary>
    /// 旋转marker
    /// </summary>
    [Serializable]
    public class RoateMarker : DefaultMarker
    {
        public RoateMarker()
        {
            // Hand cursor and the RoatePoint type, which GetMarkerAction tests for RoateAction.
            this.Cursor = Cursors.Hand;
            this.MarkerType = MarkerTypeEM.RoatePoint;
        }
    }
    #endregion
}
