using Svg;
using System.Drawing.Drawing2D;
using Hmi.Utility.ExtensionMethod;
using System.Windows.Forms;
using Hmi.View.CommonControl.ToolTipForm;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 特殊组件路径寻找器（需要变换然后逐渐变化的svg图形）
    /// </summary>
    public class SpicialBarContentPathFinder<T>:ISpicialBarPathFinder where T: SvgPathBasedElement
    {
        /// <summary>
        /// Stores the two ratios as given, with no range check and no check that the minimum is
        /// below the maximum.
        /// </summary>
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
        /// <summary>
        /// Settable after construction, so callers may change the range between uses.
        /// </summary>
        public float MaxValueRatio
        {
            get;
            set;
        }

    }
}
