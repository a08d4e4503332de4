/*
 * Declares one public coordinate entry point, CoordinateReset, which takes a selected control, its
 * property object and a point. It is backed by nine private pairs, one pair per shape kind. In
 * each pair, the first helper takes the property object and a point, and the second also takes a
 * PropertyInfo from System.Reflection and a point named Realpt. Callers reach everything through
 * the single instance held in the static field ins.
 */
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using System.Drawing;
using System.Reflection;

namespace Hmi.Builder.Compile
{
    public class Coordinatehelper
    {
        /// <summary>
        /// A mutable public static field created on first use of the type; assigning it changes the
        /// instance every caller reaches.
        /// </summary>
        public static Coordinatehelper ins = new Coordinatehelper();

        /// <summary>
        /// 相对坐标计算
        /// </summary>
        /// <param name="shape">选中图形</param>
        /// <param name="pt">左上角绝对坐标点</param>
        public void CoordinateReset(BaseSelectedControl shape, object property, Point pt)
        {
        }

        /// <summary>
        /// 趋势图point/相对坐标
        /// </summary>
        private void TrendChartPosDel(object property, Point pt)
        {
        }

        /// <summary>
        /// 趋势图point/绝对坐标
        /// </summary>
        private void CaculateTrendChartRealPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        /// <summary>
        /// X-Y图point/相对坐标
        /// </summary>
        private void XYLineChartPosDel(object property, Point pt)
        {
        }

        /// <summary>
        /// X-Y图point/绝对坐标
        /// </summary>
        private void CaculateXYLineChartRealPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        /// <summary>
        /// 滑块输入/相对坐标
        /// </summary>
        private void SwipeInputPosDel(object property, Point pt)
        {
        }

        /// <summary>
        /// 滑块输入/绝对坐标
        /// </summary>
        private void CaculateSwipeInputRealPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        /// <summary>
        /// 下拉菜单/相对坐标
        /// </summary>
        private void DropDownMenuPosDel(object property, Point pt)
        {
        }

        /// <summary>
        /// 下拉菜单/绝对坐标
        /// </summary>
        private void CaculateDropDownMenuRealPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        /// <summary>
        /// The line, arc, polygon, fluid and XY trend chart helpers repeat the pattern of the
        /// documented pairs above: a PosDel method taking the property object and a point, then a
        /// Caculate method adding a PropertyInfo and Realpt.
        /// </summary>
        private void LinePosDel(object property, Point pt)
        {
        }

        private void CaculateLinePos(PropertyInfo item, object property, Point Realpt)
        {
        }

        private void ArcPosDel(object property, Point pt)
        {
        }

        private void CaculateArcPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        private void PolyPosDel(object property, Point pt)
        {
        }

        private void CaculatePolyPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        private void FluidPosDel(object property, Point pt)
        {
        }

        private void CaculateFluidPos(PropertyInfo item, object property, Point Realpt)
        {
        }

        private void XYTrendChartPosDel(object property, Point pt)
        {
        }

        private void CaculateXYTrendChartRealPos(PropertyInfo item, object property, Point Realpt)
        {
        }
    }
}
