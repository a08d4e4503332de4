/*
 * Composite shape that treats a group of shapes as one control. The constructor keeps the given
 * shapes, takes their union bounding box as initRect, and sets the template's own position and
 * size to that box. Draw paints the members in list order. ResizeNotify maps each member from the
 * old box (initRect) to the template's current position and size, scaling both size and offset. It
 * recurses into members that are themselves resize-aware and then makes the current box the new
 * reference.
 */
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Hmi.OBVITEC.Core.Comm
{
	/// <summary>
	/// 模板控件图元列表
	/// </summary>
	[Serializable]
	public class TemplateShape : BaseShape, IResizeNotifyControl
	{
		/// <summary>
		/// 控件集合（非反射方式创建）
		/// </summary>
		public List<BaseShape> shapes = new List<BaseShape>();

		/// <summary>
		/// 控件外接矩形
		/// </summary>
		private Rectangle initRect;

		/// <summary>
		/// 模板控件的构造函数(Shape集合)
		/// </summary>
		/// <param name="sps"></param>
		public TemplateShape(List<BaseShape> sps)
		{

			// AddRange copies the references, so the members are the same objects the caller
			// passed in; a null list throws here before the empty check in
			// GetSelectShapesRectangle runs.
			shapes.AddRange(sps);
			//获取最初的外接矩形
			initRect = GetSelectShapesRectangle(sps);

			//设置模板控件的位置和大小
			Property.Position = initRect.Location;
			Property.Size = initRect.Size;
        }

		/// <summary>
		/// 绘制控件组中的每一个控件
		/// </summary>
		/// <param name="g"></param>
		public override void Draw(Graphics g)
		{
			// Later shapes in the list paint over earlier ones.
			foreach (BaseShape bshape in shapes)
			{
				bshape.Draw(g);
			}
		}

		/// <summary>
		/// 模板控件大小改变时，其包含的控件组也相应的变化
		/// </summary>
		public void ResizeNotify()
		{
			// The scale is new size divided by reference size: a reference width of 100 resized to
			// 150 gives 1 + 50/100 = 1.5.
			double scaleWidth = 1 + (float)(Property.Size.Width - initRect.Size.Width) / initRect.Size.Width;
			double scaleHeight = 1 + (float)(Property.Size.Height - initRect.Size.Height) / initRect.Size.Height;
            foreach (BaseShape bshape in shapes)
            {
                // With scale 1.5, a member 40 wide becomes Math.Round(60.0) = 60.
                bshape.Property.Size.Width = (int)Math.Round(bshape.Property.Size.Width * scaleWidth);
                bshape.Property.Size.Height = (int)Math.Round(bshape.Property.Size.Height * scaleHeight);
                // Rounding can shrink a small member to 0, so it is bumped back to 1 and stays
                // visible and resizable.
                if (bshape.Property.Size.Width == 0) { bshape.Property.Size.Width += 1; }
                if (bshape.Property.Size.Height == 0) { bshape.Property.Size.Height += 1; }

                // The member's offset from the old origin is scaled and then added to the new
                // origin: member X 130, old X 100, scale 1.5 and new X 200 give 30 * 1.5 + 200 =
                // 245.
                int xl = (int)Math.Round((bshape.Property.Position.X - initRect.Location.X) * scaleWidth);
                xl += Property.Position.X;
                int yl = (int)Math.Round((bshape.Property.Position.Y - initRect.Location.Y) * scaleHeight);
                yl += Property.Position.Y;

                bshape.Property.Position.X = xl;
                bshape.Property.Position.Y = yl;

                // Nested resize-aware members, such as another template, rescale their own
                // children after their size has been set here.
                if (bshape is IResizeNotifyControl)
                {
                    ((IResizeNotifyControl)bshape).ResizeNotify();
                }
 
            }
            //重置模板控件初始矩形
            initRect.Location = Property.Position;
            // Without this reset, the next notification would scale again from the original box
            // and compound the change on members that were already scaled.
            initRect.Size = Property.Size;

		}

		/// <summary>
		/// 获取选中控件组的外接矩形
		/// </summary>
		/// <returns></returns>
		private Rectangle GetSelectShapesRectangle(List<BaseShape> sps)
		{
			// An empty or null list gives Rectangle.Empty, which is zero in size and sits at the
			// origin.
			if (sps == null || sps.Count == 0)
			{
				return Rectangle.Empty;
			}
			Rectangle result = sps[0].Rect;
			for (int i = 1; i < sps.Count; i++)
			{
               // Each union grows the box just enough to also cover the next shape's Rect.
               result = Rectangle.Union(sps[i].Rect, result);
            }
			return result;
		}
	}
}
