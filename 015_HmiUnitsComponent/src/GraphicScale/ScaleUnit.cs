/*
 * Holds the serializable settings of a graphic scale: its scale type, start and end angles, line
 * appearance, major and secondary tick counts and lengths, and the numeric marks. Every property
 * is a plain get/set over a private field with a default, except MarkFontSytle, which creates a
 * StringStyle on first read. Each end of the mark range has three settings: a fixed value, a flag,
 * and its own DataVarIdRef.
 */
namespace Hmi.Units.Component.GraphicScale
{
    using System;
    using Hmi.Core;
    using Hmi.Frame;
    using Hmi.Project;
    using Hmi.Project.Units.Comm;
    using Hmi.Project.Units.Style;
    using Hmi.Project.Var;
    using Hmi.OBVITEC.Core.Comm;

    [Serializable]
    public class ScaleUnit : MoveableDisplayUnit
    {
        private int circularStartAngle = 0;
        private int circularEndAngle = 180;
        /// <summary>
        /// The colour is stored as a Win32 COLORREF int. ColorTranslator.ToWin32(Color.Black) gives
        /// 0, and ColorTranslator.FromWin32 turns the value back into a Color.
        /// </summary>
        private int lineColor = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.Black);
        private int lineStyle = 0;
        private int lineWidth = 1;
        /// <summary>
        /// The defaults give 10 major cuts with lines of length 30 and 1 secondary cut with lines
        /// of length 15, so secondary lines start at half the major length.
        /// </summary>
        private int majorScaleCutCount = 10;
        private int majorScaleLineLength = 30;
        private bool useSecondaryScale = true;
        private int secondaryScaleCutCount = 1;
        private int secondaryScaleLength = 15;
        private bool isDisplayAxis = true;
        private bool isDisplayMark = true;
        /// <summary>
        /// With the default format of 3 integer digits and 0 decimals, every whole value in the
        /// default 0 to 100 range fits, for example 100 with three digits.
        /// </summary>
        private int markIntegerNumber = 3;
        private int markDecimalNumber = 0;
        private double markMaxValue = 100.0d;
        private bool isMarkMaxValueUseRegister = false;
        /// <summary>
        /// Both range references start as new DataVarIdRef objects, so they are non-null until a
        /// caller assigns null through a setter.
        /// </summary>
        private DataVarIdRef markMaxValueVarIdRef = new DataVarIdRef();
        private double markMinValue = 0.0d;
        private bool isMarkMinValueUseRegister = false;
        private DataVarIdRef markMinValueVarIdRef = new DataVarIdRef();
        private bool isReserveMark = false;
        private int markPlace = 0;   //字符的对齐放置方式：
        /// <summary>
        /// scaleType has no initializer, so it starts at the enum's zero value. markFontSytle
        /// starts null and is filled by its getter.
        /// </summary>
        private ScaleType scaleType;
        private StringStyle markFontSytle;

        public ScaleType ScaleType
        {
            get { return this.scaleType; }
            set { this.scaleType = value; }
        }
        public int CircularStartAngle
        {
            get { return circularStartAngle; }
            set { circularStartAngle = value; }
        }

        public int CircularEndAngle
        {
            get { return circularEndAngle; }
            set { circularEndAngle = value; }
        }

        public int LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        public int LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }

        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public int MajorScaleCutCount
        {
            get { return majorScaleCutCount; }
            set { majorScaleCutCount = value; }
        }

        public int MajorScaleLineLength
        {
            get { return majorScaleLineLength; }
            set { majorScaleLineLength = value; }
        }

        public bool UseSecondaryScale
        {
            get { return useSecondaryScale; }
            set { useSecondaryScale = value; }
        }

        public int SecondaryScaleCutCount
        {
            get { return secondaryScaleCutCount; }
            set { secondaryScaleCutCount = value; }
        }

        public int SecondaryScaleLength
        {
            get { return secondaryScaleLength; }
            set { secondaryScaleLength = value; }
        }

        public bool IsDisplayAxis
        {
            get { return isDisplayAxis; }
            set { isDisplayAxis = value; }
        }

        public bool IsDisplayMark
        {
            get { return isDisplayMark; }
            set { isDisplayMark = value; }
        }

        public int MarkIntegerNumber
        {
            get { return markIntegerNumber; }
            set { markIntegerNumber = value; }
        }

        public int MarkDecimalNumber
        {
            get { return markDecimalNumber; }
            set { markDecimalNumber = value; }
        }

        /// <summary>
        /// When the field is null, the getter creates a StringStyle and keeps it. Reads therefore
        /// never return null, even after the setter has been given null.
        /// </summary>
        public StringStyle MarkFontSytle
        {
            get
            {
                if (this.markFontSytle == null)
                {
                    this.markFontSytle = new StringStyle();
                }

                return this.markFontSytle;
            }

            set { this.markFontSytle = value; }
        }

        public double MarkMaxValue
        {
            get { return markMaxValue; }
            set { markMaxValue = value; }
        }

        /// <summary>
        /// The flag, MarkMaxValueVarIdRef and MarkMaxValue are set independently; changing one
        /// leaves the other two unchanged, and the minimum side works the same way.
        /// </summary>
        public bool IsMarkMaxValueUseRegister
        {
            get { return isMarkMaxValueUseRegister; }
            set { isMarkMaxValueUseRegister = value; }
        }

        public DataVarIdRef MarkMaxValueVarIdRef
        {
            get { return markMaxValueVarIdRef; }
            set { markMaxValueVarIdRef = value; }
        }

        public double MarkMinValue
        {
            get { return markMinValue; }
            set { markMinValue = value; }
        }

        public bool IsMarkMinValueUseRegister
        {
            get { return isMarkMinValueUseRegister; }
            set { isMarkMinValueUseRegister = value; }
        }

        public DataVarIdRef MarkMinValueVarIdRef
        {
            get { return markMinValueVarIdRef; }
            set { markMinValueVarIdRef = value; }
        }

        public bool IsReserveMark
        {
            get { return isReserveMark; }
            set { isReserveMark = value; }
        }

        public int MarkPlace
        {
            get { return markPlace; }
            set { markPlace = value; }
        }
    }

}
