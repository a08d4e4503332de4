/*
 * Holds the configuration of a slider-style input unit. This covers a bound variable, a fixed min
 * and max with optional variable-backed limits, a direction code, step options, rail and thumb
 * sizes, colors and resources, scale ticks, and styles for a value label and a percent label. The
 * methods work out how far the unit's rectangle must grow so a label wider or taller than the
 * thumb still fits. CacuExpandOff with out parameters picks and measures a template label string.
 * The int overload turns that size into an extension along one axis. ExpandRec adds that extension
 * and NarrowRec removes it. Direction codes 0 and 1 extend height; every other code extends width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Units.Style;
using Hmi.Project.Units.Comm;
using Hmi.BaseTool;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Units.Resource;
using Newtonsoft.Json;
using Hmi.Project.Var;
using Hmi.UI;
using Newtonsoft.Json.Linq;
using Hmi.Project.Res;

namespace Hmi.Units.Component.SwipeInput
{
    [Serializable]
    public class SwipeInputUnit : MoveableDisplayUnit
    {
        #region 属性
        /// <summary>
        /// Starts as an empty DataVarIdRef rather than null.
        /// </summary>
        public DataVarIdRef ReadVar
        {
            get { return readVar; }
            set { readVar = value; }
        }
        
        public double AttrMax
        {
            get { return attrMax; }
            set { attrMax = value; }
        }
         
        /// <summary>
        /// Derived, not saved: true whenever AttrMaxVar is non-empty. JsonIgnore keeps it out of
        /// the JSON, so after loading it is recomputed from AttrMaxVar.
        /// </summary>
        [JsonIgnore]
        public bool UseRegAttrMax
        {
            get
            {
                return !(AttrMaxVar.IsEmpty);
            }
        }
 
        public DataVarIdRef AttrMaxVar
        {
            get { return attrMaxVar; }
            set { attrMaxVar = value; }
        }
         
        public double AttrMin
        {
            get { return attrMin; }
            set { attrMin = value; }
        }
         
        /// <summary>
        /// Same rule for the minimum, based on AttrMinVar.
        /// </summary>
        [JsonIgnore]
        public bool UseRegAttrMin
        {
            get
            {
                return !(AttrMinVar.IsEmpty);
            }
        }
 
        public DataVarIdRef AttrMinVar
        {
            get { return attrMinVar; }
            set { attrMinVar = value; }
        }
          
        /// <summary>
        /// The direction code decides the axis in the layout methods: 0 and 1 extend height, and
        /// any other value extends width. The default of 3 falls in the width case.
        /// </summary>
        public Int32 Dir
        {
            get { return dir; }
            set { dir = value; }
        }
        
        public double MinScale
        {
            get { return minScale; }
            set { minScale = value; }
        }
         
        public Boolean UseIncDecPerClick
        {
            get { return useIncDecPerClick; }
            set { useIncDecPerClick = value; }
        }
        
        public Int32 IncDecPerClickScale
        {
            get { return incDecPerClickScale; }
            set { incDecPerClickScale = value; }
        }
         
        public Boolean UseChangeInput
        {
            get { return useChangeInput; }
            set { useChangeInput = value; }
        }
       
        public Int32 SlideRailWidth
        {
            get { return slideRailWidth; }
            set { slideRailWidth = value; }
        }
         
        public Int32 SlideRailHeight
        {
            get { return slideRailHeight; }
            set { slideRailHeight = value; }
        }
         
        public ResIdRef SlideRailStyle
        {
            get { return slideRailStyle; }
            set { slideRailStyle = value; }
        }
      
        public ResIdRef SlideRailStyle2
        {
            get { return slideRailStyle2; }
            set { slideRailStyle2 = value; }
        }
        
        public Int32 SlideRailBackColor
        {
            get { return slideRailBackColor; }
            set { slideRailBackColor = value; }
        }
        
        public Int32 SlideRailBackColor2
        {
            get { return slideRailBackColor2; }
            set { slideRailBackColor2 = value; }
        }
       
        public Int32 SlideRailBorderColor
        {
            get { return slideRailBorderColor; }
            set { slideRailBorderColor = value; }
        }
 

        public Int32 SlideWidth
        {
            get { return slideWidth; }
            set { slideWidth = value; }
        }
         
        public Int32 SlideHeight
        {
            get { return slideHeight; }
            set { slideHeight = value; }
        }

        public ResIdRef SlideStyle
        {
            get { return slideStyle; }
            set { slideStyle = value; }
        }
     
        public Int32 SlideBackColor
        {
            get { return slideBackColor; }
            set { slideBackColor = value; }
        }
         
        public Int32 SlideBorderColor
        {
            get { return slideBorderColor; }
            set { slideBorderColor = value; }
        }

         
        public bool ShowScale
        {
            get { return showScale; }
            set { showScale = value; }
        }
         
        public Int32 ScalePos
        {
            get { return scalePos; }
            set { scalePos = value; }
        }
        
        public Int32 PrimaryScaleNum
        {
            get { return primaryScaleNum; }
            set { primaryScaleNum = value; }
        }
         
        public Int32 PrimaryScaleLen
        {
            get { return primaryScaleLen; }
            set { primaryScaleLen = value; }
        }
         
        public Int32 SecondaryScaleNum
        {
            get { return secondaryScaleNum; }
            set { secondaryScaleNum = value; }
        }
        
        public Int32 SecondaryScaleLen
        {
            get { return secondaryScaleLen; }
            set { secondaryScaleLen = value; }
        }
        
        public BaseLine ScaleLine
        {
            get { return scaleLine; }
            set { scaleLine = value; }
        }

         
        public bool ShowMark
        {
            get { return showMark; }
            set { showMark = value; }
        }

         
        /// <summary>
        /// Digit counts for the value-label template that CacuExpandOff measures. The defaults of 4
        /// and 2 give "0000.00".
        /// </summary>
        public Int32 Act
        {
            get { return act; }
            set { act = value; }
        }
         
        public Int32 Bct
        {
            get { return bct; }
            set { bct = value; }
        }
         
        /// <summary>
        /// Recreated on read if null, so the measuring code can reach Fonts without a null style.
        /// </summary>
        public StringStyle MarkStyle
        {
            get { if (markStyle == null) markStyle = new StringStyle(); return markStyle; }
            set { markStyle = value; }
        }

         
        public bool ShowPer
        {
            get { return showPer; }
            set { showPer = value; }
        }
        /// <summary>
        /// Same lazy default as MarkStyle, for the percent label.
        /// </summary>
        public StringStyle PerStyle
        {
            get { if (perStyle == null) perStyle = new StringStyle(); return perStyle; }
            set { perStyle = value; }
        }

         
        public bool ShowAxis
        {
            get { return showAxis; }
            set { showAxis = value; }
        }

         
        public NoticeRes ResBef
        {
            get { return resBef; }
            set { resBef = value; }
        }

        public NoticeRes ResAft
        {
            get { return resAft; }
            set { resAft = value; }
        }

         
        public SIDrawPosition DrawPosition
        {
            get { return drawPosition; }
            set { drawPosition = value; }
        }
        #endregion
        #region 成员
        private DataVarIdRef readVar = new DataVarIdRef();

        /// <summary>
        /// The defaults give a range of 0 to 100, a minimum scale of 1.0, and a step of 1 per click
        /// once UseIncDecPerClick is on.
        /// </summary>
        private double attrMax = 100;
        private DataVarIdRef attrMaxVar = new DataVarIdRef();
        private double attrMin = 0;
        private DataVarIdRef attrMinVar = new DataVarIdRef();
        private Int32 dir = 3;
        private double minScale = 1.0;
        private Boolean useIncDecPerClick = false;
        private Int32 incDecPerClickScale =1;
        private Boolean useChangeInput = false;

        /// <summary>
        /// The default rail is 260 by 30 and the thumb is 30 by 50. The thumb size is what the
        /// expansion is measured against.
        /// </summary>
        private Int32 slideRailWidth = 260;
        private Int32 slideRailHeight = 30;
        private ResIdRef slideRailStyle = new ResIdRef();   //滑轨显示的资源
        private ResIdRef slideRailStyle2 = new ResIdRef();   //滑轨显示的资源
        private Int32 slideRailBackColor = ConvertHelper.ColorToInt(Color.Gray);
        private Int32 slideRailBackColor2 = ConvertHelper.ColorToInt(Color.Gray);
        private  
        Int32 slideRailBorderColor = ConvertHelper.ColorToInt(Color.DarkGray);

        private Int32 slideWidth = 30;
        private Int32 slideHeight = 50;
        private ResIdRef slideStyle = new ResIdRef();
        private Int32 slideBackColor = ConvertHelper.ColorToInt(Color.Blue);
        private Int32 slideBorderColor = ConvertHelper.ColorToInt(Color.DarkBlue);

        private bool showScale = false;
        private Int32 scalePos = 0;
        private Int32 primaryScaleNum = 3;
        private Int32 primaryScaleLen = 10;
        private Int32 secondaryScaleNum = 2;
        private Int32 secondaryScaleLen =9;
        /// <summary>
        /// Its color, type and weight are set in the constructor rather than here.
        /// </summary>
        private BaseLine scaleLine = new BaseLine();


        #region Mark、Per
        private bool showMark = true;
        private Int32 act =4;
        private Int32 bct =2;
        private StringStyle markStyle = new StringStyle();

        private bool showPer = false;
        private StringStyle perStyle = new StringStyle();
        #endregion
        private bool showAxis = true;

        private NoticeRes resBef = new NoticeRes();
        private NoticeRes resAft = new NoticeRes();
 

       
       
        private SIDrawPosition drawPosition = new SIDrawPosition();
        #endregion

        #region 构造函数
        /// <summary>
        /// Only the scale line's appearance is set here: black, type 0, weight 1. Every other
        /// setting keeps its field initializer.
        /// </summary>
        public SwipeInputUnit()
        {
             
            //输入框界面属性赋初值
            this.ScaleLine.Color = ConvertHelper.ColorToInt(Color.Black);
            this.ScaleLine.Type = 0;
            this.ScaleLine.Weight = 1;
        }
        #endregion
        #region 方法

        /// <summary>
        /// Returns how far the unit must extend past the thumb so the measured label fits. The
        /// label is measured first on every call, even when no expansion will apply.
        /// </summary>
        public Int32 CacuExpandOff(Int32 dir, bool showScale, bool showMark, bool showPer, Int32 act, Int32 bct, StringStyle markStyle, StringStyle perStyle, Int32 slideWidth, Int32 slideHeight)
        {            
            int wid = 0;
            int hei = 0;
            string con = string.Empty;
            this.CacuExpandOff(dir, showScale, showMark, showPer, act, bct, markStyle, perStyle, out wid, out hei, out con);

            // Expansion applies only when the scale is shown and at least one label is on;
            // otherwise the result is 0.
            if (showScale && (showMark | showPer))
            {
                Int32 expand = -1;
                // For dir 0 or 1, the extension is label height minus slideHeight; otherwise it is
                // label width minus slideWidth. A negative difference is clamped to 0. For
                // example, a label 56 wide against the default 30-wide thumb gives 26, while a
                // label 20 high against a 50-high thumb gives 0.
                if (dir == 0 || dir == 1)
                {
                    expand = hei - slideHeight;
                }
                else
                {
                    expand = wid - slideWidth;
                }

                if (expand > 0)
                {
                    return expand;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
             
        }

        /// <summary>
        /// Picks the label template and measures it in the given style's font. The mark label takes
        /// priority when both labels are on. With neither, content is empty and both sizes are 0.
        /// </summary>
        public void CacuExpandOff(Int32 dir,bool showScale,  bool showMark, bool showPer, Int32 act, Int32 bct, StringStyle markStyle, StringStyle perStyle, out Int32 width,out Int32 height,out String content)
        {
            // A throwaway Control supplies a Graphics for text measurement. Each call creates a
            // new control and context and disposes both at the end.
            Control ctl = new Control();
            System.Drawing.Graphics g = ctl.CreateGraphics();
            if (showMark)
            {
                // The template is Act zeros, a point, then Bct zeros; a trailing point is trimmed.
                // Act 4 and Bct 2 give "0000.00", and Bct 0 gives "0000".
                content = "".PadRight(act, '0') + "." + "".PadRight(bct, '0');
                content = content.TrimEnd('.');
                // Width depends on both the string and the font; height depends on the font alone.
                width = HmiRenderHelper.GetWidth(g, content, markStyle.Fonts.Name, markStyle.Fonts.Size);
                height = HmiRenderHelper.GetHeight(g, markStyle.Fonts.Name, markStyle.Fonts.Size);
            }
            else if (showPer)
            {
                // The percent template is always "000.0%", whatever Act and Bct are.
                content = "".PadRight(3, '0') + "." + "".PadRight(1, '0') + "%";
                width = HmiRenderHelper.GetWidth(g, content, perStyle.Fonts.Name, perStyle.Fonts.Size);
                height = HmiRenderHelper.GetHeight(g, perStyle.Fonts.Name, perStyle.Fonts.Size);
            }
            else
            {
                content = string.Empty;
                width = 0;
                height = 0;
            }
            g.Dispose();
            ctl.Dispose();
        }
        /// <summary>
        /// 计算外围边界
        /// </summary>
        public Rectangle ExpandRec(Rectangle inner, Int32 dir, bool showScale, bool showMark, bool showPer, Int32 act, Int32 bct, StringStyle markStyle, StringStyle perStyle, Int32 slideWidth, Int32 slideHeight)
        {
            // Grows only the direction axis and keeps the origin, so the added space falls at the
            // bottom or the right. An inner 260x50 rectangle with dir 3 and an expansion of 26
            // becomes 286x50.
            int  expand = this.CacuExpandOff(dir, showScale, showMark, showPer, act, bct, markStyle, perStyle, slideWidth, slideHeight);
            if (dir == 0 || dir == 1)
            {
                return new Rectangle(inner.X, inner.Y, inner.Width, inner.Height + expand);
            }
            else
            {
                return new Rectangle(inner.X, inner.Y, inner.Width + expand, inner.Height);
            }
        }
        /// <summary>
        /// 计算内围边界
        /// </summary>
        public Rectangle NarrowRec(Rectangle outer, Int32 dir, bool showScale, bool showMark, bool showPer, Int32 act, Int32 bct, StringStyle markStyle, StringStyle perStyle, Int32 slideWidth, Int32 slideHeight)
        {
            // Subtracts the same expansion that ExpandRec adds, so calling NarrowRec with the same
            // arguments on ExpandRec's result gives back the original rectangle.
            int expand = this.CacuExpandOff(dir, showScale, showMark, showPer, act, bct, markStyle, perStyle, slideWidth, slideHeight);
            if (dir == 0 || dir == 1)
            {
                return new Rectangle(outer.X, outer.Y, outer.Width, outer.Height - expand);
            }
            else
            {
                return new Rectangle(outer.X, outer.Y, outer.Width - expand, outer.Height);
            }
        }
        #endregion
    }
}
