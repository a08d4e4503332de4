/*
 * Defines a bar-graph HMI control for the designer, plus the toolbox command that places one at
 * 50x190. The control keeps all its settings in a GBar object, exposed through Property. On
 * resize, copy or verification it regenerates a bitmap and stores it as a project image resource
 * under LinearGradientRes. User-defined bars are painted directly as a rectangle or pie by
 * Draw(MoveableDisplayUnit, Size). Resource bars are built from an SVG mask found through
 * BarForm's mask table: masks named in SpicialBarPathFinders are filled along a path taken from
 * the SVG, and all others are filled over a bar-area rectangle measured from the rendered mask.
 */
#region snippet_Imports
using Svg;
using System;
using System.Collections.Generic;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Tool;
using Hmi.BaseTool;
using System.Windows.Forms;
using DotNet.Utilities;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
#endregion

namespace Hmi.Units.Component.GraphicBar
{
    #region snippet_BarForm
    public partial class BarForm : HMIBaseForm
    {
        /// <summary>
        /// Key: 缩略图 Value: SVG全路径
        /// </summary>
        private static Dictionary<string, string> imageMaskPathList = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the bare mask file name that DrawMask gets from Path.GetFileName. Each finder
        /// extracts the fill path from the SVG and supplies the min and max value ratios that are
        /// copied into the config. The type argument picks the SVG element to read, for example a
        /// polygon with ratios 0.33 and 0.91 for the _07 mask.
        /// </summary>
        public static Dictionary<string, ISpicialBarPathFinder> SpicialBarPathFinders = new Dictionary<string, ISpicialBarPathFinder> {
            {"StickFigure_06_DrawRect.svg",new SpicialBarContentPathFinder<SvgPath>(0,1)},
            { "StickFigure_07_DrawRect.svg", new SpicialBarContentPathFinder<SvgPolygon>(0.33f ,0.91f) },
            { "StickFigure_08_DrawRect.svg", new SpicialBarContentPathFinder<SvgPath>(0,1) }
        };
    }
    #endregion snippet_BarForm

