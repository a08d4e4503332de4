/*
 * A picture box that paints a translucent fill over its display area, chosen by FillStyle: a solid
 * colour, one of five gradients, or a hatch pattern image. Each colour property is exposed as an
 * int through ColorParseHelper, and most setters call Refresh so a change shows at once. OnFade,
 * attached to the Paint event in the constructor, builds all colours with one alpha taken from
 * FadeoutPecent and then picks the fill. The overridden OnPaint calls the base, which raises Paint
 * and so runs OnFade, then draws a black border on top.
 */
using System.Windows.Forms;
using Hmi.OBVITEC.Core;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.BaseTool;
using DotNet.Hmi.Core.Tool.ColorParse;

namespace Hmi.UI
{
    //用于界面特效  半透明的渐变效果
    //不同于字图形    背景色里添加了渐变风格和 下拉 颜色框
    public class PictureBoxFadeout : PictureBox
    {

        /// <summary>
        /// Opacity percentage that OnFade turns into alpha; the setter ignores values outside
        /// 0–100, so alpha stays within 0–255.
        /// </summary>
        private int shadePecent = 50; //0  shadePecent==0 完全透明  shadePecent===100 完全不透明

        //其余填充样式		bUseHatchStyle=TRUE
        private bool bUseHatchStyle = true;					//是画渐变 还是颜色  还是其它的style
        /// <summary>
        /// Pattern number passed to ResourceHelper.GetHatchStyleMap; it is used only when hatching
        /// is on and FillStyle is 2.
        /// </summary>
        private int choosenHatchStyle = 0;  //哪一种style
        //渐变填充					bUseHatchStyle=FALSE
        private int gradient = 0; 							// 0 水平渐变 1 垂直渐变 2 对角线渐变 3 反对角线渐变 4 中心 径向渐变

        /// <summary>
        /// End colour of the gradients, kept as an int and converted with Int2Color when painting.
        /// </summary>
        private int endColor = ColorParseHelper.RGB2Int(Color.White); 			//  渐变填充 的 结束颜色 web色

        /// <summary>
        /// FillStyle values other than 1 and 2 fall through to the solid fill.
        /// </summary>
        private int fillStyle = 0; // 0颜色 Brush 1渐变 2其他 HatchStyle

        /// <summary>
        /// A default Color has zero red, green and blue, so until ImgColor is set the source colour
        /// is black at the chosen alpha.
        /// </summary>
        private Color imgColor;

        /// <summary>
        /// Colour of the hatch pattern, used only by the hatch fill; it is also black until set.
        /// </summary>
        private Color fillInStyleColor;

        public PictureBoxFadeout()
        {
            this.Paint += OnFade;
        }

        public int ImgColor
        {
            get
            {
                return ColorParseHelper.RGB2Int(this.imgColor);
            }
            set
            {
                imgColor = ColorParseHelper.Int2Color(value);
                this.Refresh();
            }
        }

        public int Gradient
        {
            get { return gradient; }
            set { gradient = value; this.Refresh(); }
        }

        public int FadeoutPecent
        {
            get { return shadePecent; }
            set
            {
                if (value < 0 || value > 100)
                    return;
                shadePecent = value;
                this.Refresh();
            }
        }

        public bool BUseHatchStyle
        {
            get { return bUseHatchStyle; }
            set { bUseHatchStyle = value; this.Refresh(); }
        }

        public int EndColor
        {
            get { return endColor; }
            set { endColor = value; this.Refresh(); }
        }

        public int FillStyle
        {
            get { return fillStyle; }
            set { fillStyle = value; this.Refresh(); }
        }

        public int ChoosenHatchStyle
        {
            get { return choosenHatchStyle; }
            set
            {
                choosenHatchStyle = value;
                // Redraws only when hatching is enabled; otherwise the new value shows at the next
                // repaint.
                if (bUseHatchStyle)
                    this.Refresh();
            }
        }

        public int FillInStyleColor
        {
            get { return ColorParseHelper.RGB2Int(fillInStyleColor); }
            set
            {
                fillInStyleColor = ColorParseHelper.Int2Color(value);
                                // Same conditional redraw as ChoosenHatchStyle.
                                if (bUseHatchStyle)
                    this.Refresh();
            }
        }


