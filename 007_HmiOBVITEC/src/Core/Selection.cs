/*
 * Tracks which shapes on a layer are selected and keeps the dashed selection frame SShape sized to
 * them. It also holds the temporary drag frame MShape, the current tool action, and copy, cut and
 * paste through the system clipboard. Callers change SelShapeList with AddSelect and ClearSelect,
 * then call UpdateSShapeRect or RefreshSelUpdateSSRefreshSel so the frame and the repaint follow;
 * invalidation goes through DrawTool. Copied shapes travel as a JSON string, and the isCut flag
 * links a cut to the paste that follows it.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;
using Hmi.OBVITEC.Core.Marker;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core
{
    /// <summary>
    /// 画布上的选中集合：选中的图元、选中框(SShape)、拖动中的临时框(MShape)、当前操作和剪贴板
    /// </summary>
    public class Selection
    {
        /// <summary>
        /// 剪贴板中图元数据的格式名
        /// </summary>
        public const string ClipboardFormat = "copyShapesFormat";

        /// <summary>
        /// TypeNameHandling.Auto writes a type name wherever the runtime type differs from the
        /// declared one, so derived copy data comes back as its own class. Paste must read with
        /// these same settings.
        /// </summary>
        private static readonly JsonSerializerSettings clipboardJson = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        /// <summary>
        /// 选中框和标志器外扩的大小
        /// </summary>
        private const int MarkerMargin = DefaultMarker.HalfSize + 2;

        /// <summary>
        /// 旋转标志器在选中框上方的距离
        /// </summary>
        private const int RoateMarkerDistance = 20;

        public Layer Layer;

        public ObvitecEvent ObvitecEvent;

        public List<BaseShape> SelShapeList = new List<BaseShape>();

        public SelectRectShape SShape = new SelectRectShape();

        public MoveRectShape MShape = new MoveRectShape();

        public DrawHelper DrawTool = new DrawHelper();

        /// <summary>
        /// Null means no extra action is running.
        /// </summary>
        public BaseAction CurAction;

        public List<TemplateShape> Templates = new List<TemplateShape>();

        /// <summary>
        /// 剪贴板中的图元来自剪切，第一次粘贴保留原名，之后的粘贴按复制处理
        /// </summary>
        private bool isCut;

        public Selection(Layer layer, ObvitecEvent obvitecEvent)
        {
            Layer = layer;
            ObvitecEvent = obvitecEvent;
        }

        public bool HasSelectShapes
        {
            get { return SelShapeList.Count > 0; }
        }

        public bool CanPasteFromClipboard
        {
            get { return Clipboard.ContainsData(ClipboardFormat); }
        }

        #region 选中集合
        /// <summary>
        /// 当前操作结束，交还主操作
        /// </summary>
        public void ActionEnd()
        {
            CurAction = null;
            Layer.Canvas.Cursor = Cursors.Default;
        }

        public void AddSelect(BaseShape shape)
        {
            // Checked with List.Contains, so a shape that is already selected is not added twice
            // and gets OnSelected only once.
            if (!SelShapeList.Contains(shape))
            {
                SelShapeList.Add(shape);
                shape.OnSelected();
            }
        }

        public void ClearSelect()
        {
            // Clears only the state and repaints nothing. Callers that need the old frame erased
            // use ClearSelectWithInvalid.
            SelShapeList.Clear();
            SShape.Rect = Rectangle.Empty;
        }

        public void ClearSelectWithInvalid()
        {
            // Must run before ClearSelect, because SelRect is built from the shapes that are still
            // selected. After clearing, it would no longer cover them.
            RefreshSelRectWithInvalid();
            ClearSelect();
        }

        /// <summary>
        /// 选中框取所有选中图元外接矩形的并集
        /// </summary>
        public void UpdateSShapeRect()
        {
            if (SelShapeList.Count == 0)
            {
                SShape.Rect = Rectangle.Empty;
                return;
            }
            // One shape gives its own Rect. Several give the union of their OutRect: for example,
            // (0,0,10,10) and (20,5,10,10) give (0,0,30,15).
            if (SelShapeList.Count == 1)
            {
                SShape.Rect = SelShapeList[0].Rect;
                return;
            }
            Rectangle rect = SelShapeList[0].OutRect;
            for (int i = 1; i < SelShapeList.Count; i++)
            {
                rect = Rectangle.Union(rect, SelShapeList[i].OutRect);
            }
            SShape.Rect = rect;
        }

        /// <summary>
        /// 选中框连同标志器所占的区域
        /// </summary>
        private Rectangle SelRect
        {
            get
            {
                Rectangle rect = SShape.OutRect;
                foreach (var item in SelShapeList)
                {
                    rect = Rectangle.Union(rect, item.OutRect);
                }
                // Inflate grows both sides: 5 pixels left and right, and 25 above and below, so
                // the rotate marker 20 pixels above the frame is repainted too. An area of
                // (0,0,100,50) becomes (-5,-25,110,100).
                rect.Inflate(MarkerMargin, MarkerMargin + RoateMarkerDistance);
                return rect;
            }
        }

        public void RefreshSelRectWithInvalid()
        {
            DrawTool.Invalidate(SelRect);
        }

        public void RefreshSelRectWithShapesInvalid()
        {
            DrawTool.InvalidateShapes(SelRect);
        }

        /// <summary>
        /// 刷新旧选中区域，更新选中框，再刷新新选中区域
        /// </summary>
        public void RefreshSelUpdateSSRefreshSel()
        {
            // The first call repaints the area of the old frame and the second repaints the new
            // one. Skipping the first would leave the old frame drawn where the selection no
            // longer is.
            RefreshSelRectWithShapesInvalid();
            UpdateSShapeRect();
            RefreshSelRectWithShapesInvalid();
        }
        #endregion

        #region 刷新
        public void InvalidateAllShapes()
        {
            DrawTool.InvalidateAllShapes();
        }

        public void InvalidateRectWithShapes(Rectangle rect)
        {
            DrawTool.InvalidateShapes(rect);
        }

        public void InvalidateRectWithoutShapes(Rectangle rect)
        {
            DrawTool.Invalidate(rect);
        }

        public void DirtyRectShapes(Rectangle rect)
        {
            DrawTool.DirtyRectShapes(rect);
        }
        #endregion

        #region 临时移动框
        public void SetTmpMoveRect(Point location, Size size)
        {
            // Only stores the position and size; the caller invalidates the old and new areas
            // itself.
            MShape.Position = location;
            MShape.Size = size;
        }

        /// <summary>
        /// 临时移动框旋转后所占的区域
        /// </summary>
        public Rectangle InvalidateTmpMoveRect
        {
            get
            {
                Rectangle rect = RectTool.GetOutCircleOutRect(MShape.Rect);
                rect.Inflate(MarkerMargin, MarkerMargin);
                return rect;
            }
        }

        public void RefreshMoveRectWithInvalid()
        {
            DrawTool.Invalidate(InvalidateTmpMoveRect);
        }

        public void ClearMoveRectWithInvalid()
        {
            // Invalidates while MShape still has its old size. After the reset below, the frame is
            // empty and its old area could no longer be found.
            RefreshMoveRectWithInvalid();
            MShape.IsVisible = false;
            MShape.isEmptyDrag = false;
            SetTmpMoveRect(Point.Empty, Size.Empty);
        }
        #endregion

        /// <summary>
        /// 选中框上的缩放、旋转标志器
        /// </summary>
        public DefaultMarker FindCornerMarker(Point location)
        {
            // There are no markers when nothing is selected or when every selected shape reports
            // IsShapeFix.
            if (SelShapeList.Count == 0 || SelShapeList.All(t => t.IsShapeFix()))
            {
                return null;
            }
            // Markers are tested in GetMarkers order, corners first, so where a small frame makes
            // markers overlap, the corner wins. Returns null when the point hits no marker.
            return SShape.GetMarkers().FirstOrDefault(m => m.IsContain(location));
        }

        #region 剪贴板
        private List<ShapeCopyClass> CreateCopyClasses()
        {
            var classes = new List<ShapeCopyClass>();
            foreach (var shape in SelShapeList)
            {
                var copyClass = shape.CreatCopyClass();
                // Each item is tagged with the UUID of the project open now, and so is the whole
                // package.
                copyClass.OpenProjectUUid = OpenProjectUUIDStorer.OpenProjectUUID;
                classes.Add(copyClass);
            }
            return classes;
        }

        /// <summary>
        /// 选中图元以JSON放入剪贴板，可在同一进程、其他页面或其他进程中粘贴
        /// </summary>
        public void CopyShapesToClipboard()
        {
            // An empty selection leaves both the clipboard and isCut unchanged.
            if (SelShapeList.Count == 0)
            {
                return;
            }
            var copy = new ShapesCopyClass(CreateCopyClasses())
            {
                ProcessId = Process.GetCurrentProcess().Id,
                OpenProjectUUid = OpenProjectUUIDStorer.OpenProjectUUID
            };
            // Stored as a JSON string together with the process id, so any process reading this
            // format gets the same data.
            Clipboard.SetData(ClipboardFormat, JsonConvert.SerializeObject(copy, clipboardJson));
            // A plain copy cancels a pending cut, so the next paste is handled as a copy.
            isCut = false;
        }

        /// <summary>
        /// 复制后删除选中图元，删除可撤销
        /// </summary>
        public void CutShapesToClipboard()
        {
            if (SelShapeList.Count == 0)
            {
                return;
            }
            // CopyShapesToClipboard resets isCut, so the flag must be set after this call.
            CopyShapesToClipboard();
            isCut = true;
            // ToList passes a snapshot, because ClearSelect empties SelShapeList right after.
            // Removal goes through the undo manager so it can be undone. Nothing is invalidated
            // here.
            Layer.UndoMgr.RemoveShapes(SelShapeList.ToList(), Layer.MasterShapes);
            ClearSelect();
        }

        /// <summary>
        /// 从剪贴板粘贴，粘贴出的图元成为新的选中集合
        /// </summary>
        public void PasteFromClipboardWithSelect()
        {
            // The as cast yields null when the clipboard holds this format as something other than
            // a string, and the check below treats that as nothing to paste.
            var json = Clipboard.GetData(ClipboardFormat) as string;
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            var copy = JsonConvert.DeserializeObject<ShapesCopyClass>(json, clipboardJson);
            if (copy?.Shapes == null || copy.Shapes.Count == 0)
            {
                return;
            }
            // The shape count before the paste. Afterwards, every shape from this index to the end
            // of MasterShapes is selected as the pasted set.
            int count = Layer.MasterShapes.Count;
            // Only the first paste after a cut on this Selection gets the cut handling. isCut
            // belongs to this instance while the clipboard is shared, so a cut made in another
            // Selection pastes here as a copy.
            if (isCut)
            {
                Layer.UndoMgr.AddShapeFromCut(copy.Shapes, Layer.MasterShapes);
                isCut = false;
            }
            else
            {
                Layer.UndoMgr.AddShapeFromCopy(copy.Shapes, Layer.MasterShapes, 0, 0);
            }
            ClearSelect();
            for (int i = count; i < Layer.MasterShapes.Count; i++)
            {
                AddSelect(Layer.MasterShapes[i]);
            }
            // The frame is updated but not repainted.
            UpdateSShapeRect();
        }
        #endregion

        /// <summary>
        /// 选中框：绘制虚线框和缩放、旋转标志器
        /// </summary>
        public class SelectRectShape : BaseShape
        {
            public SelectRectShape()
            {
                // The frame supports resizing in X and Y. Which markers GetMarkers shows also
                // depends on EnableRoate from the base shape.
                Property.SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
            }

            private Point ToScreen(Point pt)
            {
                // With rotation on, marker positions are turned about Rect by RotateAngle so they
                // sit on the rotated frame.
                return EnableRoate() ? RectTool.GetRotatePoint(Rect, pt, Property.RotateAngle) : pt;
            }

            private DefaultMarker NewMarker(MarkerTypeEM type, int x, int y)
            {
                var marker = MarkerFactory.NewResizeMarker(type);
                marker.Position = ToScreen(new Point(x, y));
                // With rotation on, the cursor is also chosen using the angle.
                marker.Cursor = EnableRoate() ? MouseTool.GetCursor(type, Property.RotateAngle) : MouseTool.GetCursor(type);
                marker.IsVisible = true;
                return marker;
            }

            /// <summary>
            /// 按当前可用的操作方式生成标志器
            /// </summary>
            public List<DefaultMarker> GetMarkers()
            {
                var markers = new List<DefaultMarker>();
                Rectangle r = Rect;
                // Centers use integer division. A frame of (10,20,101,40) gives cx 60 and cy 40,
                // and puts the rotate marker at (60,0).
                int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                bool rx = EnableResizeX(), ry = EnableResizeY();
                // Both resize directions give 8 handles and a single direction gives only its 2
                // side handles. The rotate handle is added when rotation is enabled.
                if (rx && ry)
                {
                    markers.Add(NewMarker(MarkerTypeEM.TopLeft, r.Left, r.Top));
                    markers.Add(NewMarker(MarkerTypeEM.TopRight, r.Right, r.Top));
                    markers.Add(NewMarker(MarkerTypeEM.BottomLeft, r.Left, r.Bottom));
                    markers.Add(NewMarker(MarkerTypeEM.BottomRight, r.Right, r.Bottom));
                }
                if (ry)
                {
                    markers.Add(NewMarker(MarkerTypeEM.TopCenter, cx, r.Top));
                    markers.Add(NewMarker(MarkerTypeEM.BottomCenter, cx, r.Bottom));
                }
                if (rx)
                {
                    markers.Add(NewMarker(MarkerTypeEM.MiddleLeft, r.Left, cy));
                    markers.Add(NewMarker(MarkerTypeEM.MiddleRight, r.Right, cy));
                }
                if (EnableRoate())
                {
                    markers.Add(NewMarker(MarkerTypeEM.RoatePoint, cx, r.Top - RoateMarkerDistance));
                }
                return markers;
            }

            /// <summary>
            /// Empty because the frame is painted only through DrawSelected.
            /// </summary>
            public override void Draw(Graphics g)
            {
            }

            /// <summary>
            /// specialCtrl为1时(直线)只画虚线框，由直线自己画端点
            /// </summary>
            public override void DrawSelected(Graphics g, int specialCtrl = 0, string[] paras = null)
            {
                if (Rect.IsEmpty)
                {
                    return;
                }
                // Save and Restore limit the rotation to the dashed frame. Markers are drawn after
                // Restore because ToScreen has already rotated their positions.
                var state = g.Save();
                if (EnableRoate())
                {
                    Matrix matrix = g.Transform;
                    // Turns by minus RotateAngle about the frame center.
                    matrix.RotateAt(360 - Property.RotateAngle, RectTool.GetCenter(Rect));
                    g.Transform = matrix;
                }
                using (Pen pen = new Pen(Color.RoyalBlue, 1) { DashStyle = DashStyle.Dash })
                {
                    g.DrawRectangle(pen, Rect);
                }
                g.Restore(state);
                if (specialCtrl == 1)
                {
                    return;
                }
                foreach (var marker in GetMarkers())
                {
                    g.FillRectangle(Brushes.White, marker.Rect);
                    g.DrawRectangle(Pens.RoyalBlue, marker.Rect);
                }
            }
        }

        /// <summary>
        /// 拖动、框选时的临时虚线框
        /// </summary>
        public class MoveRectShape : BaseShape
        {
            /// <summary>
            /// 单选后在空白处开始框选
            /// </summary>
            public bool isEmptyDrag;

            public MoveRectShape()
            {
                // Starts hidden. Draw paints nothing while the frame is hidden or has an empty
                // size.
                IsVisible = false;
            }

            public override void Draw(Graphics g)
            {
                if (!IsVisible || Size.IsEmpty)
                {
                    return;
                }
                var state = g.Save();
                if (EnableRoate())
                {
                    Matrix matrix = g.Transform;
                    // Rotates about Property.RotateCenter, not about the frame center as
                    // SelectRectShape does.
                    matrix.RotateAt(360 - Property.RotateAngle, Property.RotateCenter.GetPoint());
                    g.Transform = matrix;
                }
                using (Pen pen = new Pen(Color.Gray, 1) { DashStyle = DashStyle.Dot })
                {
                    g.DrawRectangle(pen, Rect);
                }
                g.Restore(state);
            }
        }
    }
}
