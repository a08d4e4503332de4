/*
 * Paints the sample shown in picturePreview for the bar options dialog and keeps the option
 * controls consistent with each other. The drawing methods read every setting straight from the
 * controls when they run, so most change handlers only call picturePreview.Refresh to have it
 * painted again. A drawn bar or arc is built up in layers: background, plain or gradient fill,
 * pattern, inner hole and frame. A resource bar is rendered from an SVG and filled through an SVG
 * mask, either along a path from a finder keyed by the mask's file name or inside the transparent
 * rectangle found in the mask bitmap. Other handlers show, hide or enable dependent controls, keep
 * pattern and gradient fill exclusive, and check the value and alarm limits.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.UI.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units;
using Hmi.Project.Units.Style;
using Hmi.Project.Enums;
using Svg;
using Hmi.UI;
using System.Drawing.Imaging;
using Hmi.Informationize;

namespace Hmi.Units.Component.GraphicBar
{
    public partial class BarForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Paints the sample for a drawn (non-resource) bar and shows it half filled, so both the
        /// fill and its background stay visible. In bar mode the fill covers the half toward which
        /// the bar grows; in arc mode it covers half the sweep. Later layers paint over earlier
        /// ones, so the order background, fill, pattern, inner disc, frame matters.
        /// </summary>
        private void DrawUserDefineBarPreview(Graphics g, int imgWidth, int imgHeight, int imgX, int imgY)
        {
            int width; int height; int x; int y;
            Color colorEnd;
            if (rbBar.Checked) //条形
            {
                if (rbBarDirUp.Checked) //上
                {
                    // Up fills the lower half: imgY 0 and imgHeight 40 give height 20 and y 21,
                    // leaving a one-pixel gap at the midline.
                    width = imgWidth; height = imgHeight / 2; x = imgX; y = imgY + height + 1;
                }
                else if (rbBarDirDown.Checked) //下
                {
                    width = imgWidth; height = imgHeight / 2; x = imgX; y = imgY;
                }
                else if (rbBarDirLeft.Checked) //左
                {
                    // Left mirrors Up sideways: the fill sits in the right half, starting one
                    // pixel past the midpoint.
                    width = imgWidth / 2; height = imgHeight; x = imgX + width + 1; y = imgY;
                }
                else //右
                {
                    width = imgWidth / 2; height = imgHeight; x = imgX; y = imgY;
                }
                //绘制背景颜色
                if (ckbxShowBackColor.Checked)
                {
                    // The background spans the whole image, not just the filled half, so the empty
                    // half shows the back colour.
                    SolidBrush brush = new SolidBrush(cmbxColorBack.Color);
                    g.FillRectangle(brush, imgX, imgY, imgWidth, imgHeight);
                }
                //绘制条
                colorEnd = cmbxFillColor.Color;
                if (ckbxUseShade.Checked) //渐变填充
                {
                    // The track bar is a percentage turned into an alpha byte with integer maths:
                    // 50 gives 50 * 255 / 100 = 127, and 100 gives 255.
                    int alpha = (int)tkbrShade.Value * 255 / 100;
                    Color colorS = Color.FromArgb(alpha, cmbxShadeFontColor.Color);
                    Color colorE = Color.FromArgb(alpha, cmbxFillColor.Color);
                    Rectangle rect = new Rectangle(x, y, width, height);
                    // SelectedIndex is cast straight to LinearGradientMode, so the combo's item
                    // order must follow that enum's order.
                    LinearGradientBrush lBrush = new LinearGradientBrush(rect, colorE, colorS, (LinearGradientMode)cmbxShadeStyle.SelectedIndex);
                    lBrush.SetSigmaBellShape(1);//中间出现渐变
                    // LinearColors holds the brush's two end colours, so index Length / 2 picks
                    // the second one, colorS; the pattern below is built on that colour.
                    colorEnd = lBrush.LinearColors[lBrush.LinearColors.Length / 2];
                    g.FillRectangle(lBrush, x, y, width, height);//绘制图形
                }
                else //绘制无阴影渐变绘制方式
                {
                    SolidBrush brush = new SolidBrush(cmbxFillColor.Color);
                    g.FillRectangle(brush, x, y, width, height);
                }
                //条内绘制图片
                if (ckbxUseFIllinImg.Checked)
                {
                    Rectangle rec = new Rectangle(x, y, width, height);
                    // The pattern image is built from the stored fill style and two colours: the
                    // pattern colour and colorEnd, which is either the plain fill colour or the
                    // gradient's second colour.
                    Image hatchImage = ResourceHelper.GetHatchStyleMap(gBar.FillinStyle, this.cmbxFillFontColor.Color, colorEnd);
                    // When this test holds, the image is drawn at its own size, showing only the
                    // part that rec selects as a source region; otherwise it is stretched into
                    // rec.
                    if (hatchImage.Width > width && hatchImage.Height > width)
                        g.DrawImage(hatchImage, x, y, rec, GraphicsUnit.Pixel);
                    else g.DrawImage(hatchImage, rec);
                }
                //绘制边框
                if (ckbxShowFrame.Checked)
                {
                    Pen p = new Pen(cmbxFrameColor.Color, 1);
                    // The frame outlines the whole image area, not only the filled half.
                    g.DrawRectangle(p, imgX, imgY, imgWidth, imgHeight);
                }
            }
            else //弧形
            {
                // The entered angles are turned into GDI+ angles, which run clockwise from the
                // positive x axis, with a positive sweep turning clockwise.
                float fStartAngle, fSweepAngle;
                if (rbClockwise.Checked)
                {
                    // Clockwise: the entered start is mirrored, so 90 becomes 270, the top of the
                    // circle, and a negative sweep is wrapped to a positive one, -90 becoming 270,
                    // so the arc always turns clockwise.
                    fStartAngle = 360 - (float)this.numTxtStartAngle.DigitValue;
                    fSweepAngle = (float)this.numTxtSweepAngle.DigitValue;
                    fSweepAngle = fSweepAngle < 0 ? fSweepAngle + 360 : fSweepAngle;
                }
                else //逆时针
                {
                    // Counter-clockwise: both values are negated, so start 90 becomes -90, again
                    // the top, and a sweep of 120 becomes -120, turning the other way.
                    fStartAngle = -(float)this.numTxtStartAngle.DigitValue;
                    fSweepAngle = (float)this.numTxtSweepAngle.DigitValue;
                    fSweepAngle = -fSweepAngle;
                }
                //绘制背景颜色
                if (ckbxShowBackColor.Checked)
                {
                    SolidBrush brush = new SolidBrush(this.cmbxColorBack.Color);
                    // The background pie covers the full sweep, while the fill below covers only
                    // half of it.
                    g.FillPie(brush, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                }
                //绘制扇形
                Color color = cmbxFillColor.Color;
                // Diameter of the inner hole as a percentage of the image width, rounded: width
                // 100 and 30 % give 30.
                int innerR = (int)Math.Round(imgWidth * numTxtInnerCcPct.DigitValue / 100);
                if (ckbxUseShade.Checked) //渐变填充
                {
                    int alpha = (int)tkbrShade.Value * 255 / 100;
                    Color colorS = Color.FromArgb(alpha, cmbxShadeFontColor.Color);
                    Color colorE = Color.FromArgb(alpha, cmbxFillColor.Color);
                    // The gradient rectangle is square, using the width for both sides.
                    Rectangle rect = new Rectangle(imgX, imgY, imgWidth, imgWidth);
                    LinearGradientBrush lBrush = new LinearGradientBrush(rect, colorE, colorS, (LinearGradientMode)cmbxShadeStyle.SelectedIndex);
                    lBrush.SetSigmaBellShape(1);//中间出现渐变
                    color = lBrush.LinearColors[lBrush.LinearColors.Length / 2];
                    // Only half the sweep is filled, as a sample of a half-full value; the pattern
                    // below uses the same half.
                    g.FillPie(lBrush, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle / 2);
                }
                else //绘制无阴影渐变绘制方式
                {
                    SolidBrush brush = new SolidBrush(cmbxFillColor.Color);
                    g.FillPie(brush, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle / 2);
                }
                //扇形内绘制图片
                if (ckbxUseFIllinImg.Checked)
                {
                    Image hatchImage = ResourceHelper.GetHatchStyleMap(gBar.FillinStyle, this.cmbxFillFontColor.Color, color);
                    TextureBrush tex = new TextureBrush(hatchImage);
                    g.FillPie(tex, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle / 2);
                }
                //扇形内绘制背景颜色
                if (ckbxShowBackColor.Checked)
                {
                    // Same size as innerR but truncated instead of rounded, so width 100 and 25.6
                    // % give 25 here and 26 for innerR; zero draws nothing. The disc is centred on
                    // the image.
                    int tempR = (int)(numTxtInnerCcPct.DigitValue / 100 * imgWidth);
                    if (tempR != 0)
                    {
                        SolidBrush scBrush = new SolidBrush(cmbxColorBack.Color);
                        int backX = imgX + imgWidth / 2 - tempR / 2;
                        int backY = imgY + imgHeight / 2 - tempR / 2;
                        g.FillPie(scBrush, backX, backY, tempR, tempR, fStartAngle, fSweepAngle);
                    }
                }
                //绘制圆心绘制
                if (innerR > 1)
                {
                    var innerX = imgX + (imgWidth - innerR) / 2f;
                    var innerY = imgY + (imgHeight - innerR) / 2f;
                    Brush brush = ckbxShowBackColor.Checked ? new SolidBrush(this.cmbxColorBack.Color) : Brushes.White;
                    g.FillPie(brush, innerX, innerY, innerR, innerR - 1, fStartAngle, fSweepAngle);
                }
                //绘制边框
                if (ckbxShowFrame.Checked)
                {
                    Pen p = new Pen(cmbxFrameColor.Color, 1);
                    // A sweep of a full turn or more is outlined as a whole ellipse instead of a
                    // pie.
                    if (Math.Abs(fSweepAngle) < 360)
                        g.DrawPie(p, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                    else g.DrawEllipse(p, imgX, imgY, imgWidth, imgHeight);
                }
            }
        }

        /// <summary>
        /// Paints the sample for a resource bar: the bar SVG is rendered at half the preview width
        /// and full height, centred, and turned about the preview centre by the value
        /// GetBarDirection returns. The fill is then drawn through the mask SVG, either along a
        /// finder's path or inside the transparent rectangle of the mask bitmap.
        /// </summary>
        private void DrawResBarPreview(Graphics g, Rectangle previewRectangle, string selectedbarpath, string maskpath)
        {
            // Bar and mask are rendered at the same requested size, so mask positions line up with
            // the bar image.
            var barbitmap = openSvg(selectedbarpath, previewRectangle.Width / 2, previewRectangle.Height, 0);
            var maskbitmap = openSvg(maskpath, previewRectangle.Width / 2, previewRectangle.Height, 0);
            bool containsSpicialbar = false;
            var filename = Path.GetFileName(maskpath);

            // The lookup uses only the file name, so the same mask name in different folders maps
            // to the same finder.
            if (SpicialBarPathFinders.ContainsKey(filename))
            {
                containsSpicialbar = true;
            }
            var SVGCenterPoint = new PointF(previewRectangle.X + previewRectangle.Width / 2, previewRectangle.Y + previewRectangle.Height / 2);
            var leftcornerpoint = new PointF(SVGCenterPoint.X - barbitmap.Width / 2, SVGCenterPoint.Y - barbitmap.Height / 2);
            var RotateAngelCenter = SVGCenterPoint;
            // The translation puts the bar's top-left corner where a centred image starts;
            // rotations are appended after it and turn about the preview centre, so the image
            // stays centred. A 200x100 preview at (0, 0) with a 100x100 bar bitmap gives centre
            // (100, 50) and corner (50, 0).
            var matrix = new System.Drawing.Drawing2D.Matrix();
            matrix.Translate(leftcornerpoint.X, leftcornerpoint.Y);
            var direction = GetBarDirection();
            switch (direction)
            {
                // Value 1 turns the bar half a turn, 2 and 3 turn it a quarter turn one way or the
                // other, and any other value leaves it as rendered.
                case 1:
                    matrix.RotateAt(180, RotateAngelCenter, System.Drawing.Drawing2D.MatrixOrder.Append);
                    break;
                case 2:
                    matrix.RotateAt(-90, RotateAngelCenter, System.Drawing.Drawing2D.MatrixOrder.Append);
                    break;
                case 3:
                    matrix.RotateAt(90, RotateAngelCenter, System.Drawing.Drawing2D.MatrixOrder.Append);
                    break;
                default:
                    break;

            }
            g.Transform = matrix;
            // Drawing at (0, 0) lands at the translated and rotated place held in g.Transform.
            g.DrawImage(barbitmap, 0, 0);
            // Same percent-to-alpha conversion as for the drawn bar.
            var alpha = (int)this.tkbrShade.Value * 255 / 100;
            Color colorS = Color.FromArgb(alpha, cmbxShadeFontColor.Color);
            Color colorE = Color.FromArgb(alpha, cmbxFillColor.Color);
            if (containsSpicialbar)
            {
                //遮罩块绘制实际点位的绘制需要按照SVG块的实际大小进行绘制


                SvgDocument SVGmask = SvgDocument.Open<Svg.SvgDocument>(maskpath);
                // The finder returns the fill path in the mask's own view-box units.
                var graphicspath = SpicialBarPathFinders[filename].GetFillGraphicsPathFromMask(SVGmask);
                //给对应的mask的比例 R  mask actual with/mask actual height= bar actual width/bar actual height
                var ScaleWithRate = maskbitmap.Width / SVGmask.ViewBox.Width;
                var ScaleHeightRate = maskbitmap.Height / SVGmask.ViewBox.Height;
                // Graphics.Transform hands back a copy, so the scaled matrix must be assigned back
                // to take effect; Scale prepends by default, so path points are scaled before the
                // translation and rotation.
                var transform = g.Transform;
                transform.Scale(ScaleWithRate, ScaleHeightRate);
                g.Transform = transform;
                if (!ckbxUseShade.Checked)
                {
                    SolidBrush brush = new SolidBrush(cmbxFillColor.Color);
                    g.FillPath(brush, graphicspath);
                }
                else
                {                 
                    // The gradient bounds use the view-box size, the units the path is in before
                    // scaling.
                    Rectangle rect = new Rectangle(previewRectangle.X, previewRectangle.Y, (int)SVGmask.ViewBox.Width, (int)SVGmask.ViewBox.Height);                
                    LinearGradientBrush lBrush = new LinearGradientBrush(rect, colorE, colorS, (LinearGradientMode)cmbxShadeStyle.SelectedIndex);                    
                    g.FillPath(lBrush, graphicspath);
                }

            }
            else
            {


                // Without a finder, the fill region is the first transparent window found in the
                // mask bitmap, in bitmap pixels, which the transform places over the bar.
                var maskrectangle = CaculateMaskRectangle(maskbitmap);
                //遮罩块绘制实际点位的绘制需要按照SVG块的实际大小进行绘
                if (!ckbxUseShade.Checked)
                {
                    SolidBrush brush = new SolidBrush(cmbxFillColor.Color);
                    g.FillRectangle(brush, maskrectangle);
                }
                else
                {
                    LinearGradientBrush lBrush = new LinearGradientBrush(maskrectangle, colorE, colorS, (LinearGradientMode)cmbxShadeStyle.SelectedIndex);
                    g.FillRectangle(lBrush, maskrectangle);
                }
            }
            // Clears the transform so later drawing on g is not moved or rotated.
            g.ResetTransform();

        }
        /// <summary>
        /// Renders an SVG file to a bitmap of the given size through HMIService.Reses.Draw, passing
        /// the angle only when it is non-zero. A null or empty path returns null, and any failure
        /// while opening or rendering shows the exception message and also returns null, so callers
        /// must be ready for null.
        /// </summary>
        public static Bitmap openSvg(string path, int width, int height, int rotateAngle = 0)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            try
            {
                // FileShare.Read lets other readers keep the file open meanwhile.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    SvgDocument svgDoc = SvgDocument.Open<SvgDocument>(fs);
                    // The requested size is stored on the document as well as passed to Draw.
                    svgDoc.Width = width;
                    svgDoc.Height = height;
                    Bitmap bitmap = null;
                    if (rotateAngle == 0)
                    {
                        bitmap = HMIService.Reses.Draw(svgDoc, width, height);
                    }
                    else
                    {
                        bitmap = HMIService.Reses.Draw(svgDoc, width, height, rotateAngle);
                    }
                    fs.Close();
                    return bitmap;
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return null;
            }
            
        }
        /// <summary>
        /// Draws the bar or arc over the whole given area with the same layering and options as the
        /// preview, but without halving: the bar covers the full rectangle and the arc the full
        /// sweep, with no inner hole.
        /// </summary>
        private void DrawBar(Graphics g, int imgWidth, int imgHeight, int imgX, int imgY)
        {
            int width; int height; int x; int y;
            Color colorEnd;
            if (rbBar.Checked) //条形
            {
                if (rbBarDirUp.Checked) //上
                {
                    // All four directions keep the full size; Up shifts the fill one pixel right
                    // and down and Left one pixel right, without shrinking it, so on those sides
                    // the fill reaches one pixel past the area.
                    width = imgWidth; height = imgHeight; x = imgX + 1; y = imgY + 1;
                }
                else if (rbBarDirDown.Checked) //下
                {
                    width = imgWidth; height = imgHeight; x = imgX; y = imgY;
                }
                else if (rbBarDirLeft.Checked) //左
                {
                    width = imgWidth; height = imgHeight; x = imgX + 1; y = imgY;
                }
                else //右
                {
                    width = imgWidth; height = imgHeight; x = imgX; y = imgY;
                }
                //绘制背景颜色
                if (ckbxShowBackColor.Checked)
                {
                    SolidBrush brush = new SolidBrush(cmbxColorBack.Color);
                    g.FillRectangle(brush, imgX, imgY, imgWidth, imgHeight);
                }
                //绘制条
                colorEnd = cmbxFillColor.Color;
                if (ckbxUseShade.Checked) //渐变填充
                {
                    int alpha = (int)tkbrShade.Value * 255 / 100;
                    Color colorS = Color.FromArgb(alpha, cmbxShadeFontColor.Color);
                    Color colorE = Color.FromArgb(alpha, cmbxFillColor.Color);
                    Rectangle rect = new Rectangle(x, y, width, height);
                    LinearGradientBrush lBrush = new LinearGradientBrush(rect, colorE, colorS, (LinearGradientMode)cmbxShadeStyle.SelectedIndex);
                    lBrush.SetSigmaBellShape(1);//中间出现渐变
                    // As in the preview, this takes the brush's second colour, colorS, as the
                    // pattern's colour.
                    colorEnd = lBrush.LinearColors[lBrush.LinearColors.Length / 2];

                    g.FillRectangle(lBrush, x, y, width, height);//绘制图形
                }
                else //绘制无阴影渐变绘制方式
                {
                    SolidBrush brush = new SolidBrush(cmbxFillColor.Color);
                    g.FillRectangle(brush, x, y, width, height);
                }
                //条内绘制图片
                if (ckbxUseFIllinImg.Checked)
                {
                    Rectangle rec = new Rectangle(x, y, width, height);
                    Image hatchImage = ResourceHelper.GetHatchStyleMap(gBar.FillinStyle, this.cmbxFillFontColor.Color, colorEnd);
                    // Here the size test compares the pattern image with both sides of rec.
                    if (hatchImage.Width > rec.Width && hatchImage.Height > rec.Height)
                        g.DrawImage(hatchImage, x, y, rec, GraphicsUnit.Pixel);
                    else g.DrawImage(hatchImage, rec);
                }
                //绘制边框
                if (ckbxShowFrame.Checked)
                {
                    Pen p = new Pen(cmbxFrameColor.Color, 1);
                    g.DrawRectangle(p, imgX, imgY, imgWidth, imgHeight);
                }
            }
            else //弧形
            {
                float fStartAngle, fSweepAngle;
                if (rbClockwise.Checked)
                {
                    fStartAngle = 360 - (float)this.numTxtStartAngle.DigitValue;
                    fSweepAngle = (float)this.numTxtSweepAngle.DigitValue;
                    fSweepAngle = fSweepAngle < 0 ? fSweepAngle + 360 : fSweepAngle;
                }
                else //逆时针
                {
                    fStartAngle = -(float)this.numTxtStartAngle.DigitValue;
                    fSweepAngle = (float)this.numTxtSweepAngle.DigitValue;
                    fSweepAngle = -fSweepAngle;
                }
                //绘制背景颜色
                if (ckbxShowBackColor.Checked)
                {
                    SolidBrush brush = new SolidBrush(this.cmbxColorBack.Color);
                    g.FillPie(brush, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                }
                //绘制扇形
                Color color = cmbxFillColor.Color;
                if (ckbxUseShade.Checked) //渐变填充
                {
                    int alpha = (int)tkbrShade.Value * 255 / 100;
                    Color colorS = Color.FromArgb(alpha, cmbxShadeFontColor.Color);
                    Color colorE = Color.FromArgb(alpha, cmbxFillColor.Color);
                    // Square gradient rectangle, as in the preview.
                    Rectangle rect = new Rectangle(imgX, imgY, imgWidth, imgWidth);
                    LinearGradientBrush lBrush = new LinearGradientBrush(rect, colorE, colorS, (LinearGradientMode)cmbxShadeStyle.SelectedIndex);
                    lBrush.SetSigmaBellShape(1);//中间出现渐变
                    color = lBrush.LinearColors[lBrush.LinearColors.Length / 2];
                    g.FillPie(lBrush, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                }
                else //绘制无阴影渐变绘制方式
                {
                    SolidBrush brush = new SolidBrush(cmbxFillColor.Color);
                    g.FillPie(brush, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                }
                //扇形内绘制图片
                if (ckbxUseFIllinImg.Checked)
                {
                    Image hatchImage = ResourceHelper.GetHatchStyleMap(gBar.FillinStyle, this.cmbxFillFontColor.Color, color);
                    TextureBrush tex = new TextureBrush(hatchImage);
                    g.FillPie(tex, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                }
                //绘制边框
                if (ckbxShowFrame.Checked)
                {
                    Pen p = new Pen(cmbxFrameColor.Color, 1);
                    // Unlike the preview, the frame is always drawn as a pie, even for a full
                    // turn.
                    g.DrawPie(p, imgX, imgY, imgWidth, imgHeight, fStartAngle, fSweepAngle);
                }
            }
        }


        /// <summary>
        /// Finds the transparent window of a mask bitmap. It scans rows top to bottom and each row
        /// left to right for the first pixel with alpha 0, then measures how far transparency runs
        /// right along that row and down that column before an opaque pixel. A window at columns 3
        /// to 6 of rows 2 to 8 gives corner (3, 2), width 4 and height 7.
        /// </summary>
        public static Rectangle CaculateMaskRectangle(Bitmap maskbitmap)
        {
            // If no pixel is transparent the corner stays at (0, 0); with an opaque pixel there,
            // both sizes then come out 0.
            var found = false;
            var firstpoint = new Point();
            for (int i = 0; i < maskbitmap.Height; i++)
            {

                for (int j = 0; j < maskbitmap.Width; j++)
                {
                    if (maskbitmap.GetPixel(j, i).A == 0)//透明
                    {
                        firstpoint.X = j;
                        firstpoint.Y = i;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            // A run that reaches the bitmap edge without meeting an opaque pixel leaves that size
            // at 0.
            var Size = new Size();
            for (int i = firstpoint.X; i < maskbitmap.Width; i++)
            {
                if (maskbitmap.GetPixel(i, firstpoint.Y).A != 0)//不透明
                {
                    Size.Width = i - firstpoint.X;
                    break;
                }                
            }
            for (int i = firstpoint.Y; i < maskbitmap.Height; i++)
            {
                if (maskbitmap.GetPixel(firstpoint.X, i).A != 0)//不透明
                {
                    Size.Height = i - firstpoint.Y;
                    break;
                }
            }
            return new Rectangle(firstpoint, Size);
        }

        /// <summary>
        /// Handlers like this one only repaint picturePreview; the draw code reads the controls
        /// again, so no state is copied here.
        /// </summary>
        private void cmbxFrameColor_SelectedColorChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void rbBarDirUp_CheckedChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void rbBarDirDown_CheckedChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void rbBarDirLeft_CheckedChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void rbBarDirRight_CheckedChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void numTxtInnerCcPct_TextChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void numTxtStartAngle_TextChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void numTxtSweepAngle_TextChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void rbClockwise_CheckedChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void rbAntiClockwise_CheckedChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void cmbxColorBack_SelectedColorChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        /// <summary>
        /// The frame colour picker is shown only while the frame is on.
        /// </summary>
        private void ckbxShowFrame_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbxFrameColor.Visible = ckbxShowFrame.Checked;
            picturePreview.Refresh();
        }

        private void ckbxShowBackColor_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbxColorBack.Visible = ckbxShowBackColor.Checked;
            picturePreview.Refresh();
        }

        private void cmbxFillColor_SelectedColorChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void cmbxShadeStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void cmbxFillFontColor_SelectedColorChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        private void cmbxShadeFontColor_SelectedColorChanged(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        /// <summary>
        /// Checking pattern fill unchecks gradient fill, so the two stay exclusive; the pattern
        /// options are then shown or hidden with this box.
        /// </summary>
        private void ckbxUseFIllinImg_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbxUseFIllinImg.Checked)
            {
                ckbxUseShade.Checked = false;
            }
            lbFillinStyle.Visible = ckbxUseFIllinImg.Checked;
            btmFillinStyle.Visible = ckbxUseFIllinImg.Checked;
            lbFillinStyleFontColor.Visible = ckbxUseFIllinImg.Checked;
            cmbxFillFontColor.Visible = ckbxUseFIllinImg.Checked;
            picturePreview.Refresh();
        }

        private void ckbxUseShade_CheckedChanged(object sender, EventArgs e)
        {
            //使用阴影样式填充时，自动设置为不使用图样填充，并隐藏相关选项
            if (ckbxUseShade.Checked)
            {
                // Mirror of the pattern handler: without it both fills could be on, and the draw
                // methods would lay the pattern over the gradient.
                ckbxUseFIllinImg.Checked = false;
            }
            lbShadeStyle.Visible = ckbxUseShade.Checked;
            cmbxShadeStyle.Visible = ckbxUseShade.Checked;
            lbFontShadeColor.Visible = ckbxUseShade.Checked;
            cmbxShadeFontColor.Visible = ckbxUseShade.Checked;
            lbShadePecent.Visible = ckbxUseShade.Checked;
            tkbrShade.Visible = ckbxUseShade.Checked;
            numShadePecent.Visible = ckbxUseShade.Checked;
            picturePreview.Refresh();
        }

        /// <summary>
        /// Repaints on a click on the track bar; the alpha is read from its Value when drawing.
        /// </summary>
        private void tkbrShade_Click(object sender, EventArgs e)
        {
            picturePreview.Refresh();
        }

        /// <summary>
        /// Enabling follows the group box's check state, not a checkbox of the handler's name.
        /// </summary>
        private void ckbxSetDstValue_CheckedChanged(object sender, EventArgs e)
        {
            tblpnDstValue.Enabled = xjGroupBoxSetDstValue.Checked;
        }

        /// <summary>
        /// Besides enabling the alarm controls, this writes the state into range.CheckAlarm, so the
        /// range object follows the group box at once.
        /// </summary>
        private void ckbxRangeWan_CheckedChanged(object sender, EventArgs e)
        {
            tblpnWarn.Enabled = xjGroupBoxAlarmRange.Checked;
            groupBoxMax.Enabled = xjGroupBoxAlarmRange.Checked;
            groupBoxMin.Enabled = xjGroupBoxAlarmRange.Checked;
            numTxtUpperWarn.Enabled = xjGroupBoxAlarmRange.Checked;

            range.CheckAlarm = xjGroupBoxAlarmRange.Checked;
        }


        /// <summary>
        /// Shows a message for the first failed rule and returns false. Equal limits fail too,
        /// since the tests use &lt;=: max 10 with min 10 is rejected. Alarm limits are checked only
        /// while the alarm range is on, and messages pass through LanguageHelper.
        /// </summary>
        private bool CheckDataValidity()
        {
            if (numTxtMaxValue.Number <= numTxtMinValue.Number)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("最大值不能小于最小值！")); return false;
            }
            if (xjGroupBoxAlarmRange.Checked && numTxtUpperWarn.Number <= numTxtLowerWarn.Number)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("警报上限不能小于警报下限！")); return false;
            }
            return true;
        }

        private void ckbxShowGraduate_CheckedChanged(object sender, EventArgs e)
        {
            tableLayoutPanelScaleSet.Visible = xjGroupBoxShowGraduate.Checked;
            tblpnLineScaleLine.Visible = xjGroupBoxShowGraduate.Checked;
            ckbxShowSign.Visible = xjGroupBoxShowGraduate.Checked;
            ckbxShowCurValuePct.Visible = xjGroupBoxShowGraduate.Checked;
            groupBoxGraduateStyle.Visible = xjGroupBoxShowGraduate.Checked;
            // Hidden graduation options are also unchecked, so sign labels and the percent text
            // are not left on while invisible.
            if (!xjGroupBoxShowGraduate.Checked)
            {
                ckbxShowSign.Checked = false;
                ckbxShowCurValuePct.Checked = false;
            }
            gp8.Enabled = xjGroupBoxShowGraduate.Checked;
        }

        private void ckbxShowSign_CheckedChanged(object sender, EventArgs e)
        {
            lineZSW.Visible = ckbxShowSign.Checked;
            numicIntegralDigit.Visible = ckbxShowSign.Checked;
            stringStylePanelGraduate.Visible = ckbxShowSign.Checked;
            // The data type is judged by the start of its enum name: Hex types hide the
            // decimal-digit controls, BCD types keep them visible but disabled.
            bool isHex = this._selectedType.ToString().StartsWith("Hex");
            bool isBCD = this._selectedType.ToString().StartsWith("BCD");
            numicDecimalDigit.Visible = !isHex && ckbxShowSign.Checked;
            lineXSW.Visible = !isHex && ckbxShowSign.Checked;
            numicDecimalDigit.Enabled = !isBCD && ckbxShowSign.Checked;
            lineXSW.Enabled = !isBCD && ckbxShowSign.Checked;
        }

        private void ckbxShowCurValuePct_CheckedChanged(object sender, EventArgs e)
        {
            stringStylePanelDataPecent.Visible = ckbxShowCurValuePct.Checked;
        }

        /// <summary>
        /// While a variable supplies the value (Used), the fixed number box is disabled; the
        /// handlers below do the same for the other limits.
        /// </summary>
        private void XjVarInfoMaxValue_ValueChanged(object sender, EventArgs e)
        {
            numTxtMaxValue.Enabled = !xjVarInfoMaxValue.Used;
        }

        private void XjVarInfoMinValue_ValueChanged(object sender, EventArgs e)
        {
            numTxtMinValue.Enabled = !xjVarInfoMinValue.Used;
        }

        private void XjVarInfoTargetValue_ValueChanged(object sender, EventArgs e)
        {
            numTxtDstValue.Enabled = !xjVarInfoTargetValue.Used;
        }

        private void XjVarInfoAlarmMin_ValueChanged(object sender, EventArgs e)
        {
            numTxtLowerWarn.Enabled = !xjVarInfoAlarmMin.Used;
        }

        private void XjVarInfoAlarmMax_ValueChanged(object sender, EventArgs e)
        {
            numTxtUpperWarn.Enabled = !xjVarInfoAlarmMax.Used;
        }

        private void XjVarInfoDstRange_ValueChanged(object sender, EventArgs e)
        {
            numTxtDstRange.Enabled = !xjVarInfoDstRange.Used;
        }

        /// <summary>
        /// Extra length in pixels, rounded up, taken by the graduation and its labels. Major tick
        /// length counts only for arcs with graduations shown. Labels add the font height for
        /// directions 2 and 3 and for arcs, otherwise the width of a string of zeros as long as the
        /// integer plus decimal digits: 3 and 2 give "00000".
        /// </summary>
        private int CalcExtendLen()
        {
            double len = 0;
            if (xjGroupBoxShowGraduate.Checked && rbArc.Checked)
            {
                double graduateLen = numTxtMainGraduateLen.DigitValue;
                len += graduateLen;
            }
            if (ckbxShowSign.Checked)
            {
                StringStyle fontProperty = stringStylePanelGraduate.GetFontProperty();
                if (GetBarDirection() == 2 || GetBarDirection() == 3 || rbArc.Checked)
                {
                    int height = HmiRenderHelper.GetHeight(CreateGraphics(), fontProperty.Fonts.Name, (int)fontProperty.Fonts.Size);
                    len += height;
                }
                else
                {
                    string str = "".PadLeft((int)(numicIntegralDigit.Value + numicDecimalDigit.Value), '0');
                    int width = HmiRenderHelper.GetWidth(CreateGraphics(), str, fontProperty.Fonts.Name, fontProperty.Fonts.Size);
                    len += width;
                }
            }
            return (int)Math.Ceiling(len);
        }

        /// <summary>
        /// A Signed format hides the decimal-digit controls and a Float format keeps them visible
        /// but disabled, each only while sign labels are shown.
        /// </summary>
        private void generalAddrInfoCurValue_DatatypeAndTypeFormatChange(object sender, DataTypeAndFormatChangeEventArgs e)
        {
            bool isInt = e.Format == DigitalFmts.Signed;
            bool isFloat = e.Format == DigitalFmts.Float;
            numicDecimalDigit.Visible = !isInt && ckbxShowSign.Checked;
            lineXSW.Visible = !isInt && ckbxShowSign.Checked;
            numicDecimalDigit.Enabled = !isFloat && ckbxShowSign.Checked;
            lineXSW.Enabled = !isFloat && ckbxShowSign.Checked;
        }

        /// <summary>
        /// Opens the fill-style chooser on the current style; only OK stores the choice into
        /// gBar.FillinStyle, which both draw methods read, and repaints. Cancel leaves the style
        /// unchanged.
        /// </summary>
        private void btmFillinStyle_Click(object sender, EventArgs e)
        {
            ChooseFillinStyleForm cf = new ChooseFillinStyleForm(ckbxUseFIllinImg.Checked, this.gBar.FillinStyle);
            if (cf.ShowDialog() == DialogResult.OK)
            {
                this.gBar.FillinStyle = cf.GetHatchStyle;
                picturePreview.Refresh();
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing from code, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
