/*
 * Turns the settings edited in the bar dialog into the saved bar object and its image resources,
 * and keeps the dialog's controls and preview in step while the user edits. OnOk validates the
 * input and copies every control into gBar. It then fixes the minimum size through SetBarMinSize,
 * squares an arc, and calls SaveImageRes, which either draws a custom bar bitmap or registers a
 * preset base image plus a gradient fill layer. Most of the flow branches on one shared test:
 * whether comboBoxBarStyle's selected image path equals the localized "自定义" (custom) text. For
 * preset masks listed in SpicialBarPathFinders, CaculateSpicialBarRatio and SetSpicialBarMatrix
 * fit the SVG viewBox to the bar under the chosen rotation, while the remaining handlers relabel
 * or enable controls and repaint picturePreview through DrawPreView.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.Project.Units.Resource;
using Hmi.Core;
using DotNet.Hmi.Core.Tool.ColorParse;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Svg;

using Hmi.Project.Control;
using Hmi.BaseTool;
using Hmi.Project.Units;
using Hmi.OBVITEC.Core.Comm;
using GradLinearGradientBrush = System.Drawing.Drawing2D.LinearGradientBrush;
using GradColorBlend = System.Drawing.Drawing2D.ColorBlend;
using Newtonsoft.Json.Linq;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.GraphicBar
{
    /// <summary>
    /// 构件GBar
    /// </summary>
    public partial class BarForm : HMIBaseForm
    {
        /// <summary>
        /// 按下确定按钮响应
        /// </summary>
        protected override void OnOk()
        {
            // If range reports invalid input, DialogResult is left at None and the method returns
            // before anything is written, so gBar keeps all of its earlier settings.
            if (!range.DataValidity(true, null))
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            //设置变量ID
            SetDataVarId();
            gBar.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // OnOK is called on the current-value address panel before GetAddr, so the address
            // stored in BarVar is read after that panel has handled the confirm.
            generalAddrInfoCurValue.OnOK(GBar.CtrlName, -10);
            gBar.BarVar = this.generalAddrInfoCurValue.GetAddr();

            // Each numeric limit is stored from its box through ToJson, which passes it through
            // unchanged, and the Used flag of the matching variable panel is stored beside it.
            gBar.MaxValue = ToJson(numTxtMaxValue.Number);
            gBar.UseMaxAddr = this.xjVarInfoMaxValue.Used;
            gBar.MinValue = ToJson(numTxtMinValue.Number);
            gBar.UseMinAddr = this.xjVarInfoMinValue.Used;

            // Target settings are stored whether or not the target group box is checked; only
            // UseDstField holds the box's state.
            gBar.UseDstField = xjGroupBoxSetDstValue.Checked;
            gBar.DstValue = ToJson(numTxtDstValue.Number);
            gBar.UseDstValueByAddr = xjVarInfoTargetValue.Used;
            gBar.DstRange = ToJson(numTxtDstRange.Number);
            gBar.UseDstRangeByAddr = xjVarInfoDstRange.Used;
            // Colors are saved as integers built by ColorParseHelper.RGB2Int from the combo box
            // colors.
            gBar.DstColor = ColorParseHelper.RGB2Int(cmbxColorDstValue.Color);

            // As with the target, alarm limits and colors are stored even when the alarm group box
            // is unchecked, and UseRangeWarn holds its state.
            gBar.UseRangeWarn = xjGroupBoxAlarmRange.Checked;
            gBar.UpperWarnValue = ToJson(numTxtUpperWarn.Number);
            gBar.UseUpperWarnAddr = this.xjVarInfoAlarmMax.Used;
            gBar.LowerWarnValue = ToJson(numTxtLowerWarn.Number);
            gBar.UseLowerWarnAddr = this.xjVarInfoAlarmMin.Used;
            gBar.UpperWarnFillinColor = ColorParseHelper.RGB2Int(cmbxFillinColorUpperWarn.Color);
            gBar.UpperWarnFrontColor = ColorParseHelper.RGB2Int(cmbxFontColorUpperWarn.Color);
            gBar.LowerWarnFillinColor = ColorParseHelper.RGB2Int(cmbxFillinColorLowerWarn.Color);
            gBar.LowerWarnFrontColor = ColorParseHelper.RGB2Int(cmbxFontColorLowerWarn.Color);
            //step 1:
            gBar.Shape = rbBar.Checked ? (int)BarShapeType.Bar : (int)BarShapeType.Arc;
            //step 2:权限设置
            securityPanel1.GetSecureProperty(gBar.Perm, gBar.CtrlName);

            //step 3:位置设置
            locationPanel1.GetControlSize(gBar);
            // SetBarMinSize runs after GetControlSize, so the minimum is compared with the size
            // just read. Each side is then raised to at least the minimum; for example, with
            // extendLen 0 a preset upward bar of 40x80 becomes 50x100.
            SetBarMinSize(gBar);
            if (gBar.Width < gBar.MinSize.Width)
                gBar.Width = gBar.MinSize.Width;
            if (gBar.Height < gBar.MinSize.Height)
                gBar.Height = gBar.MinSize.Height;
            // An arc must be square, so the smaller side wins and 120x80 becomes 80x80. This comes
            // after the minimum clamp, and the arc minimum is itself square, so the result still
            // meets it.
            if ((gBar.Shape == (int)BarShapeType.Arc) && (gBar.Width != gBar.Height))
            {
                int min = gBar.Width < gBar.Height ? gBar.Width : gBar.Height;
                gBar.Width = min;
                gBar.Height = min;
            }

            //step 4:图片资源
            SaveImageRes();
            // Image resources are built by the call above only after the final size is settled,
            // since SaveImageRes sizes its bitmaps from GBar.Width and GBar.Height. A bar may take
            // any proportion, while an arc is flagged square-only, matching the squaring above.
            if(gBar.Shape == (int)BarShapeType.Bar)
            {
                gBar.IsOnlySquare = (int)BaseProperty.OnlySquare.UnLimit;
            }
            else if(gBar.Shape == (int)BarShapeType.Arc)
            {
                gBar.IsOnlySquare = (int)BaseProperty.OnlySquare.Square;
            }
            // BarDirection is stored for both shapes; GetBarDirection falls back to right when no
            // direction radio is checked.
            gBar.BarDirection = GetBarDirection();
            //step 5:样式设置
            gBar.ArcInnerCirclePercent = (int)numTxtInnerCcPct.DigitValue;
            // Arc angles are cut to whole degrees by the int casts of DigitValue, and they are
            // stored even when the shape is a bar.
            gBar.ArcStartAngle = (int)numTxtStartAngle.DigitValue;
            gBar.ArcSweepAngle = (int)numTxtSweepAngle.DigitValue;
            gBar.ArcDirection = rbClockwise.Checked ? (int)BarArcDirection.Clockwise : (int)BarArcDirection.AntiClockwise;
            gBar.ShowFrame = ckbxShowFrame.Checked;
            gBar.ColorShowFrame = ColorParseHelper.RGB2Int(cmbxFrameColor.Color);
            gBar.ShowBackground = ckbxShowBackColor.Checked;
            gBar.ColorBack = ColorParseHelper.RGB2Int(cmbxColorBack.Color);
            gBar.FIllinColor = ColorParseHelper.RGB2Int(cmbxFillColor.Color);
            gBar.UseFillinStyle = ckbxUseFIllinImg.Checked;
            gBar.ColorFillinStyle = ColorParseHelper.RGB2Int(cmbxFillFontColor.Color);

            gBar.UseFillinShade = ckbxUseShade.Checked;
            // ShadeStyle keeps the raw combo index. SaveImageRes casts the same index to
            // LinearGradientMode, so the combo's items must keep the order of that enum's values 0
            // to 3.
            gBar.ShadeStyle = cmbxShadeStyle.SelectedIndex;
            gBar.ColorShadeStyle = ColorParseHelper.RGB2Int(cmbxShadeFontColor.Color);
            gBar.FadeoutValue = (int)tkbrShade.Value;
            gBar.FadeoutValue = (int)numShadePecent.Value;

            gBar.ShowGraduate = xjGroupBoxShowGraduate.Checked;
            // The graduation side is stored only as SeatSet0 or SeatSet1. The radio labels change
            // with shape and direction (left/right, top/bottom, outer/inner), but the stored value
            // is just which of the two is checked.
            gBar.RelatedGraduateSeat = rdGradSet0.Checked ? (int)RelatedGraduateSeatType.SeatSet0 : (int)RelatedGraduateSeatType.SeatSet1;
            gBar.MainGraduateCount = (int)numTxtMainGraduateCount.DigitValue;
            gBar.SecondaryGraduateCount = (int)numTxtSecondaryGraduateCount.DigitValue;

            int temp;
            temp = (int)numTxtMainGraduateLen.DigitValue;
            gBar.MainGraduateLen = temp;
            gBar.SecondaryGraduateLen = (int)numTxtSecondaryGraduateLen.DigitValue;
            gBar.LineColor = ColorParseHelper.RGB2Int(cmbxGradColor.Color);
            gBar.LineStyle = cmbxGradStyle.GetValue();
            gBar.LineWidget = cmbxGradWidth.GetValue();
            gBar.ShowGraduateSign = ckbxShowSign.Checked;
            // Digit counts for graduation labels come from the numeric boxes, cast to int.
            gBar.IntegralDigit = (int)numicIntegralDigit.Value;
            gBar.DecimalDigit = (int)numicDecimalDigit.Value;
            gBar.TypeFaceGraduate = this.stringStylePanelGraduate.GetFontProperty();
            // Both fonts are checked against the characters that scale labels and percentage text
            // can show: digits, point, percent, signs, space, hex letters and asterisk.
            FontHelper.VerifyFont("0123456789.%+- ABCDEFabcdef*", gBar.TypeFaceGraduate);
            gBar.ShowPercent = ckbxShowCurValuePct.Checked;
            gBar.TypeFacePecent = this.stringStylePanelDataPecent.GetFontProperty();
            FontHelper.VerifyFont("0123456789.%+- ABCDEFabcdef*", gBar.TypeFacePecent);
            gBar.ShowAxis = ckbxShowAxis.Checked;

            // OK is set only as the last step, after every property has been written.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 当前值数据类型装换为数字类型
        /// </summary>
        private double ToJson(double d)
        {
            // Returns the value unchanged, so the stored limits equal the numbers shown in the
            // boxes.
            return d;
        }

        /// <summary>
        /// 数字类型装换为数据类型的数字
        /// </summary>
        private double ConvertJson(double d)
        {
            // Returns d as given, the same pass-through as ToJson.
            return d;
        }

        /// <summary>
        /// 设置最小尺寸
        /// </summary>
        /// <param name="bar">生成文件时对应的柱状图对象</param>
        private void SetBarMinSize(GBar bar)
        {
            // extendLen from CalcExtendLen widens only the cross axis of a bar, and it is added
            // twice to each side of an arc.
            int extendLen = CalcExtendLen();

            if (rbBar.Checked)
            {
                string selectpath = comboBoxBarStyle.GetCurrentSelectedImagePath();
                int barDir = GetBarDirection();
                // A custom bar can be as thin as 3 plus extendLen across its direction of travel
                // and 6 along it. For example, upward with extendLen 20 gives MinSize 23x6, and
                // leftward gives 6x23.
                if (selectpath == LanguageHelper.Ins.GetValueFromText("自定义"))
                {
                    switch (barDir)
                    {
                        case (int)BarDirection.BarDirUp:
                            bar.MinSize = new Size(3 + extendLen, 6);
                            break;
                        case (int)BarDirection.BarDirDown:
                            bar.MinSize = new Size(3 + extendLen, 6);
                            break;
                        case (int)BarDirection.BarDirLeft:
                            bar.MinSize = new Size(6, 3 + extendLen);
                            break;
                        case (int)BarDirection.BarDirRight:
                            bar.MinSize = new Size(6, 3 + extendLen);
                            break;
                    }
                }
                else
                {
                    // Preset images need at least 50 plus extendLen across and 100 along, so a
                    // rightward preset bar with extendLen 20 gets 100x70.
                    switch (barDir)
                    {
                        case (int)BarDirection.BarDirUp:
                            bar.MinSize = new Size(50 + extendLen, 100);
                            break;
                        case (int)BarDirection.BarDirDown:
                            bar.MinSize = new Size(50 + extendLen, 100);
                            break;
                        case (int)BarDirection.BarDirLeft:
                            bar.MinSize = new Size(100, 50 + extendLen);
                            break;
                        case (int)BarDirection.BarDirRight:
                            bar.MinSize = new Size(100, 50 + extendLen);
                            break;
                    }
                }
            }
            else
            {
                // The arc minimum is a square of 10 plus twice extendLen, for example 50x50 for
                // extendLen 20.
                bar.MinSize = new Size(10 + extendLen * 2, 10 + extendLen * 2);
            }
            if (bar.Size.Width < bar.MinSize.Width)
            {
                bar.Size.Width = bar.MinSize.Width;
            }
            if (bar.Size.Height < bar.MinSize.Height)
            {
                bar.Size.Height = bar.MinSize.Height;
            }
        }
        /// <summary>
        /// 柱状图方向
        /// </summary>
        private int GetBarDirection()
        {
            // Checks Up, Down and Left in that order; any other state, including none checked,
            // yields Right.
            if (rbBarDirUp.Checked) return (int)BarDirection.BarDirUp;
            else if (rbBarDirDown.Checked) return (int)BarDirection.BarDirDown;
            else if (rbBarDirLeft.Checked) return (int)BarDirection.BarDirLeft;
            else return (int)BarDirection.BarDirRight;
        }
        /// <summary>
        /// Builds the bar's image resources from the selected style and the size already stored on
        /// GBar.
        /// </summary>
        private void SaveImageRes()
        {
            string selectpath = comboBoxBarStyle.GetCurrentSelectedImagePath();
            // The custom entry draws the bar from code. Anything else turns a preset image and its
            // SVG mask into resources.
            if (selectpath == LanguageHelper.Ins.GetValueFromText("自定义"))
            {
                #region 自定义
                // The custom bitmap covers the full bar size on a transparent background. An arc
                // is drawn in the smaller-side square at the top-left, so a 120x80 bar draws an
                // 80x80 arc.
                Bitmap bmp = new Bitmap(GBar.Width, GBar.Height);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.Transparent);
                if (rbBar.Checked)
                {
                    DrawBar(g, GBar.Width, GBar.Height, 0, 0);
                }
                else
                {
                    int min = GBar.Width > GBar.Height ? GBar.Height : GBar.Width;
                    DrawBar(g, min, min, 0, 0);
                }
                ResImageConfig config = new ResImageConfig
                {
                    Size = new Size(GBar.Width, GBar.Height)
                };
                // Any base image left from a preset style is cleared, since this branch stores its
                // drawing only in LinearGradientRes.
                if (!GBar.BarRes.IsEmpty)
                {
                    GBar.BarRes.Item = null;
                }
                // The bitmap is handed to the resource store before g is disposed, with a config
                // size equal to the bar size.
                ProjectControl.Instance.ProjectResourceControl.AddImageRes(bmp, config, GBar.LinearGradientRes);
                g.Dispose();

                // IsUserDefineBar marks the custom path, and a bar that was special before is
                // reset, because the special ratios are only set in the mask branch.
                GBar.IsUserDefineBar = true;
                if (GBar.IsSpicialBar) //如果原来是特殊构件，但是编辑后的不是，那么将其设置为非特殊构件
                {
                    GBar.IsSpicialBar = false;
                }
                #endregion
            }
            else
            {
                #region 非自定义
                int rotateAngle;
                int barDirection = GetBarDirection();
                // Presets are drawn upright, so the direction becomes a rotation: Down 180, Left
                // -90, Right 90 and Up 0. These four values are the only ones
                // CaculateSpicialBarRatio and SetSpicialBarMatrix accept.
                switch (barDirection)
                {
                    case (int)BarDirection.BarDirDown:
                        rotateAngle = 180;
                        break;
                    case (int)BarDirection.BarDirLeft:
                        rotateAngle = -90;
                        break;
                    case (int)BarDirection.BarDirRight:
                        rotateAngle = 90;
                        break;
                    default:
                        rotateAngle = 0;
                        break;
                }
                string maskPath = comboBoxBarStyle.GetCurrentSelectedImageMaskPath();
                bool bSpecial = false;
                // Special masks are looked up by file name alone, not the full path, so any mask
                // file with a listed name uses that finder.
                string path = System.IO.Path.GetFileName(maskPath);
                if (SpicialBarPathFinders.ContainsKey(path))
                {
                    bSpecial = true;
                }
                this.gBar.IsSpicialBar = bSpecial;
                // With shading on, the gradient ends in the shade color with alpha from tkbrShade.
                // With shading off, both ends are the fill color, which gives a solid fill.
                Color actColor = ckbxUseShade.Checked ? Color.FromArgb((int)tkbrShade.Value, cmbxShadeFontColor.Color) : cmbxFillColor.Color;
                if (bSpecial)
                {
                    // The fill shape comes from the SVG mask through the finder in viewBox units,
                    // and the finder's min and max ratios are stored on the bar.
                    SvgDocument mask = SvgDocument.Open(maskPath);
                    GraphicsPath gf = SpicialBarPathFinders[path].GetFillGraphicsPathFromMask(mask);
                    this.gBar.SpicialBarFillMinRatio = SpicialBarPathFinders[path].MinValueRatio;
                    this.gBar.SpicialBarFillMaxRatio = SpicialBarPathFinders[path].MaxValueRatio;

                    ResImageConfig configbkimage = new ResImageConfig()
                    {
                        Size = new Size(GBar.Width, GBar.Height),
                        Path = selectpath,
                        RotateAngle = rotateAngle,
                    };

                    // The base image is registered by path with its rotation and the bar size,
                    // while the fill layer is rendered below.
                    Hmi.Project.Control.ProjectControl.Instance.ProjectResourceControl.AddImageRes(configbkimage.Path, configbkimage, GBar.BarRes);//存储底图
                    float widthratio, heightratio;
                    // The ratios map viewBox units to bar pixels, taking into account that a
                    // quarter turn swaps which bar side the mask width covers.
                    CaculateSpicialBarRatio(mask.ViewBox.Width, mask.ViewBox.Height, rotateAngle, GBar, out widthratio, out heightratio);
                    Bitmap gb = new Bitmap(GBar.Width, GBar.Height);
                    ResImageConfig config = new ResImageConfig
                    {
                        Size = new Size(gb.Width, gb.Height),

                    };
                    using (Graphics gg = Graphics.FromImage(gb))
                    {
                        gg.Clear(Color.Transparent);
                        // The gradient spans the viewBox rectangle because the path is still in
                        // viewBox units; the transform set next scales and rotates both onto the
                        // bar.
                        GradLinearGradientBrush graBrush = new GradLinearGradientBrush(new Rectangle(0, 0, (int)mask.ViewBox.Width, (int)mask.ViewBox.Height), cmbxFillColor.Color, actColor, (LinearGradientMode)this.cmbxShadeStyle.SelectedIndex);
                        // The matrix is read from the graphics, changed, then assigned back,
                        // because the Transform getter returns a copy.
                        System.Drawing.Drawing2D.Matrix ma = gg.Transform;
                        SetSpicialBarMatrix(ma, rotateAngle, widthratio, heightratio, new SizeF(mask.ViewBox.Width, mask.ViewBox.Height));
                        gg.Transform = ma;
                        gg.FillPath(graBrush, gf);
                    }
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(gb, config, GBar.LinearGradientRes);//记录Mask计算的图层
                }
                else
                {

                    // Ordinary masks are rasterized at bar size and rotation, and
                    // CaculateMaskRectangle finds the fill area in that bitmap. Its position and
                    // size are stored on the bar.
                    Bitmap bmp = openSvg(this.comboBoxBarStyle.GetCurrentSelectedImageMaskPath(), GBar.Width, GBar.Height, rotateAngle);
                    Rectangle rect = CaculateMaskRectangle(bmp);
                    // A zero side is raised to 1, because new Bitmap and the gradient brush below
                    // need a non-empty size.
                    if (rect.Width == 0)
                        rect.Width = 1;
                    if (rect.Height == 0)
                        rect.Height = 1;
                    GBar.BarAreaRectanglePointX = rect.Location.X;
                    GBar.BarAreaRectanglePointY = rect.Location.Y;
                    GBar.BarAreaRectangleSizeWidth = rect.Size.Width;
                    GBar.BarAreaRectangleSizeHeight = rect.Size.Height;

                    ResImageConfig configbmpbase = new ResImageConfig
                    {
                        Size = new Size(GBar.Width, GBar.Height),
                        Path = selectpath,
                        RotateAngle = rotateAngle,
                    };
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(configbmpbase.Path, configbmpbase, GBar.BarRes);
                    // This fill layer is only as large as the mask rectangle and is filled
                    // entirely with the gradient; its placement comes from the BarAreaRectangle
                    // fields.
                    Bitmap gb = new Bitmap(rect.Size.Width, rect.Size.Height);
                    ResImageConfig config = new ResImageConfig
                    {
                        Size = new Size(rect.Width, rect.Height)
                    };
                    using (Graphics g = Graphics.FromImage(gb))
                    {
                        GradLinearGradientBrush graBrush = new GradLinearGradientBrush(new Rectangle(0, 0, rect.Width, rect.Height), cmbxFillColor.Color, actColor, (LinearGradientMode)this.cmbxShadeStyle.SelectedIndex);
                        g.FillRectangle(graBrush, 0, 0, gb.Width, gb.Height);
                    }
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(gb, config, GBar.LinearGradientRes);//记录Mask计算的图层
                }
                // Both preset branches end as non-custom bars.
                GBar.IsUserDefineBar = false;
                #endregion
            }
        }
        /// <summary>
        /// 计算特殊构件的最值缩放比例
        /// </summary>
        /// <param name="viewboxwindth">mask的宽度</param>
        /// <param name="viewboxheight">mask的高度</param>
        /// <param name="rotateAngle">因为mask不存在旋转问题，所以必须手动计算进去</param>
        /// <param name="gBar"></param>
        /// <param name="widthratio">宽度缩放比</param>
        /// <param name="heightratio">高度缩放比</param>
        public static void CaculateSpicialBarRatio(float viewboxwindth, float viewboxheight, int rotateAngle, GBar gBar, out float widthratio, out float heightratio)
        {

            // For 0 and 180, the viewBox width maps to the bar width. For ±90 the mask lies on its
            // side, so its width maps to the bar height. For example, a viewBox of 40x200 and a
            // bar of 300x60 at 90 degrees give widthratio 60/40 = 1.5 and heightratio 300/200 =
            // 1.5. Any other angle throws.
            switch (rotateAngle)
            {
                case 0:
                    {
                        widthratio = gBar.Width / viewboxwindth;
                        heightratio = gBar.Height / viewboxheight;
                    }
                    break;
                case -90:
                    {
                        widthratio = gBar.Height / viewboxwindth;
                        heightratio = gBar.Width / viewboxheight;
                    }
                    break;
                case 180:
                    {
                        widthratio = gBar.Width / viewboxwindth;
                        heightratio = gBar.Height / viewboxheight;
                    }
                    break;
                case 90:
                    {
                        widthratio = gBar.Height / viewboxwindth;
                        heightratio = gBar.Width / viewboxheight;
                    }
                    break;
                default:
                    throw new Exception(LanguageHelper.Ins.GetValueFromText("旋转角度为非法值"));
            }
        }
        /// <summary>
        /// 设置特殊构件的图元变换矩阵
        /// </summary>
        /// <param name="matrix">变换矩阵</param>
        /// <param name="rotateangle">旋转角度</param>
        /// <param name="widthratio">宽度变换比</param>
        /// <param name="heightratio">高度变换比</param>
        /// <param name="viewbox">当前svg图元表征的宽度和高度</param>
        public static void SetSpicialBarMatrix(System.Drawing.Drawing2D.Matrix matrix, int rotateangle, float widthratio, float heightratio, SizeF viewbox)
        {
            // The rotation is prepended and the translate and scale are appended, so points are
            // rotated about the origin, shifted back into positive coordinates, then scaled to the
            // bar.
            switch (rotateangle)
            {
                case 0:
                    {
                        matrix.Scale(widthratio, heightratio);
                    }
                    break;
                // At 90, (x, y) rotates to (-y, x), the shift by the viewBox height makes it (H -
                // y, x), and the scale uses heightratio on x and widthratio on y. With a 40x200
                // viewBox and ratios of 1.5, corner (40, 0) goes to (0, 40), then (200, 40), then
                // (300, 60), which is the bar's corner.
                case 90:
                    {
                        matrix.RotateAt(90, new PointF(0, 0));
                        matrix.Translate(viewbox.Height, 0, MatrixOrder.Append);
                        matrix.Scale(heightratio, widthratio, MatrixOrder.Append);
                    }
                    break;
                case 180:
                    {
                        // At 180, (x, y) becomes (W - x, H - y) before scaling, which flips the
                        // mask within its own box.
                        matrix.RotateAt(180, new PointF(0, 0));
                        matrix.Translate(viewbox.Width, viewbox.Height, MatrixOrder.Append);
                        matrix.Scale(widthratio, heightratio, MatrixOrder.Append);

                    }
                    break;
                case -90:
                    {
                        // At -90, (x, y) rotates to (y, -x) and the shift by the viewBox width
                        // gives (y, W - x), so the mask's width again runs along the bar's height.
                        matrix.RotateAt(-90, new PointF(0, 0));
                        matrix.Translate(0, viewbox.Width, MatrixOrder.Append);
                        matrix.Scale(heightratio, widthratio, MatrixOrder.Append);

                    }
                    break;
                default:
                    throw new Exception(LanguageHelper.Ins.GetValueFromText("旋转角度为非法值"));
            }
        }
        /// <summary>
        /// 为了支持累积旋转，对于任何旋转角度，画好之后都需要竖直显示，因此对于90或者-90传入参数杜绝，如果高度为零
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="rotateAngle"></param>
        public static Bitmap CreatSpicialBarBitmap(int width, int height, int rotateAngle)
        {
            // The angle is brought into 0..360 by whole turns, so -90 becomes 270 and 450 becomes
            // 90. A value of 360 stays 360 and, like 0 and 180, keeps width and height as given.
            while (rotateAngle < 0)
                rotateAngle += 360;
            while (rotateAngle > 360)
                rotateAngle -= 360;
            int w, h;
            // Quarter turns (90 and 270) swap the sides: width 60 and height 300 at -90 give a
            // 300x60 bitmap.
            if (rotateAngle == 90)
            {
                w = height;
                h = width;
            }
            else if (rotateAngle == 180)
            {
                w = width;
                h = height;
            }
            else if (rotateAngle == 270)
            {
                w = height;
                h = width;
            }
            else
            {
                w = width;
                h = height;
            }
            return new Bitmap(w, h);
        }
        /// <summary>
        /// 编号：1.17
        /// 描述：点击rbBar响应函数.
        /// </summary>
        private void rbBar_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the direction panel for a bar and the arc settings panel otherwise.
            tblpBarDir.Visible = rbBar.Checked;
            tbPanelArcSet.Visible = !rbBar.Checked;
            // The checked graduation side is read before the labels change and checked again
            // afterward, so its index survives relabeling. Vertical bars name the sides
            // left/right, and horizontal ones top/bottom.
            int gradstyle = rdGradSet0.Checked ? (int)RelatedGraduateSeatType.SeatSet0 : (int)RelatedGraduateSeatType.SeatSet1;
            if (rbBarDirUp.Checked || rbBarDirDown.Checked)
            {
                rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("左");
                rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("右");
            }
            else
            {
                rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("上");
                rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("下");
            }
            switch (gradstyle)
            {
                case (int)RelatedGraduateSeatType.SeatSet0:
                    rdGradSet0.Checked = true;
                    break;
                case (int)RelatedGraduateSeatType.SeatSet1:
                    rdGradSet1.Checked = true;
                    break;
            }
            // Repaints so that DrawPreView reflects the new shape.
            picturePreview.Refresh();

        }
        /// <summary>
        /// 编号：1.18
        /// 描述：点击rbArc响应函数.
        /// </summary>
        private void rbArc_CheckedChanged(object sender, EventArgs e)
        {
            tblpBarDir.Visible = !rbArc.Checked;
            tbPanelArcSet.Visible = rbArc.Checked;
            // Uses the same save-and-restore of the checked side as rbBar_CheckedChanged, with
            // arcs naming the sides outer and inner.
            int gradstyle = rdGradSet0.Checked ? (int)RelatedGraduateSeatType.SeatSet0 : (int)RelatedGraduateSeatType.SeatSet1;
            rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("外");
            rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("内");
            switch (gradstyle)
            {
                case (int)RelatedGraduateSeatType.SeatSet0:
                    rdGradSet0.Checked = true;
                    break;
                case (int)RelatedGraduateSeatType.SeatSet1:
                    rdGradSet1.Checked = true;
                    break;
            }
            picturePreview.Refresh();

        }
        /// <summary>
        /// 编号：1.19
        /// 描述：随柱状图方向改变刻度位置选项的文字.
        /// </summary>
        private void cmbxChooseBarDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relabels the graduation sides for the current direction radios, keeping the checked
            // side the same way; unlike the shape handlers, it does not repaint.
            int gradstyle = rdGradSet0.Checked ? (int)RelatedGraduateSeatType.SeatSet0 : (int)RelatedGraduateSeatType.SeatSet1;
            if (rbBarDirUp.Checked || rbBarDirDown.Checked)
            {
                rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("左");
                rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("右");
            }
            else
            {
                rdGradSet0.Text = LanguageHelper.Ins.GetValueFromText("上");
                rdGradSet1.Text = LanguageHelper.Ins.GetValueFromText("下");
            }
            switch (gradstyle)
            {
                case (int)RelatedGraduateSeatType.SeatSet0:
                    rdGradSet0.Checked = true;
                    break;
                case (int)RelatedGraduateSeatType.SeatSet1:
                    rdGradSet1.Checked = true;
                    break;
            }
        }
        /// <summary>输入值是否在合法范围内？
        /// 编号：1.20
        /// </summary>
        private bool CheckValueRightful()
        {
            // Requires max strictly above min, upper alarm strictly above lower alarm, and target
            // within min..max inclusive. For example, min 0 and max 100 accept a target of 100 but
            // reject 101, and equal alarm limits fail.
            if (this.numTxtMaxValue.Number <= this.numTxtMinValue.Number)
                return false;
            if (this.numTxtUpperWarn.Number <= this.numTxtLowerWarn.Number)
                return false;
            if (this.numTxtDstValue.Number < this.numTxtMinValue.Number)
                return false;
            if (this.numTxtDstValue.Number > this.numTxtMaxValue.Number)
                return false;
            return true;
        }
        private void cmbDataStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 编号：1.26
        /// </summary>
        private void ComboBoxBarStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom style enables the arc, frame, background and fill-pattern controls, then
            // turns the frame on and the background off.
            if (this.comboBoxBarStyle.GetCurrentSelectedImagePath() == LanguageHelper.Ins.GetValueFromText("自定义"))
            {
                this.rbArc.Enabled = true;
                this.numTxtInnerCcPct.Enabled = true;
                this.numTxtStartAngle.Enabled = true;
                this.numTxtSweepAngle.Enabled = true;

                this.rbClockwise.Enabled = true;
                this.rbAntiClockwise.Enabled = true;

                this.ckbxShowFrame.Enabled = true;
                this.cmbxFrameColor.Enabled = true;
                this.ckbxShowFrame.Checked = true;

                this.ckbxShowBackColor.Enabled = true;
                ckbxShowBackColor.Checked = false;
                this.cmbxColorBack.Enabled = true;

                this.ckbxUseFIllinImg.Enabled = true;
                this.cmbxFillFontColor.Enabled = true;
                this.btmFillinStyle.Enabled = true;
            }
            else
            {
                // A preset forces bar shape and upward direction, disables the arc and
                // custom-drawing controls, and fixes the frame off, the background on and the fill
                // pattern off.
                this.rbArc.Enabled = false;
                this.rbBar.Checked = true;
                this.numTxtInnerCcPct.Enabled = false;
                this.numTxtStartAngle.Enabled = false;
                this.numTxtSweepAngle.Enabled = false;
                rbBarDirUp.Checked = true;

                this.rbClockwise.Enabled = false;
                this.rbAntiClockwise.Enabled = false;

                this.ckbxShowFrame.Enabled = false;
                ckbxShowFrame.Checked = false;
                this.cmbxFrameColor.Enabled = false;

                this.ckbxShowBackColor.Enabled = false;
                ckbxShowBackColor.Checked = true;
                this.cmbxColorBack.Enabled = false;

                this.ckbxUseFIllinImg.Enabled = false;
                ckbxUseFIllinImg.Checked = false;
                this.cmbxFillFontColor.Enabled = false;
                this.btmFillinStyle.Enabled = false;
            }

            picturePreview.Refresh();
        }
        /// <summary>
        /// 编号：1.27
        /// 描述：当拖动主题滑块进行拖动时，同时改变编辑框中的值.
        /// </summary>
        private void tkbrDraging(object sender, EventArgs e)
        {
            // Copies the slider value into the percentage box and repaints;
            // numShadePecent_ValueChanged copies the other way.
            this.numShadePecent.Value = (int)tkbrShade.Value;
            picturePreview.Refresh();
        }
        /// <summary>
        /// 编号：1.28
        /// 描述：改变编辑框中的值时，同时改变滑块进度.
        /// </summary>
        private void numShadePecent_ValueChanged(object sender, EventArgs e)
        {
            // The reverse of tkbrDraging, keeping slider and box equal whichever one the user
            // moves.
            this.tkbrShade.Value = (int)numShadePecent.Value;
            picturePreview.Refresh();
        }
        //preview
        //Draw preview 
        //编号：1.37
        //功能:根据控件变化情况来更新图形预览
        private void DrawPreView(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Only the custom style gets computed center points; presets draw the image and mask
            // over the whole preview.
            string barImagePath = comboBoxBarStyle.GetCurrentSelectedImagePath();
            string barMaskImagePath = comboBoxBarStyle.GetCurrentSelectedImageMaskPath();
            if (barImagePath == LanguageHelper.Ins.GetValueFromText("自定义"))
            {
                int borderCentX;
                int borderCentY;
                int barCentX;
                int barCentY;

                if (rbBar.Checked)
                {
                    if (rbBarDirUp.Checked)
                    {
                        // Vertical bars use a border center of (W/4, H/2) and a bar center of
                        // (W/8*3, H/4), with integer division, so a 200x160 preview gives (50, 80)
                        // and (75, 40). Up and down use the same points.
                        borderCentX			= picturePreview.Width / 4;
                        borderCentY			= picturePreview.Height / 2;
                        barCentX			= picturePreview.Width / 8 * 3;
                        barCentY			= picturePreview.Height / 4;

                        DrawUserDefineBarPreview(g, borderCentX, borderCentY, barCentX, barCentY);
                    }
                    else if (rbBarDirDown.Checked)
                    {
                        borderCentX			= picturePreview.Width / 4;
                        borderCentY			= picturePreview.Height / 2;
                        barCentX			= picturePreview.Width / 8 * 3;
                        barCentY			= picturePreview.Height / 4;

                        DrawUserDefineBarPreview(g, borderCentX, borderCentY, barCentX, barCentY);
                    }
                    else if (rbBarDirLeft.Checked)
                    {
                        // Horizontal bars swap the roles of the axes, so 200x160 gives a border
                        // center of (100, 40) and a bar center of (50, 60); left and right share
                        // these points.
                        borderCentX			= picturePreview.Width / 2;
                        borderCentY			= picturePreview.Height / 4;
                        barCentX			= picturePreview.Width / 4;
                        barCentY			= picturePreview.Height / 8 * 3;

                        DrawUserDefineBarPreview(g, borderCentX, borderCentY, barCentX, barCentY);
                    }
                    else
                    {
                        borderCentX			= picturePreview.Width / 2;
                        borderCentY			= picturePreview.Height / 4;
                        barCentX			= picturePreview.Width / 4;
                        barCentY			= picturePreview.Height / 8 * 3;

                        DrawUserDefineBarPreview(g, borderCentX, borderCentY, barCentX, barCentY);
                    }
                }
                else
                {
                    // An arc centers the border in the preview and puts the bar point at a quarter
                    // of each side: (100, 80) and (50, 40) for a 200x160 preview.
                    borderCentX				= picturePreview.Width / 2;
                    borderCentY				= picturePreview.Height / 2;
                    barCentX				= picturePreview.Width / 4;
                    barCentY				= picturePreview.Height / 4;

                    //draw user edit preview
                    DrawUserDefineBarPreview(g, borderCentX, borderCentY, barCentX, barCentY);
                }

            }
            else
            {
                // Preset styles receive the full preview rectangle together with the image and
                // mask paths.
                Rectangle maiRect = new Rectangle(0, 0, picturePreview.Width, picturePreview.Height);

                DrawResBarPreview(g, maiRect, barImagePath, barMaskImagePath);
            }
        }
    }
}
