/*
 * A group shape that draws its children in list order and keeps its own rectangle as the union of
 * theirs. Moving or resizing the group is passed down in ResizeNotify, which scales each child
 * from initRect (the rectangle at the last sync) to the current one. Position offsets and the add,
 * delete, check, copy and paste hooks are forwarded to every child. SizeChangeStart and
 * SizeChangeEnd get attached to children's size change events so that editing one child refreshes
 * the union, and Reset detaches them.
 */
using Hmi.OBVITEC.Core.Comm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Hmi.OBVITEC.Core.Shape
{
    /// <summary>
    /// 组合图元：把选中的图元合为一个整体移动、缩放
    /// </summary>
    [Serializable]
    public class UnionShape : BaseShape, IResizeNotifyControl
    {
        /// <summary>
        /// 组合内的图元
        /// </summary>
        public List<BaseShape> shapes = new List<BaseShape>();

        /// <summary>
        /// 上次缩放后的外接矩形，子图元按它与新矩形的比例缩放
        /// </summary>
        public Rectangle initRect;

        public UnionShape()
        {
        }

        /// <summary>
        /// 由当前选中的图元组成组合
        /// </summary>
        public UnionShape(Selection sel)
        {
            // Takes the selected shape objects themselves, in selection order, not copies of them.
            shapes.AddRange(sel.SelShapeList);
            RefreshRect();
        }

        /// <summary>
        /// 组合内含有平移动画
        /// </summary>
        [JsonIgnore]
        public bool IsAnim
        {
            get
            {
                // Checks nested groups recursively. A child counts when its CtrlName contains
                // "TR", and a null name counts as not animated.
                return shapes.Any(t => t is UnionShape ? ((UnionShape)t).IsAnim : t.CtrlName != null && t.CtrlName.Contains("TR"));
            }
        }

        /// <summary>
        /// 外接矩形取所有子图元的并集
        /// </summary>
        private void RefreshRect()
        {
            if (shapes.Count == 0)
            {
                return;
            }
            // With no children the method returns early and keeps the previous rectangle. initRect
            // is reset too, so the next ResizeNotify sees no change.
            Rectangle rect = shapes[0].Rect;
            foreach (var shape in shapes)
            {
                rect = Rectangle.Union(rect, shape.Rect);
            }
            initRect = rect;
            Property.Position = rect.Location;
            Property.Size = rect.Size;
        }

        public override void Draw(Graphics g)
        {
            foreach (var shape in shapes)
            {
                shape.Draw(g);
            }
        }

        public override void Draw(IntPtr hdc)
        {
            foreach (var shape in shapes)
            {
                shape.Draw(hdc);
            }
        }

        /// <summary>
        /// 组合移动或缩放后，子图元按比例跟随；组合未变时按子图元重新计算外接矩形
        /// </summary>
        public void ResizeNotify()
        {
            // When nothing changed, or initRect has a zero width or height that cannot serve as a
            // divisor, the union is recomputed from the children instead.
            if (Rect == initRect || initRect.Width == 0 || initRect.Height == 0)
            {
                RefreshRect();
                return;
            }
            // Example: initRect (0,0,100,50) and a new rectangle (10,10,200,100) give a scale of 2
            // and 2. A child at (20,10,30,20) then becomes (50,30,60,40).
            double scaleWidth = (double)Property.Size.Width / initRect.Width;
            double scaleHeight = (double)Property.Size.Height / initRect.Height;
            foreach (var shape in shapes)
            {
                Rectangle old = shape.Rect;
                // Width and height are kept at least 1, so a small child never collapses to zero
                // size.
                int width = Math.Max(1, (int)Math.Round(old.Width * scaleWidth));
                int height = Math.Max(1, (int)Math.Round(old.Height * scaleHeight));
                int x = Property.Position.X + (int)Math.Round((old.X - initRect.X) * scaleWidth);
                int y = Property.Position.Y + (int)Math.Round((old.Y - initRect.Y) * scaleHeight);
                shape.Rect = new Rectangle(x, y, width, height);
                // A nested group rescales its own children once it has its new rectangle.
                if (shape is IResizeNotifyControl)
                {
                    ((IResizeNotifyControl)shape).ResizeNotify();
                }
                // OnResized fires only when the size changed, not for a pure shift.
                if (old.Size != shape.Rect.Size)
                {
                    shape.OnResized(old, shape.Rect);
                }
            }
            initRect = Rect;
        }

        public override void OnPositionChanged(int offx, int offy)
        {
            foreach (var shape in shapes)
            {
                shape.OnPositionChanged(offx, offy);
            }
        }

        #region 加入、删除、复制时通知每个子图元
        public override void OnAdd()
        {
            shapes.ForEach(t => t.OnAdd());
        }

        public override void OnCheck(bool isCrossProcess = false)
        {
            shapes.ForEach(t => t.OnCheck(isCrossProcess));
        }

        public override void OnDeleted(bool isRelease = false)
        {
            shapes.ForEach(t => t.OnDeleted(isRelease));
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            // Children are paired by index, so newshape must be a UnionShape with at least as many
            // children in the same order. Otherwise the cast or the index throws.
            var union = (UnionShape)newshape;
            for (int i = 0; i < shapes.Count; i++)
            {
                shapes[i].OnCopyed(union.shapes[i], offsetNumber, segmentNumber, winno, blockRename);
            }
        }

        public override void AfterCopyed()
        {
            shapes.ForEach(t => t.AfterCopyed());
        }

        public override void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {
            shapes.ForEach(t => t.OnCrossProcessCopyed(shapeCopyClass, flag));
        }

        public override void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
        {
            shapes.ForEach(t => t.OnPasteFromCut(shapeCopyClass));
        }
        #endregion

        /// <summary>
        /// 子图元属性修改引起尺寸变化之前
        /// </summary>
        public void SizeChangeStart(int falg = 0)
        {
            // Records the rectangle before a child's edit. SizeChangeEnd then rebuilds the union,
            // which also resets initRect.
            initRect = Rect;
        }

        /// <summary>
        /// 子图元属性修改引起尺寸变化之后，组合的外接矩形随之更新
        /// </summary>
        public void SizeChangeEnd(int falg = 0)
        {
            RefreshRect();
        }

        /// <summary>
        /// 拆开组合前，解除子图元上的尺寸变化通知
        /// </summary>
        public void Reset()
        {
            foreach (var shape in shapes)
            {
                // Removing a handler that was never attached does nothing, so children never
                // edited through UnionShapeForm pass through this unaffected.
                shape.ShapeSizeChangeStartWhenUpdateProperty -= SizeChangeStart;
                shape.ShapeSizeChangeEndWhenUpdateProperty -= SizeChangeEnd;
            }
        }
    }
}