    /// <summary>
    /// Toolbox command that creates a new bar control and drops it onto the current drawing.
    /// </summary>
    internal class BarCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // A non-empty size, so the constructor keeps 50x190 and does not fall back to
            // Config.Size.
            Size unitsize = new Size(50, 190);
            BarControl unit = new BarControl(unitsize);
            unit.Size = unitsize;
            // Hands the new control to the drawing core, flagged as freshly created.
            HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(unit, OBVITEC.Core.Comm.OBVITECInterfaceMethod.Created);
            var win = Core.HMICore.Ins.Frame.IMainForm.GetWin<UI.Forms.MainWin.IWinToolBox>();
            // Records the command in the toolbox's recently used list.
            win.AddRecently(sender, e);
        }
    }

    #region snippet_BarControl
    /// <summary>
    /// Registers the control under the name "BarControl", with UnitDefCtrlConfig as its style
    /// configuration type.
    /// </summary>
    [Serializable, ControlDefConfigAttribute("BarControl", typeof(BarControl), typeof(ControlStyle.UnitDefCtrlConfig))]
    public class BarControl : BaseSelectedControl, IVerifyControlProperty
    {
        /// <summary>
        /// MinSize of 50x100 is the lower bound enforced by OnSizeChanged and
        /// VerifyControlProperty.
        /// </summary>
        private GBar unitconfig = new GBar { MinSize = new Size(50, 100) };
        /// <summary>
        /// Static style configuration shared by all bar controls. GetConfig returns it, and the
        /// constructor uses its Size only when the requested size is empty.
        /// </summary>
        public static ControlStyle.UnitDefCtrlConfig Config;

        private GBar unitConfig
        {
            get { return unitconfig; }
            set { unitconfig = value; }
        }

        /// <summary>
        /// The setter casts with `as`, so assigning anything other than a GBar leaves the config
        /// null.
        /// </summary>
        public override OBVITEC.Core.Comm.BaseProperty Property
        {
            get { return unitConfig; }
            set { unitConfig = value as GBar; }
        }

        /// <summary>
        /// For Shape 1, which Draw paints as a pie, it picks the dimension that changed more.
        /// Example: config 50x190 and control 80x195 give a width difference of 30 against a height
        /// difference of 5, so the width path runs. It returns the config object itself.
        /// </summary>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            if (unitConfig.Shape == 1)
            {
                if (Math.Abs(unitConfig.Width - Size.Width) > Math.Abs(unitConfig.Height - Size.Height))
                {
                    ModifyByNewWidth();
                }
                else
                {
                    ModifyByNewHeight();
                }
            }
            return unitConfig;
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // Position and size are copied into the config before cloning, so the dialog opens on
            // the control's current geometry.
            unitConfig.X = Position.X;
            unitConfig.Y = Position.Y;
            unitConfig.Width = this.Size.Width;
            unitConfig.Height = this.Size.Height;
            // The dialog edits a deep clone, so cancelling leaves the live config untouched.
            // updatemethod lets the dialog push changes through DoUpdateProperty.
            GBar GBarAttribute = unitConfig.DeepClone();
            UpdatePropertyDel updatemethod = new UpdatePropertyDel(this.DoUpdateProperty);
            using (BarForm ld = new BarForm(GBarAttribute, updatemethod, isOnCreat))
            {
                if (ld.ShowDialog() == DialogResult.OK)
                {
                    // On OK, the dialog's edited GBar is applied to this control.
                    this.DoUpdateProperty(ld.GBar);
                }
                else
                {
                    GBarAttribute = null;
                    // On cancel it returns false and skips the base dialog handling.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        ///使用GDI+ 方式绘制设计状态下的外观
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(System.Drawing.Graphics g)
        {
            // The bar is rendered first, so anything base.Draw paints ends up on top of it.
            UI.HmiRenderHelper.Render(g, this);
            base.Draw(g);

        }
        /// <summary>
        /// 使用USER32 方式绘制设计状态下的外观
        /// </summary>
        /// <param name="hdc"></param>
        public override void Draw(IntPtr hdc)
        {
            UI.HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        //无参构造函数是序列化所需要
        public BarControl() { }

        /// <summary>
        ///控件大小 
        /// </summary>
        /// <param name="size"></param>
        public BarControl(Size size)
            : base(size)
        {
            // Config supplies a size only when the caller passed an empty size.
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
            }
            // Copies the final size into the config so the config and the control agree from the
            // start.
            unitConfig.Width = this.Size.Width;
            unitConfig.Height = this.Size.Height;
        }

        public override ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// Each dimension is raised to MinSize before redrawing. For example, 30x80 becomes 50x100.
        /// That clamped size is used both for the redraw and for the base call.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            if (size.Width < unitConfig.MinSize.Width) size.Width = unitConfig.MinSize.Width;
            if (size.Height < unitConfig.MinSize.Height) size.Height = unitConfig.MinSize.Height;
            // User-defined bars are redrawn from their own settings. Resource bars are rebuilt
            // from their SVG mask.
            if (unitConfig.IsUserDefineBar)
            {
                ReDrawBar(unitConfig, size);
            }
            else
            {
                DrawMask(size);
            }
            base.OnSizeChanged(size);
        }

        /// <summary>
        /// 棒图复制后操作，绘制资源图形
        /// </summary>
        public override void AfterCopyed()
        {
            // The gradient resource is regenerated from the stored size, so the copy gets an image
            // at its own size.
            if (unitConfig.IsUserDefineBar)
            {
                ReDrawBar(unitConfig, unitConfig.Size);
            }
            else
            {
                var resimage = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(unitconfig.BarRes);

                // DrawMask indexes the mask table directly, so the key is checked first. On a
                // miss, the user is warned and the path is logged instead of drawing.
                if (BarForm.ImageMaskPathList.ContainsKey(resimage.Path))
                {
                    DrawMask(unitConfig.Size);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("复制出现错误，请重试。"));
                    HMIService.Logging.Error("棒图复制时出现错误：查找掩模版路径出现错误,查找路径" + resimage.Path);
                }
            }
        }

        private void DrawMask(Size size)
        {
            ((unitconfig.BarRes.Item as BmpProjectResourceItem).ImageConfig.Size) = size;
            (unitconfig.BarRes.Item as BmpProjectResourceItem).Invalid();
            var resimage = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(unitconfig.BarRes);
            string maskImagePath = BarForm.ImageMaskPathList[resimage.Path];
            // A bar is special only when its mask file name is a key in SpicialBarPathFinders. The
            // result is stored on the config as IsSpicialBar.
            bool isSpicialBar = false;
            string maskname = Path.GetFileName(maskImagePath);
            if (BarForm.SpicialBarPathFinders.ContainsKey(maskname))
            {
                isSpicialBar = true;
            }
            unitconfig.IsSpicialBar = isSpicialBar;
            if (isSpicialBar)
            {
                // Special path: the SVG gives the fill path. The view box size, rotation and
                // config give the fill and return angles used by the transform below.
                SvgDocument maskDoc = SvgDocument.Open(maskImagePath);
                GraphicsPath fillpath = BarForm.SpicialBarPathFinders[maskname].GetFillGraphicsPathFromMask(maskDoc);
                float fillAngle, returnAngle;
                BarForm.CaculateSpicialBarRatio(maskDoc.ViewBox.Width, maskDoc.ViewBox.Height, resimage.RotateAngle, unitconfig, out fillAngle, out returnAngle);

                // The finder's value ratios are copied into the config alongside the drawing.
                unitconfig.SpicialBarFillMinRatio = BarForm.SpicialBarPathFinders[maskname].MinValueRatio;
                unitconfig.SpicialBarFillMaxRatio = BarForm.SpicialBarPathFinders[maskname].MaxValueRatio;
                // The bitmap matches the control size. The brush spans the SVG view box because
                // the fill path is in view-box coordinates and the matrix maps it onto the bitmap.
                Bitmap bitmap = new Bitmap(size.Width, size.Height);
                ResImageConfig image = new ResImageConfig()
                {
                    Size = new Size(bitmap.Width, bitmap.Height)
                };
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Transparent);
                    Color color = unitconfig.UseFillinShade ? Color.FromArgb(unitconfig.FadeoutValue, ConvertHelper.IntToColor(unitconfig.ColorShadeStyle)) : ConvertHelper.IntToColor(unitconfig.FIllinColor);
                    Color endcolor = unitconfig.UseFillinShade ? Color.FromArgb(unitconfig.FadeoutValue, ConvertHelper.IntToColor(unitconfig.FIllinColor)) : ConvertHelper.IntToColor(unitconfig.FIllinColor);
                    LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(0, 0, (int)maskDoc.ViewBox.Width, (int)maskDoc.ViewBox.Height), ConvertHelper.IntToColor(unitconfig.FIllinColor), color, (LinearGradientMode)unitconfig.ShadeStyle);
                    // Graphics.Transform returns a copy, so the matrix changed by
                    // SetSpicialBarMatrix has to be assigned back before FillPath uses it.
                    Matrix matrix = g.Transform;

                    BarForm.SetSpicialBarMatrix(matrix, resimage.RotateAngle, fillAngle, returnAngle, new SizeF(maskDoc.ViewBox.Width, maskDoc.ViewBox.Height));
                    g.Transform = matrix;
                    g.FillPath(lb, fillpath);
                }
                // Stores the filled bitmap as the gradient image resource for this bar.
                ProjectControl.Instance.ProjectResourceControl.AddImageRes(bitmap, image, unitconfig.LinearGradientRes);
            }
            else
            {
                // Other masks are rendered at the control size and rotation. The rectangle
                // measured from that rendering becomes the bar area.
                Bitmap newMask = BarForm.openSvg(maskImagePath, size.Width, size.Height, resimage.RotateAngle);
                Rectangle location = BarForm.CaculateMaskRectangle(newMask);
                unitconfig.BarAreaRectanglePointX = location.Location.X;
                unitconfig.BarAreaRectanglePointY = location.Location.Y;
                // Width and height are forced to at least 1 because RedrawLinerRes creates a
                // Bitmap of this size, and a zero dimension would make that constructor throw.
                unitconfig.BarAreaRectangleSizeWidth = location.Size.Width <= 0 ? 1 : location.Size.Width;
                unitconfig.BarAreaRectangleSizeHeight = location.Size.Height <= 0 ? 1 : location.Size.Height;
                ResImageConfig resimageconfig = new ResImageConfig()
                {
                    Size = new Size(location.Width, location.Height),
                };
                // The gradient bitmap is sized to the bar area rather than the whole control.
                Bitmap bitmap = RedrawLinerRes(unitConfig, size);
                ProjectControl.Instance.ProjectResourceControl.AddImageRes(bitmap, resimageconfig, unitConfig.LinearGradientRes);
            }
        }

        private void ReDrawBar(GBar gBar, Size size)
        {
            // Nothing is drawn or stored unless a gradient resource is already assigned.
            if (!gBar.LinearGradientRes.IsEmpty)
            {
                ResImageConfig resimageconfig = new ResImageConfig()
                {
                    Size = size
                };
                Bitmap bitmap = Draw(gBar, size);
                ProjectControl.Instance.ProjectResourceControl.AddImageRes(bitmap, resimageconfig, gBar.LinearGradientRes);
            }
        }

        /// <summary>
        /// Paints a user-defined bar into a 32bpp ARGB bitmap of the given size. Shape 0 is a
        /// rectangle, and any other value is a pie inscribed in a square.
        /// </summary>
        public Bitmap Draw(MoveableDisplayUnit unit, Size size)
        {
            var barstyle = unit as GBar;
            Bitmap bitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics gg = Graphics.FromImage(bitmap);
            int length, width, x1, y1, x2, y2, x3, y3;
            if (barstyle.Shape == 0)//切割矩形
            {
                // Every direction covers the whole bitmap with the background and frame. Only the
                // fill origin differs: up shifts it by (1,1), left by (1,0), and down and right
                // keep (0,0). The fill width and height stay at the full size.
                if (barstyle.BarDirection == 0)//上
                {
                    length = size.Width;
                    width = size.Height;
                    x1 = 0;
                    y1 = 0;
                    x2 = length;
                    y2 = width;
                    x3 = x1 + 1;
                    y3 = y1 + 1;
                }
                else if (barstyle.BarDirection == 1)//下
                {
                    length = size.Width;
                    width = size.Height;
                    x1 = 0;
                    y1 = 0;
                    x2 = length;
                    y2 = width;
                    x3 = x1;
                    y3 = y1;
                }
                else if (barstyle.BarDirection == 2)//左
                {
                    length = size.Width;
                    width = size.Height;
                    x1 = 0;
                    y1 = 0;
                    x2 = length;
                    y2 = width;
                    x3 = x1 + 1;
                    y3 = y1;
                }
                else//右
                {
                    length = size.Width;
                    width = size.Height;
                    x1 = 0;
                    y1 = 0;
                    x2 = length;
                    y2 = width;
                    x3 = x1;
                    y3 = y1;

                }

                // Order matters because each layer paints over the previous one: background, then
                // fill, then hatch, then frame.
                if (barstyle.ShowBackground)
                {
                    Color backgroundColor = ConvertHelper.IntToColor(barstyle.ColorBack);
                    SolidBrush bckBrush = new SolidBrush(backgroundColor);
                    gg.FillRectangle(bckBrush, x1, y1, length, width);

                }


                Color fillcolor = ConvertHelper.IntToColor(barstyle.FIllinColor);
                // With shading on, both gradient ends carry the FadeoutValue alpha, and
                // SetSigmaBellShape makes the blend bell-shaped.
                if (barstyle.UseFillinShade)//填充阴影
                {
                    //如果为阴影区域，那么设定渐变渐变的终止颜色和在起始颜色和终止颜色前面加上透明度
                    Color endcolor =
                        Color.FromArgb(barstyle.FadeoutValue, ConvertHelper.IntToColor(barstyle.ColorShadeStyle));
                    Color c =
                        Color.FromArgb(barstyle.FadeoutValue, fillcolor);

                    LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(x3, y3, x2, y2), c, endcolor,
                        (LinearGradientMode)barstyle.ShadeStyle);
                    //高斯模糊，颜色更加平滑
                    lb.SetSigmaBellShape(1.0f);
                    // LinearColors holds the two end colors, so Length / 2 = 1 selects the end
                    // color. That color becomes the background of the hatch image.
                    fillcolor = lb.LinearColors[lb.LinearColors.Length / 2];
                    gg.FillRectangle(lb, x3, y3, x2, y2);
                }
                else
                {
                    SolidBrush scb = new SolidBrush(ConvertHelper.IntToColor(barstyle.FIllinColor));
                    gg.FillRectangle(scb, x3, y3, x2, y2);
                }
                if (barstyle.UseFillinStyle)
                {
                    // FillinStyle values 1 to 53 map to hatch indexes 0 to 52. A value of 0, or
                    // one outside that range, draws no hatch.
                    if (barstyle.FillinStyle - 1 >= 0 && barstyle.FillinStyle - 1 <= 52)
                    {
                        Rectangle destRectangle = new Rectangle(x3, y3, x2, y2);
                        Image image1 =
                            ResourceHelper.GetHatchStyleMap(barstyle.FillinStyle - 1,
                                ConvertHelper.IntToColor(barstyle.ColorFillinStyle), fillcolor);
                        if ((image1.Width > x2) && (image1.Height > x2))
                            gg.DrawImage(image1, 0, 0, destRectangle, GraphicsUnit.Pixel);
                        else
                            gg.DrawImage(image1, destRectangle);
                    }
                }

                // A 1-pixel frame is drawn last, around the full rectangle.
                if (barstyle.ShowFrame)
                {
                    Pen ps = new Pen(ConvertHelper.IntToColor(barstyle.ColorShowFrame), 1.0f);

                    //画框
                    gg.DrawRectangle(ps, x1, y1, length, width);
                }

            }
            else//切割椭圆形
            {
                //保证椭圆是正的
                int d = (size.Width > size.Height) ? size.Height : size.Width;
                // The diameter d is the shorter side, so the pie stays circular. For 50x190, d is
                // 50 and the circle sits at the top-left.
                int x = 0;
                int y = 0;

                // GDI+ measures angles clockwise from the x axis. Direction 0 uses 360 minus the
                // start angle and makes a negative sweep positive, so a sweep of -90 becomes 270.
                // Direction 1 negates both angles, so start 90 with sweep 180 becomes -90 and
                // -180.
                float startAngle = 360 - barstyle.ArcStartAngle;
                float sweepAngle;
                if (barstyle.ArcDirection == 0)
                {
                    startAngle = 360 - barstyle.ArcStartAngle;
                    sweepAngle = barstyle.ArcSweepAngle;
                    sweepAngle += sweepAngle < 0 ? 360 : 0;
                }
                else
                {
                    startAngle = -barstyle.ArcStartAngle;
                    sweepAngle = barstyle.ArcSweepAngle;
                    sweepAngle = -sweepAngle;
                }

                // The background pie uses the same angles as the fill, so the two cover the same
                // sector.
                if (barstyle.ShowBackground)
                {
                    Color backgroundColor = ConvertHelper.IntToColor(barstyle.ColorBack);
                    SolidBrush backbrush = new SolidBrush(backgroundColor);
                    gg.FillPie(backbrush, x, y, d, d, startAngle, sweepAngle);
                }


                Color fillcolor = ConvertHelper.IntToColor(barstyle.FIllinColor);
                int outCircleD = d / 2 * (int)(1 - barstyle.ArcInnerCirclePercent / 100f);

                if (barstyle.UseFillinShade)//填充阴影
                {
                    //如果为阴影区域，那么设定渐变的终止颜色和在起始颜色和终止颜色前面加上透明度
                    Color endcolor =
                        Color.FromArgb(barstyle.FadeoutValue, ConvertHelper.IntToColor(barstyle.ColorShadeStyle));
                    Color c =
                        Color.FromArgb(barstyle.FadeoutValue, fillcolor);

                    LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(x, y, d, d), c, endcolor, (LinearGradientMode)barstyle.ShadeStyle);
                    //高斯模糊，颜色更加平滑
                    lb.SetSigmaBellShape(1.0f);
                    // As in the rectangle branch, this takes the gradient's end color as the hatch
                    // background.
                    fillcolor = lb.LinearColors[lb.LinearColors.Length / 2];
                    gg.FillPie(lb, x, y, d, d, startAngle, sweepAngle);

                }
                else
                {
                    SolidBrush scb = new SolidBrush(ConvertHelper.IntToColor(barstyle.FIllinColor));
                    gg.FillPie(scb, x, y, d, d, startAngle, sweepAngle);
                }
                if (barstyle.UseFillinStyle)
                {
                    // Unlike the rectangle branch, a FillinStyle of 0 fills the sector solid with
                    // the hatch color. Any other value is passed to GetHatchStyleMap and tiled
                    // with a TextureBrush.
                    if (barstyle.FillinStyle - 1 == -1)
                    {
                        SolidBrush scb = new SolidBrush(ConvertHelper.IntToColor(barstyle.ColorFillinStyle));
                        gg.FillPie(scb, x, y, d, d, startAngle, sweepAngle);
                    }
                    else
                    {
                        Image image1 =
                            ResourceHelper.GetHatchStyleMap(barstyle.FillinStyle - 1,
                                ConvertHelper.IntToColor(barstyle.ColorFillinStyle), fillcolor);
                        TextureBrush br = new TextureBrush(image1);
                        gg.FillPie(br, x, y, d, d, startAngle, sweepAngle);

                    }
                }

                // The outline is drawn last, so it stays visible above the fill and hatch.
                if (barstyle.ShowFrame)
                {
                    Pen ps = new Pen(ConvertHelper.IntToColor(barstyle.ColorShowFrame), 1.0f);
                    //画框
                    gg.DrawPie(ps, x, y, d, d, startAngle, sweepAngle);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Fills a bitmap sized to the bar area that DrawMask measured. The dimensions come from
        /// the unit argument, but the colors come from this control's own config. With shading off,
        /// both ends are FIllinColor, so the fill is solid.
        /// </summary>
        public Bitmap RedrawLinerRes(MoveableDisplayUnit unit, Size size)
        {
            var barstyle = unit as GBar;
            Bitmap bitmap = new Bitmap(barstyle.BarAreaRectangleSizeWidth, barstyle.BarAreaRectangleSizeHeight);
            ResImageConfig image = new ResImageConfig()
            {
                Size = new Size(barstyle.BarAreaRectangleSizeWidth, barstyle.BarAreaRectangleSizeHeight)
            };
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Color color = unitconfig.UseFillinShade ? Color.FromArgb(unitconfig.FadeoutValue, ConvertHelper.IntToColor(unitconfig.ColorShadeStyle)) : ConvertHelper.IntToColor(unitconfig.FIllinColor);
                Color endcolor = unitconfig.UseFillinShade ? Color.FromArgb(unitconfig.FadeoutValue, ConvertHelper.IntToColor(unitconfig.FIllinColor)) : ConvertHelper.IntToColor(unitconfig.FIllinColor);
                Rectangle rectangle = new Rectangle(0, 0, barstyle.BarAreaRectangleSizeWidth, barstyle.BarAreaRectangleSizeHeight);
                // The brush runs from endcolor to color, which puts FIllinColor at the start when
                // shading is on.
                LinearGradientBrush lb = new LinearGradientBrush(rectangle, endcolor, color, (LinearGradientMode)barstyle.ShadeStyle);
                g.FillRectangle(lb, 0, 0, bitmap.Width, bitmap.Height);
            }
            return bitmap;
        }

        private void ModifyByNewWidth()
        {
        }

        private void ModifyByNewHeight()
        {
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The glyph set covers digits, the decimal point, percent, signs, space, hex letters
            // and the asterisk. Passing it to FontManager for both the scale font and the percent
            // font registers the characters those labels can show.
            string totalStr = "0123456789.%+- ABCDEFabcdef*";
            FontHelper.FontManager(fonts, totalStr, unitconfig.TypeFaceGraduate);
            FontHelper.FontManager(fonts, totalStr, unitConfig.TypeFacePecent);
        }

        public override void OnCopyed(OBVITEC.Core.Shape.BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            // After the base copy, the bar's bound data variable is copied using the same offset
            // and segment numbers.
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);

            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(
                new List<DataVarIdRef> { unitConfig.BarVar }, offsetNumber, segmentNumber, false);
        }

        /// <summary>
        /// If the config is below MinSize in either dimension, each dimension is raised to at least
        /// the minimum. For example, 40x150 becomes 50x150. The new size is then sent through
        /// OnSizeChanged so the bar's bitmap is rebuilt.
        /// </summary>
        public void VerifyControlProperty(Graphics g)
        {
            if (unitConfig.Width < unitConfig.MinSize.Width || unitConfig.Height < unitConfig.MinSize.Height)
            {
                System.Drawing.Size size = new System.Drawing.Size();
                size.Width = unitConfig.Width > unitConfig.MinSize.Width ? unitConfig.Width : unitConfig.MinSize.Width;
                size.Height = unitConfig.Height > unitConfig.MinSize.Height ? unitConfig.Height : unitConfig.MinSize.Height;
                unitConfig.Size = size;
                OnSizeChanged(size);
            }
        }
    }
    #endregion


}
