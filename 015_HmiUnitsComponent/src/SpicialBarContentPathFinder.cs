/*
 * Finds the fill outline for a special bar graphic. It takes the first descendant of type T in an
 * SVG mask document and returns that element's path with the element's own transforms applied. It
 * returns null if the mask has no such element. The min and max ratios are only stored here.
 */
using Svg;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 特殊组件路径寻找器（需要变换然后逐渐变化的svg图形）
    /// </summary>
    public class SpicialBarContentPathFinder<T>:ISpicialBarPathFinder where T: SvgPathBasedElement
    {
        public SpicialBarContentPathFinder(float minvalueRatio, float maxValueRatio)
        {
            MinValueRatio = minvalueRatio;
            MaxValueRatio = maxValueRatio;
        }

      
        public float MinValueRatio
        {
            get;
            set;
        }
        public float MaxValueRatio
        {
            get;
            set;
        }

        /// <summary>
        /// 取遮罩中第一个 T 元素的路径（已作用其自身变换）；没有这种元素时返回 null
        /// </summary>
        public GraphicsPath GetFillGraphicsPathFromMask(SvgDocument mask)
        {
            T element = mask.Descendants().OfType<T>().FirstOrDefault();
            if (element == null)
                return null;
            GraphicsPath path;
            // 没有绘制器时 Svg 给出的是求外框用的路径（各点加小圆），这里要元素本身的路径
            using (ISvgRenderer renderer = SvgRenderer.FromNull())
            {
                // The path is cloned, so the Transform call below changes only the returned copy
                // and not the path held by the element.
                path = (GraphicsPath)element.Path(renderer).Clone();
            }
            if (element.Transforms != null && element.Transforms.Count > 0)
                path.Transform(element.Transforms.GetMatrix());
            return path;
        }

    }
}