        public void OnFade(object sender, PaintEventArgs e)
        {

            Image img = this.Image;
            Graphics g = e.Graphics;
            
            // Integer alpha: e.g. 50 % gives 50 * 255 / 100 = 12750 / 100 = 127; 0 is fully
            // transparent and 100 gives 255.
            Color colSource = Color.FromArgb(FadeoutPecent * 255 / 100, imgColor);
            Color colEnd = Color.FromArgb(FadeoutPecent * 255 / 100, ColorParseHelper.Int2Color(EndColor));//渐变填充中的结束颜色

            Color colInFillStyleColor = Color.FromArgb(FadeoutPecent * 255 / 100, fillInStyleColor);//纹理填充中的颜色
           
            if (this.FillStyle == 1)// 渐变
            {
                // Gradient values outside 0–4 reach default and paint nothing.
                switch (this.Gradient)
                {
                    case 0: //水平方向渐变
                        {
                            LinearGradientBrush b = new LinearGradientBrush(this.DisplayRectangle,
                                 colSource, colEnd, LinearGradientMode.Horizontal);
                            // 填充 background 
                            g.FillRectangle(b, this.DisplayRectangle);
                        }
                        break;
                    case 1: //垂直方向渐变
                        {
                            LinearGradientBrush b = new LinearGradientBrush(this.DisplayRectangle,
                                 colSource, colEnd, LinearGradientMode.Vertical);
                            // 填充 background 
                            g.FillRectangle(b, this.DisplayRectangle);
                        }
                        break;
                    case 2: //对角线左上到右下渐变 (ForwardDiagonal)
                        {
                            LinearGradientBrush b = new LinearGradientBrush(this.DisplayRectangle,
                                 colSource, colEnd, LinearGradientMode.ForwardDiagonal);
                            // 填充 background 
                            g.FillRectangle(b, this.DisplayRectangle);
                        }
                        break;
                    case 3: // 对角线右上到左下渐变  (BackwardDiagonal)
                        {
                            // The backward diagonal passes the colours swapped, so the end colour
                            // starts this gradient.
                            LinearGradientBrush b = new LinearGradientBrush(this.DisplayRectangle,
                                 colEnd, colSource, LinearGradientMode.BackwardDiagonal);
                            // 填充 background 
                            g.FillRectangle(b, this.DisplayRectangle);
                        }
                        break;
                    case 4://中心区域向外渐变
                        {
                            GraphicsPath path = new GraphicsPath();

                            // The ellipse bounds come from RectTool.GetOutCircleOutRect on the
                            // display rectangle; the brush runs from the source colour at the
                            // centre to the end colour at the ellipse edge.
                            path.AddEllipse(RectTool.GetOutCircleOutRect(this.DisplayRectangle));
                            PathGradientBrush pathGradientBrush = new PathGradientBrush(path);
                            //渐变色
                            pathGradientBrush.CenterColor = colSource;
                          
                            pathGradientBrush.SurroundColors = new Color[] { colEnd };		

                            g.FillRectangle(pathGradientBrush, this.DisplayRectangle);
                        }
                        break;
                    default:
                        break;

                }
            }
            else
            { //填充不是渐变的其它模式
                // A hatch needs both FillStyle 2 and bUseHatchStyle; FillStyle 2 with hatching off
                // gets the solid fill.
                if (bUseHatchStyle && this.FillStyle == 2) //纹理
                {
                    // The pattern image receives the hatch colour and the source colour, both
                    // already carrying the alpha.
                    Image mapB = ResourceHelper.GetHatchStyleMap(this.choosenHatchStyle, colInFillStyleColor, colSource);
                    // When the image is larger than the area in both directions, the part covered
                    // by the display rectangle is drawn unscaled at the origin; otherwise the
                    // whole image is stretched to fill the area.
                    if (mapB.Width > this.DisplayRectangle.Width &&
                        mapB.Height > this.DisplayRectangle.Height)
                        g.DrawImage(mapB, 0, 0, this.DisplayRectangle, GraphicsUnit.Pixel);
                    else //如果剪切矩形比较大，就要强行扩展了
                    {
                        g.DrawImage(mapB, this.DisplayRectangle);
                    }

                }
                else // 纯色
                {
                    // 填充 background 
                    SolidBrush b = new SolidBrush(colSource);
                    g.FillRectangle(b, this.DisplayRectangle);
                }
            }// 不是渐变

          

        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            Pen Mypan = new Pen(Color.Black, 2);
            // The border is drawn last, over the fill, with a 2-pixel black pen.
            g.DrawRectangle(Mypan, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.X + this.ClientRectangle.Width, this.ClientRectangle.Y + this.ClientRectangle.Height);
        }
    }
}
