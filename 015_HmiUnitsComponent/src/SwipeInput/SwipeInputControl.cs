/*
 * Implements an editor control for a slide input whose rail, slide and optional scale are
 * described by a SwipeInputUnit that it owns and edits. A resize runs through CacuControlFromWH,
 * which scales the rail and slide sizes to the new rectangle, and then CacuControlWH, which
 * rebuilds the control's width and height from those parts plus the scale area. CalculateDrawInfo
 * turns the unit's absolute X, Y, sizes and scale settings into cached draw positions: rail start,
 * origin and one label coordinate per primary tick. It is rerun on size, position and dialog
 * changes, while HandlePoints only shifts the cached positions by a move offset. The shared
 * isUpdateProperty flag makes OnResized and AfterCopyed skip part scaling and image resizing while
 * it is set.
 */
using Hmi.Project.Control;
using Hmi.Project.Modules.Units.TrendChart;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using OfficePickers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Hmi.Units.Component.SwipeInput
{
    /// <summary>
    /// 滑触输入控件
    /// </summary>
    [ControlDefConfigAttribute("SwipeInputControl", typeof(SwipeInputControl), typeof(Units.ControlStyle.UnitDefCtrlConfig))]
    [Serializable]
    public class SwipeInputControl : UI.BaseSelectedControl, OBVITEC.Core.Extend.IPointsNeedToHandle
    {
        /// <summary>
        /// Static, so every instance shares it. GetConfig returns it, and the Size constructor
        /// reads its PicPaths only when it is not null.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        /// <summary>
        /// Returns the same uintConfig object that Property exposes, so edits made through either
        /// reach the live unit.
        /// </summary>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        /// <summary>
        /// The setter uses an as-cast, so assigning any BaseProperty that is not a SwipeInputUnit
        /// leaves uintConfig null.
        /// </summary>
        public override BaseProperty Property
        {
            get { return uintConfig; }
            set { uintConfig = value as SwipeInputUnit; }
        }
        /// <summary>
        /// These eight minimums are the lower bounds passed to PartHelper.SetIntValue and used by
        /// both CaculateMinSize overloads. The dir23 set applies when Dir is StartToSouth or
        /// SouthToStart, and the dir01 set applies for every other Dir.
        /// </summary>
        private int dir23SlideRailMinW = 50;   //23方向滑块轨道控件最小宽度
        private int dir23SlideRailMinH = 20;   //23方向滑块轨道控件最小高度
        private int dir01SlideRailMinW = 20;   //01方向滑块轨道控件最小宽度
        private int dir01SlideRailMinH = 50;   //01方向滑块轨道控件最小高度
        private int dir23SlideMinW = 10;   //23方向滑块控件最小宽度
        private int dir23SlideMinH = 10;   //23方向滑块控件最小高度
        private int dir01SlideMinW = 10;   //01方向滑块控件最小宽度
        private int dir01SlideMinH = 10;   //01方向滑块控件最小高度
        /// <summary>
        /// True while the property dialog applies its result, and during a size change begun with
        /// flag 0. OnResized and AfterCopyed test it.
        /// </summary>
        public bool isUpdateProperty = false;

        /// <summary>
        /// Live unit for this control. ShowPropertyDialog edits a deep clone, so cancelling leaves
        /// this object untouched.
        /// </summary>
        private SwipeInputUnit uintConfig = new SwipeInputUnit();

        /// <summary>
        /// Assigns no default images, unlike the Size overload.
        /// </summary>
        public SwipeInputControl() { }

        public SwipeInputControl(Size size) : base(size)
        {
            // Default images are applied only when Config has at least one picture path. The slide
            // takes resource 0, both rail styles take resource 1, and any style that is not
            // IsEmpty keeps its value.
            if (Config != null)
            {
                if (Config.PicPaths != null && Config.PicPaths.Count > 0 && uintConfig.SlideStyle.IsEmpty)
                    uintConfig.SlideStyle = Config.GetDefaultRes(0);
                if (Config.PicPaths != null && Config.PicPaths.Count > 0)
                {
                    if (uintConfig.SlideRailStyle.IsEmpty)
                        uintConfig.SlideRailStyle = Config.GetDefaultRes(1);
                    if (uintConfig.SlideRailStyle2.IsEmpty)
                        uintConfig.SlideRailStyle2 = Config.GetDefaultRes(1);
                }
            }
        }
        /// <summary>
        /// Ends the guarded period that SizeChangeStart may have opened, so later resizes scale
        /// parts again.
        /// </summary>
        public override void SizeChangeEnd(int flag = 0)
        {
            isUpdateProperty = false;
        }
        public override void SizeChangeStart(int flag = 0)
        {
            // Only flag 0 sets the guard, so OnResized then skips part scaling for that size
            // change; any other flag clears it.
            isUpdateProperty = flag == 0;
        }
        protected override void SetDefaultConfig()
        {

        }

        public override void Draw(Graphics g)
        {
            // The helper renders the control first and base drawing runs after it, so whatever the
            // base paints lands on top.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
        /// <summary>
        /// Returns false on cancel without calling the base. On OK it fills the draw info for the
        /// dialog's unit, applies it through DoUpdateProperty, and then defers to the base result.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            SwipeInputUnit uic = uintConfig.DeepClone();

            // The form gets DoUpdateProperty as a delegate it can call itself, as well as the
            // clone to edit.
            UpdatePropertyDel update = DoUpdateProperty;
            using (SwipeInputForm sif = new SwipeInputForm(uic, update, isOnCreat))
            {
                sif.SetCtrl(this);
                if (sif.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Raised so that any resize triggered while the new unit is applied does not
                    // rescale the parts a second time; it is cleared again right after.
                    isUpdateProperty = true;

                    // Draw positions are computed on the dialog's unit before it is applied, so
                    // the unit arrives with OriginPos, SlideRailStartPos and ScaleInfo already
                    // filled.
                    CalculateDrawInfo(sif.SwipeInput);
                    DoUpdateProperty(sif.SwipeInput);

                    isUpdateProperty = false;
                }
                else
                {
                    uic = null;
                    return false;
                }

            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        protected override void OnSizeChanged(Size size)
        {
            // Positions in DrawPosition depend on Width and Height, so they are rebuilt from the
            // current unit on every size change.
            CalculateDrawInfo(this.uintConfig);
            base.OnSizeChanged(size);
        }

        public override void OnResized(Rectangle oldrect, Rectangle newrect)
        {
            // The part sizes and images are recomputed only outside the guarded periods;
            // UpdateRender and the base call run in every case.
            if (!isUpdateProperty)
            {
                CacuControlFromWH(ref oldrect, ref newrect);

                //Show图片重新调整大小
                if (uintConfig.Dir == (int)SlideInputDir.StartToEast || uintConfig.Dir == (int)SlideInputDir.EastToStart)
                {
                    // Both Dir branches make the same calls. The slide image is resized to
                    // SlideWidth by SlideHeight, and both rail images to SlideRailWidth by
                    // SlideRailHeight, using the sizes CacuControlFromWH has just written.
                    if (!uintConfig.SlideStyle.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideStyle, new Size(uintConfig.SlideWidth, uintConfig.SlideHeight));
                    }
                    if (!uintConfig.SlideRailStyle.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                    if (!uintConfig.SlideRailStyle2.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle2, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                }
                else
                {
                    if (!uintConfig.SlideStyle.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideStyle, new Size(uintConfig.SlideWidth, uintConfig.SlideHeight));
                    }
                    if (!uintConfig.SlideRailStyle.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                    if (!uintConfig.SlideRailStyle2.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle2, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                }
            }
            UpdateRender();
            base.OnResized(oldrect, newrect);
        }
        /// <summary>
        /// Resizes the stored images to the current part sizes after a copy, without recomputing
        /// those sizes, and calls no base method.
        /// </summary>
        public override void AfterCopyed()
        {
            if (!isUpdateProperty)
            {
                //Show图片重新调整大小
                if (uintConfig.Dir == (int)SlideInputDir.StartToEast || uintConfig.Dir == (int)SlideInputDir.EastToStart)
                {
                    // Unlike OnResized, a style is tested by a non-empty KeyVal rather than by
                    // IsEmpty.
                    if (!string.IsNullOrEmpty(uintConfig.SlideStyle.KeyVal))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideStyle, new Size(uintConfig.SlideWidth, uintConfig.SlideHeight));
                    }
                    if (!string.IsNullOrEmpty(uintConfig.SlideRailStyle.KeyVal))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                    if (!string.IsNullOrEmpty(uintConfig.SlideRailStyle2.KeyVal))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle2, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(uintConfig.SlideStyle.KeyVal))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideStyle, new Size(uintConfig.SlideWidth, uintConfig.SlideHeight));
                    }
                    if (!string.IsNullOrEmpty(uintConfig.SlideRailStyle.KeyVal))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                    if (!string.IsNullOrEmpty(uintConfig.SlideRailStyle2.KeyVal))
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.SlideRailStyle2, new Size(uintConfig.SlideRailWidth, uintConfig.SlideRailHeight));
                    }
                }
            }
            UpdateRender();

        }
        /// <summary>
        /// 通过控件的宽高计算出对应部件的宽高
        /// </summary>
        /// <param name="oldrect">旧宽高</param>
        /// <param name="newrect">新宽高</param>
        private void CacuControlFromWH(ref Rectangle oldrect, ref Rectangle newrect)
        {
            // The old part sizes are captured first because the scale ratios below are computed
            // against them before they are overwritten.
            int ssrw = uintConfig.SlideRailWidth;
            int ssrh = uintConfig.SlideRailHeight;
            int ssw = uintConfig.SlideWidth;
            int ssh = uintConfig.SlideHeight;

            Size scalesize;
            // With a scale shown, the room for labels and ticks is subtracted from the new
            // rectangle so that only the remainder is shared among the parts.
            if (uintConfig.ShowScale)
            {
                string content;
                int width;
                int height;
                GetContent(uintConfig, out content, out width, out height);

                int controlw = newrect.Width;
                int controlh = newrect.Height;

                // The larger of the primary and secondary tick lengths sets how much room the
                // ticks need.
                int scalelen = uintConfig.PrimaryScaleLen > uintConfig.SecondaryScaleLen ? uintConfig.PrimaryScaleLen : uintConfig.SecondaryScaleLen;

                if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
                {
                    // SW is the old width outside the rail, scaled to the new width. For example,
                    // old width 100, rail 60 and new width 150 give SW = 40 * 150 / 100 = 60, so
                    // 90 is left for the parts. The height loses the tick length and the label
                    // height.
                    int SW = (int)((oldrect.Width - ssrw > 0 ? oldrect.Width - ssrw : 0) * 1.0 * newrect.Width / oldrect.Width);

                    scalesize = new Size(controlw - SW, controlh - scalelen - height);
                }
                else
                {
                    // The same along the other axis: for example, old height 80, rail height 50
                    // and new height 160 give Sh = 30 * 2 = 60. The width then loses the tick
                    // length and the label width.
                    int Sh = (int)((oldrect.Height - ssrh > 0 ? oldrect.Height - ssrh : 0) * 1.0 * newrect.Height / oldrect.Height);
                    scalesize = new Size(controlw - scalelen - width, controlh - Sh);
                }
            }
            else
            {
                // Without a scale, the whole new rectangle is available to the parts.
                scalesize = new Size(newrect.Width, newrect.Height);
            }

            // Each ratio maps the larger of rail and slide onto the available extent. For example,
            // 90 available with rail 60 and slide 10 gives 1.5, so the rail becomes 90 and the
            // slide 15, keeping their proportion.
            double ratioH = scalesize.Width * 1.0 / Math.Max(ssrw, ssw);
            double ratioV = scalesize.Height * 1.0 / Math.Max(ssrh, ssh);

            // When HMIApp.Ins.CurObvitec is null the method stops here, leaving the part sizes and
            // the control size as they were.
            if (HMIApp.Ins.CurObvitec == null)
                return;
            //23
            if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
            {
                int railWidth = 0;
                int slideWidth = 0;
                int railHeight = 0;
                int slideHeight = 0;
                // Each scaled value is truncated to int and handed to SetIntValue together with
                // the canvas extent and the dir23 minimum for that part; the result is written
                // back to the unit below.
                PartHelper.SetIntValue(ref railWidth, (int)(ssrw * ratioH), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width, dir23SlideRailMinW);
                PartHelper.SetIntValue(ref slideWidth, (int)(ssw * ratioH), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width, dir23SlideMinW);
                PartHelper.SetIntValue(ref railHeight, (int)(ssrh * ratioV), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height, dir23SlideRailMinH);
                PartHelper.SetIntValue(ref slideHeight, (int)(ssh * ratioV), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height, dir23SlideMinH);
                uintConfig.SlideRailWidth = railWidth;
                uintConfig.SlideWidth = slideWidth;
                uintConfig.SlideRailHeight = railHeight;
                uintConfig.SlideHeight = slideHeight;
            }
            //01
            else
            {
                int railWidth = 0;
                int slideWidth = 0;
                int railHeight = 0;
                int slideHeight = 0;
                // The same as the other branch, but with the dir01 minimums, where the rail's
                // minimum height (50) exceeds its minimum width (20).
                PartHelper.SetIntValue(ref railWidth, (int)(ssrw * ratioH), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width, dir01SlideRailMinW);
                PartHelper.SetIntValue(ref slideWidth, (int)(ssw * ratioH), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width, dir01SlideMinW);
                PartHelper.SetIntValue(ref railHeight, (int)(ssrh * ratioV), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height, dir01SlideRailMinH);
                PartHelper.SetIntValue(ref slideHeight, (int)(ssh * ratioV), HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height, dir01SlideMinH);
                uintConfig.SlideRailWidth = railWidth;
                uintConfig.SlideWidth = slideWidth;
                uintConfig.SlideRailHeight = railHeight;
                uintConfig.SlideHeight = slideHeight;
            }
            // The control's size is rebuilt from the new part sizes, so after truncation and the
            // minimum bounds it can differ slightly from newrect.
            CacuControlWH();
        }

        protected override void OnPosChanged(int x, int y)
        {
            // DrawPosition holds absolute coordinates built from X and Y, so a move has to rebuild
            // them.
            CalculateDrawInfo(this.uintConfig);
            base.OnPosChanged(x, y);

        }

        public override void CacuMinSize(Rectangle rectangle)
        {
            // The rectangle is not used; the parameterless overload derives the minimum from the
            // fixed per-direction minimums and the label size.
            CaculateMinSize();
        }
        /// <summary>
        /// 通过标注和百分比计算
        /// </summary>
        /// <param name="rectangle"></param>
        private void CaculateMinSize(Rectangle rectangle)
        {
            // For each axis, this overload computes the factor that would bring the rail and the
            // slide each to its minimum. It applies the larger factor to both parts, so both reach
            // their minimum while keeping their proportion, and takes the larger scaled part as
            // the minimum extent.
            string content = string.Empty;
            int width = 0;
            int height = 0;
            GetContent(this.uintConfig, out content, out width, out height);
            int scalelen = uintConfig.PrimaryScaleLen > uintConfig.SecondaryScaleLen ? uintConfig.PrimaryScaleLen : uintConfig.SecondaryScaleLen;
            if (uintConfig.ShowScale)
            {
                int slideRailWidth = uintConfig.SlideRailWidth;
                int slideWidth = uintConfig.SlideWidth;
                int slideRailHeight = uintConfig.SlideRailHeight;
                int slideHeight = uintConfig.SlideHeight;

                int slideWidth1;
                int slideWidth2;
                int slideHeight1;
                int slideHeight2;
                //23
                if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
                {
                    double slideRailHeightRatio = dir23SlideRailMinH * 1.0 / slideRailHeight;
                    double slideHeightRatio = dir23SlideMinH * 1.0 / slideHeight;
                    // Example along the height with dir23 minimums (rail 20, slide 10): rail 40
                    // and slide 10 give ratios 0.5 and 1.0. The larger ratio, 1.0, wins, so the
                    // heights stay 40 and 10 and the minimum height is 40.
                    if (slideRailHeightRatio < slideHeightRatio)
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideHeightRatio);
                    }
                    else
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideRailHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideRailHeightRatio);
                    }
                    double slideRailWidthRatio = dir23SlideRailMinW * 1.0 / slideRailWidth;
                    double slideWidthRatio = dir23SlideMinW * 1.0 / slideWidth;
                    if (slideRailWidthRatio < slideWidthRatio)
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideWidthRatio);
                    }
                    else
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideRailWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideRailWidthRatio);
                    }
                    int minWidth = slideWidth1 > slideWidth2 ? slideWidth1 : slideWidth2;
                    int minHeight = slideHeight1 > slideHeight2 ? slideHeight1 : slideHeight2;
                    // The scale sits across the height for these directions, so the largest tick
                    // length and the label height are added to the minimum height only.
                    uintConfig.MinSize = new System.Drawing.Size(minWidth, minHeight + scalelen + height);
                }
                //01
                else
                {
                    double slideRailHeightRatio = dir01SlideRailMinH * 1.0 / slideRailHeight;
                    double slideHeightRatio = dir01SlideMinH * 1.0 / slideHeight;
                    if (slideRailHeightRatio < slideHeightRatio)
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideHeightRatio);
                    }
                    else
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideRailHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideRailHeightRatio);
                    }
                    double slideRailWidthRatio = dir01SlideRailMinW * 1.0 / slideRailWidth;
                    double slideWidthRatio = dir01SlideMinW * 1.0 / slideWidth;
                    if (slideRailWidthRatio < slideWidthRatio)
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideWidthRatio);
                    }
                    else
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideRailWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideRailWidthRatio);
                    }
                    int minWidth = slideWidth1 > slideWidth2 ? slideWidth1 : slideWidth2;
                    int minHeight = slideHeight1 > slideHeight2 ? slideHeight1 : slideHeight2;
                    // For the other directions the scale sits beside the rail, so the tick length
                    // and the label width are added to the minimum width instead.
                    uintConfig.MinSize = new System.Drawing.Size(minWidth + scalelen + width, minHeight);
                }
            }
            else
            {
                // Same per-axis scaling as above, but the result is the larger part in each axis
                // with nothing added for a scale.
                int slideRailWidth = uintConfig.SlideRailWidth;
                int slideWidth = uintConfig.SlideWidth;
                int slideRailHeight = uintConfig.SlideRailHeight;
                int slideHeight = uintConfig.SlideHeight;
                int slideWidth1;
                int slideWidth2;
                int slideHeight1;
                int slideHeight2;
                //23
                if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
                {
                    double slideRailHeightRatio = dir23SlideRailMinH * 1.0 / slideRailHeight;
                    double slideHeightRatio = dir23SlideMinH * 1.0 / slideHeight;
                    if (slideRailHeightRatio < slideHeightRatio)
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideHeightRatio);
                    }
                    else
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideRailHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideRailHeightRatio);
                    }
                    double slideRailWidthRatio = dir23SlideRailMinW * 1.0 / slideRailWidth;
                    double slideWidthRatio = dir23SlideMinW * 1.0 / slideWidth;
                    if (slideRailWidthRatio < slideWidthRatio)
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideWidthRatio);
                    }
                    else
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideRailWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideRailWidthRatio);
                    }
                }
                //01
                else
                {
                    double slideRailHeightRatio = dir01SlideRailMinH * 1.0 / slideRailHeight;
                    double slideHeightRatio = dir01SlideMinH * 1.0 / slideHeight;
                    if (slideRailHeightRatio < slideHeightRatio)
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideHeightRatio);
                    }
                    else
                    {
                        slideHeight1 = Convert.ToInt32(slideRailHeight * slideRailHeightRatio);
                        slideHeight2 = Convert.ToInt32(slideHeight * slideRailHeightRatio);
                    }
                    double slideRailWidthRatio = dir01SlideRailMinW * 1.0 / slideRailWidth;
                    double slideWidthRatio = dir01SlideMinW * 1.0 / slideWidth;
                    if (slideRailWidthRatio < slideWidthRatio)
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideWidthRatio);
                    }
                    else
                    {
                        slideWidth1 = Convert.ToInt32(slideRailWidth * slideRailWidthRatio);
                        slideWidth2 = Convert.ToInt32(slideWidth * slideRailWidthRatio);
                    }
                }
                int minWidth = slideWidth1 > slideWidth2 ? slideWidth1 : slideWidth2;
                int minHeight = slideHeight1 > slideHeight2 ? slideHeight1 : slideHeight2;
                uintConfig.MinSize = new System.Drawing.Size(minWidth, minHeight);
            }
        }
        /// <summary>
        /// 通过尺子计算
        /// </summary>
        private void CaculateMinSize()
        {
            // Picks the four minimums for the direction: dir23 for StartToSouth and SouthToStart,
            // dir01 for the rest.
            int slideRailMinWidth = uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart ? dir23SlideRailMinW : dir01SlideRailMinW;
            int slideRailMinHeight = uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart ? dir23SlideRailMinH : dir01SlideRailMinH;
            int slideMinWidth = uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart ? dir23SlideMinW : dir01SlideMinW;
            int slideMinHeight = uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart ? dir23SlideMinH : dir01SlideMinH;

            // Per axis, the larger of the rail and slide minimums: 50 by 20 for dir23 and 20 by 50
            // for dir01.
            int dirMinWidth = slideRailMinWidth > slideMinWidth ? slideRailMinWidth : slideMinWidth;
            int dirMinHeight = slideRailMinHeight > slideMinHeight ? slideRailMinHeight : slideMinHeight;

            string content = string.Empty;
            int width = 0;
            int height = 0;

            GetContent(this.uintConfig, out content, out width, out height);

            Size scaleSize = new Size(0, 0);
            int valueOff = 0;
            if (uintConfig.ShowScale)
            {
                if (uintConfig.Dir == (int)SlideInputDir.StartToEast || uintConfig.Dir == (int)SlideInputDir.EastToStart)
                {
                    // For StartToEast and EastToStart the dir01 minimums apply, so the slide's
                    // travel is 50 - 10 = 40 and the scale area grows to the label height plus 40.
                    // The other directions use the width difference of the dir23 set, also 40.
                    valueOff = (slideRailMinHeight - slideMinHeight) < 0 ? 0 : (slideRailMinHeight - slideMinHeight);
                    scaleSize = new Size(width, height + valueOff);
                }
                else
                {
                    valueOff = (slideRailMinWidth - slideMinWidth) < 0 ? 0 : (slideRailMinWidth - slideMinWidth);
                    scaleSize = new Size(width + valueOff, height);
                }
            }

            int valueOff3 = 0;
            // When labels are shown, valueOff3 is how far a label sticks out past the minimum
            // slide size across the axis, floored at 0. For example, a label height of 14 against
            // a slide minimum of 10 gives 4.
            if (uintConfig.ShowScale && (uintConfig.ShowMark || uintConfig.ShowPer))
            {
                if (uintConfig.Dir == (int)SlideInputDir.StartToEast || uintConfig.Dir == (int)SlideInputDir.EastToStart)
                {
                    valueOff3 = height - slideMinHeight;
                }
                else
                {
                    valueOff3 = width - slideMinWidth;
                }
                if (valueOff3 < 0)
                {
                    valueOff3 = 0;
                }
            }

            if (uintConfig.ShowScale)
            {
                int scalelen = uintConfig.PrimaryScaleLen > uintConfig.SecondaryScaleLen ? uintConfig.PrimaryScaleLen : uintConfig.SecondaryScaleLen;
                if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
                {
                    // Example for a south direction with label width 30, label height 14, tick
                    // length 8 and labels shown: valueOff3 = 30 - 10 = 20, giving MinSize (50 +
                    // 20, 20 + 14 + 8) = (70, 42).
                    uintConfig.MinSize = new System.Drawing.Size(dirMinWidth + valueOff3, dirMinHeight + scaleSize.Height + scalelen);
                }
                else
                {
                    // Example for an east direction with label width 30, label height 14, tick
                    // length 8 and labels shown: scaleSize is (30, 54) and valueOff3 is 4, giving
                    // MinSize (20 + 30 + 8, 50 + 4) = (58, 54).
                    uintConfig.MinSize = new System.Drawing.Size(dirMinWidth + scaleSize.Width + scalelen, dirMinHeight + valueOff3);
                }
            }
            else
            {
                // Without a scale the minimum is just the larger part minimum in each axis.
                uintConfig.MinSize = new System.Drawing.Size(dirMinWidth, dirMinHeight);
            }
        }
        /// <summary>
        /// 计算控件的高宽
        /// </summary>
        private void CacuControlWH()
        {
            // The part sizes are read into decimals for the comparisons; the larger value is cast
            // back to int, which is exact because every input is an int.
            decimal slideRaildWidth = uintConfig.SlideRailWidth;
            decimal slideRailHeight = uintConfig.SlideRailHeight;
            decimal slideWidth = uintConfig.SlideWidth;
            decimal slideHeight = uintConfig.SlideHeight;

            var controlWidth = uintConfig.Width;
            var controlHeight = uintConfig.Height;

            // The control's extent along each axis is whichever of rail and slide is larger.
            int dirWidth = (int)(slideRaildWidth > slideWidth ? slideRaildWidth : slideWidth);
            int dirHeight = (int)(slideRailHeight > slideHeight ? slideRailHeight : slideHeight);

            Size scaleSize = CacuScaleSize(uintConfig);

            // expandOff is added across the rail, beside the scale axis, and is the same offset
            // CalculateDrawInfo halves to place the rail.
            int expandOff = uintConfig.CacuExpandOff(uintConfig.Dir, uintConfig.ShowScale, uintConfig.ShowMark, uintConfig.ShowPer, uintConfig.Act, uintConfig.Bct, uintConfig.MarkStyle, uintConfig.PerStyle, uintConfig.SlideWidth, uintConfig.SlideHeight);
            if (uintConfig.ShowScale)
            {
                int scalelen = uintConfig.PrimaryScaleLen > uintConfig.SecondaryScaleLen ? uintConfig.PrimaryScaleLen : uintConfig.SecondaryScaleLen;
                if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
                {
                    // Width and Height are written only when they differ from the computed value,
                    // so an unchanged size leaves the unit untouched.
                    if (!(controlWidth == dirWidth + expandOff))
                    {
                        uintConfig.Width = dirWidth + expandOff;
                    }
                    if (!(controlHeight == dirHeight + scaleSize.Height + scalelen))
                    {
                        // Example: rail height 200, slide height 20, label height 14 and tick
                        // length 8 give a height of 200 + 14 + 8 = 222. scaleSize.Height is the
                        // bare label height for these directions.
                        uintConfig.Height = dirHeight + scaleSize.Height + scalelen;
                    }
                }
                else
                {
                    // Here scaleSize.Width already includes the slide travel along the width, so
                    // the width is the larger part plus that plus the tick length.
                    if (!(controlWidth == dirWidth + scaleSize.Width + scalelen))
                    {
                        uintConfig.Width = dirWidth + scaleSize.Width + scalelen;
                    }
                    if (!(controlHeight == dirHeight + expandOff))
                    {
                        uintConfig.Height = dirHeight + expandOff;
                    }
                }
            }
            else
            {
                // Without a scale both Dir branches make the same assignments: the control becomes
                // exactly the larger part in each axis.
                if (uintConfig.Dir == (int)SlideInputDir.StartToSouth || uintConfig.Dir == (int)SlideInputDir.SouthToStart)
                {
                    if (!(controlWidth == dirWidth))
                    {
                        uintConfig.Width = dirWidth;
                    }
                    if (!(controlHeight == dirHeight))
                    {
                        uintConfig.Height = dirHeight;
                    }
                }
                else
                {
                    if (!(controlWidth == dirWidth))
                    {
                        uintConfig.Width = dirWidth;
                    }
                    if (!(controlHeight == dirHeight))
                    {
                        uintConfig.Height = dirHeight;
                    }
                }
            }
        }

        /// <summary>
        /// 计算尺子绘制相关信息
        /// </summary>
        public void CalculateDrawInfo(SwipeInputUnit uintConfig)
        {

            System.Windows.Forms.Control gCtrl = new System.Windows.Forms.Control();
            Graphics g = gCtrl.CreateGraphics();

            Size scaleSize = CacuScaleSize(uintConfig);

            // Half of this offset, rounded, shifts the rail start across the axis, centring the
            // rail in the room reserved for labels.
            int expandOff = uintConfig.CacuExpandOff(uintConfig.Dir, uintConfig.ShowScale, uintConfig.ShowMark, uintConfig.ShowPer, uintConfig.Act, uintConfig.Bct, uintConfig.MarkStyle, uintConfig.PerStyle, uintConfig.SlideWidth, uintConfig.SlideHeight);
            // Cleared first so that repeated calls rebuild the tick list instead of appending to
            // it.
            uintConfig.DrawPosition.ScaleInfo.Clear();
            CoordinatePoint slideRailStartPos = new CoordinatePoint();

            //滑块轨道绘制位置
            if (uintConfig.Dir == (int)SlideInputDir.StartToEast || uintConfig.Dir == (int)SlideInputDir.EastToStart)
            {
                // XaxisLen is the slide's travel, the rail length minus the slide length floored
                // at 0. For example, rail height 200 and slide height 20 give 180.
                uintConfig.DrawPosition.XaxisLen = uintConfig.SlideRailHeight - uintConfig.SlideHeight < 0 ? 0 : uintConfig.SlideRailHeight - uintConfig.SlideHeight;
                if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                {
                    // With the scale Down the part column is right-aligned. A wider rail starts at
                    // the right edge minus its width; otherwise the rail is centred under a slide
                    // flush with the right edge. For example, X 0, Width 100, slide 40 and rail 20
                    // give x = 100 - 20 - 10 = 70.
                    if (uintConfig.SlideRailWidth > uintConfig.SlideWidth)
                    {
                        slideRailStartPos.x = uintConfig.X + uintConfig.Width - uintConfig.SlideRailWidth;
                    }
                    else
                    {
                        slideRailStartPos.x = (int)(uintConfig.X + uintConfig.Width - 0.5 * uintConfig.SlideWidth - 0.5 * uintConfig.SlideRailWidth);
                    }
                    slideRailStartPos.y = uintConfig.Y + (int)Math.Round(expandOff * 0.5);
                }
                else
                {
                    // Otherwise the column is left-aligned: a wider rail starts at X, or is
                    // centred under a slide that starts at X.
                    if (uintConfig.SlideRailWidth > uintConfig.SlideWidth)
                    {
                        slideRailStartPos.x = uintConfig.X;
                    }
                    else
                    {
                        slideRailStartPos.x = (int)(uintConfig.X + 0.5 * uintConfig.SlideWidth - 0.5 * uintConfig.SlideRailWidth);
                    }
                    slideRailStartPos.y = uintConfig.Y + (int)Math.Round(expandOff * 0.5);
                }
            }
            else
            {
                // For the other directions the travel runs along the width, and the same alignment
                // rules apply to y instead of x.
                uintConfig.DrawPosition.XaxisLen = uintConfig.SlideRailWidth - uintConfig.SlideWidth < 0 ? 0 : uintConfig.SlideRailWidth - uintConfig.SlideWidth;
                if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                {
                    if (uintConfig.SlideRailHeight > uintConfig.SlideHeight)
                    {
                        slideRailStartPos.y = uintConfig.Y + uintConfig.Height - uintConfig.SlideRailHeight;
                    }
                    else
                    {
                        slideRailStartPos.y = (int)(uintConfig.Y + uintConfig.Height - 0.5 * uintConfig.SlideHeight - 0.5 * uintConfig.SlideRailHeight);
                    }
                    slideRailStartPos.x = uintConfig.X + (int)Math.Round(expandOff * 0.5);
                }
                else
                {
                    if (uintConfig.SlideRailHeight > uintConfig.SlideHeight)
                    {
                        slideRailStartPos.y = uintConfig.Y;
                    }
                    else
                    {
                        slideRailStartPos.y = (int)(uintConfig.Y + 0.5 * uintConfig.SlideHeight - 0.5 * uintConfig.SlideRailHeight);
                    }
                    slideRailStartPos.x = uintConfig.X + (int)Math.Round(expandOff * 0.5);
                }
            }
            uintConfig.DrawPosition.SlideRailStartPos = slideRailStartPos;


            //原点坐标计算
            string content;
            int width;
            int height;
            // The single label content and size used for every tick, and for the origin and label
            // offsets below.
            GetContent(uintConfig, out content, out width, out height);

            CoordinatePoint OriginPos = new CoordinatePoint();
            // The origin sits on the edge of the part column that faces the scale, and halfway
            // into the slide across the axis. For example, X 0, Width 100 and a 40-wide slide with
            // the scale Down give x = 60. StartToEast and EastToStart compute the same origin, as
            // do the two south directions, and any other Dir leaves OriginPos as constructed.
            switch (uintConfig.Dir)
            {
                case (int)SlideInputDir.StartToEast:
                    if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                    {
                        OriginPos.x = uintConfig.X + uintConfig.Width - (uintConfig.SlideRailWidth > uintConfig.SlideWidth ? uintConfig.SlideRailWidth : uintConfig.SlideWidth);
                        OriginPos.y = (int)(slideRailStartPos.y + 0.5 * uintConfig.SlideHeight);
                    }
                    else
                    {
                        OriginPos.x = uintConfig.X + (uintConfig.SlideRailWidth > uintConfig.SlideWidth ? uintConfig.SlideRailWidth : uintConfig.SlideWidth);
                        OriginPos.y = (int)(slideRailStartPos.y + 0.5 * uintConfig.SlideHeight);
                    }
                    break;
                case (int)SlideInputDir.StartToSouth:
                    if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                    {
                        OriginPos.x = (int)(slideRailStartPos.x + 0.5 * uintConfig.SlideWidth);
                        OriginPos.y = uintConfig.Y + uintConfig.Height - (uintConfig.SlideRailHeight > uintConfig.SlideHeight ? uintConfig.SlideRailHeight : uintConfig.SlideHeight);
                    }
                    else
                    {
                        OriginPos.x = (int)(slideRailStartPos.x + 0.5 * uintConfig.SlideWidth);
                        OriginPos.y = uintConfig.Y + (uintConfig.SlideRailHeight > uintConfig.SlideHeight ? uintConfig.SlideRailHeight : uintConfig.SlideHeight);
                    }
                    break;
                case (int)SlideInputDir.EastToStart:
                    if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                    {
                        OriginPos.x = uintConfig.X + uintConfig.Width - (uintConfig.SlideRailWidth > uintConfig.SlideWidth ? uintConfig.SlideRailWidth : uintConfig.SlideWidth);
                        OriginPos.y = (int)(slideRailStartPos.y + 0.5 * uintConfig.SlideHeight);
                    }
                    else
                    {
                        OriginPos.x = uintConfig.X + (uintConfig.SlideRailWidth > uintConfig.SlideWidth ? uintConfig.SlideRailWidth : uintConfig.SlideWidth);
                        OriginPos.y = (int)(slideRailStartPos.y + 0.5 * uintConfig.SlideHeight);
                    }
                    break;
                case (int)SlideInputDir.SouthToStart:
                    if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                    {
                        OriginPos.x = (int)(slideRailStartPos.x + 0.5 * uintConfig.SlideWidth);
                        OriginPos.y = uintConfig.Y + uintConfig.Height - (uintConfig.SlideRailHeight > uintConfig.SlideHeight ? uintConfig.SlideRailHeight : uintConfig.SlideHeight);
                    }
                    else
                    {
                        OriginPos.x = (int)(slideRailStartPos.x + 0.5 * uintConfig.SlideWidth);
                        OriginPos.y = uintConfig.Y + (uintConfig.SlideRailHeight > uintConfig.SlideHeight ? uintConfig.SlideRailHeight : uintConfig.SlideHeight);
                    }
                    break;
                default:
                    break;
            }
            uintConfig.DrawPosition.OriginPos = OriginPos;



            //刻度计算

            int ScalePrimaryNum = uintConfig.DrawPosition.XaxisLen / uintConfig.PrimaryScaleNum;
            // The tick step is XaxisLen divided by PrimaryScaleNum in integer arithmetic, and the
            // loop runs PrimaryScaleNum + 1 times, including both ends. For example, 182 / 4 = 45,
            // giving ticks at 0, 45, 90, 135 and 180, with the 2-pixel remainder dropped.
            for (int i = 0; i <= uintConfig.PrimaryScaleNum; i++)
            {
                ScaleInfo scaleinfo = new ScaleInfo();
                scaleinfo.Coordinate.x = 0;
                scaleinfo.Coordinate.y = 0;
                // For east directions the first label sits at the far end of the travel and each
                // next one moves up by one step, centred on the label height. For example,
                // origin.y 10, rail 200, slide 20, step 45 and height 14 give 183 for i = 0 and 3
                // for i = 4. Down puts the label left of the tick; otherwise it goes right.
                switch (uintConfig.Dir)
                {
                    case (int)SlideInputDir.StartToEast:
                        if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                        {
                            //下
                            scaleinfo.Coordinate.x = OriginPos.x - uintConfig.PrimaryScaleLen - width;
                            scaleinfo.Coordinate.y = (int)(OriginPos.y + uintConfig.SlideRailHeight - uintConfig.SlideHeight - i * ScalePrimaryNum - 0.5 * height);
                        }
                        else
                        {
                            //上
                            scaleinfo.Coordinate.x = OriginPos.x + uintConfig.PrimaryScaleLen;
                            scaleinfo.Coordinate.y = (int)(OriginPos.y + uintConfig.SlideRailHeight - uintConfig.SlideHeight - i * ScalePrimaryNum - 0.5 * height);
                        }
                        break;
                    // For south directions the labels advance rightwards from the origin, each
                    // centred on its x by half the label width. Down puts them above the ticks by
                    // tick length plus label height; otherwise they go just past the tick.
                    case (int)SlideInputDir.StartToSouth:
                        if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                        {
                            //右
                            scaleinfo.Coordinate.x = (int)(OriginPos.x + i * ScalePrimaryNum - 0.5 * width);
                            scaleinfo.Coordinate.y = OriginPos.y - uintConfig.PrimaryScaleLen - height;
                        }
                        else
                        {
                            //左
                            scaleinfo.Coordinate.x = (int)(OriginPos.x + i * ScalePrimaryNum - 0.5 * width);
                            scaleinfo.Coordinate.y = OriginPos.y + uintConfig.PrimaryScaleLen;
                        }
                        break;
                    case (int)SlideInputDir.EastToStart:
                        if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                        {
                            //下
                            scaleinfo.Coordinate.x = OriginPos.x - uintConfig.PrimaryScaleLen - width;
                            scaleinfo.Coordinate.y = (int)(OriginPos.y + uintConfig.SlideRailHeight - uintConfig.SlideHeight - i * ScalePrimaryNum - 0.5 * height);
                        }
                        else
                        {
                            //上
                            scaleinfo.Coordinate.x = OriginPos.x + uintConfig.PrimaryScaleLen;
                            scaleinfo.Coordinate.y = (int)(OriginPos.y + uintConfig.SlideRailHeight - uintConfig.SlideHeight - i * ScalePrimaryNum - 0.5 * height);
                        }
                        break;
                    case (int)SlideInputDir.SouthToStart:
                        if (uintConfig.ScalePos == (int)SlideInputScalePos.Down)
                        {
                            //右
                            scaleinfo.Coordinate.x = (int)(OriginPos.x + i * ScalePrimaryNum - 0.5 * width);
                            scaleinfo.Coordinate.y = OriginPos.y - uintConfig.PrimaryScaleLen - height;
                        }
                        else
                        {
                            //左
                            scaleinfo.Coordinate.x = (int)(OriginPos.x + i * ScalePrimaryNum - 0.5 * width);
                            scaleinfo.Coordinate.y = OriginPos.y + uintConfig.PrimaryScaleLen;
                        }
                        break;
                    default:
                        break;
                }
                // Every entry gets the same content and size, so the renderer sees one text and
                // one box per tick.
                scaleinfo.Scalecontent = content;
                scaleinfo.Width = width;
                scaleinfo.Height = height;
                uintConfig.DrawPosition.ScaleInfo.Add(scaleinfo);
            }

            // The temporary control and graphics are released before the render request.
            g.Dispose();
            gCtrl.Dispose();

            // Calls base.UpdateRender directly, and does so after the tick list is complete.
            base.UpdateRender();
        }

        /// <summary>
        /// 计算尺子大小
        /// </summary>
        /// <param name="uintConfig"></param>
        /// <returns></returns>
        public Size CacuScaleSize(SwipeInputUnit uintConfig)
        {
            string content = string.Empty;
            int width = 0;
            int height = 0;

            GetContent(uintConfig, out content, out width, out height);

            int valueOff = 0;
            if (uintConfig.ShowScale)
            {
                if (uintConfig.Dir == (int)SlideInputDir.StartToEast || uintConfig.Dir == (int)SlideInputDir.EastToStart)
                {
                    valueOff = uintConfig.SlideRailHeight - uintConfig.SlideHeight < 0 ? 0 : uintConfig.SlideRailHeight - uintConfig.SlideHeight;
                    return new Size(width, height + valueOff);
                }
                else
                {
                    valueOff = uintConfig.SlideRailWidth - uintConfig.SlideWidth < 0 ? 0 : uintConfig.SlideRailWidth - uintConfig.SlideWidth;
                    return new Size(width + valueOff, height);
                }
            }
            else
            {
                return new Size(0, 0);
            }
        }
        /// <summary>
        /// 计算最大内容
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void GetContent(SwipeInputUnit uintConfig, out string content, out int width, out int height)
        {
            // Uses the CacuExpandOff overload with out parameters to get the label content and its
            // width and height; the other overload, used elsewhere, returns the offset and also
            // takes the slide size.
            uintConfig.CacuExpandOff(uintConfig.Dir, uintConfig.ShowScale, uintConfig.ShowMark, uintConfig.ShowPer, uintConfig.Act, uintConfig.Bct, uintConfig.MarkStyle, uintConfig.PerStyle, out width, out height, out content);
        }


        /// <summary>
        /// Applies a move by shifting the cached draw positions instead of recomputing them. For
        /// example, a move from (10, 10) to (25, 5) shifts the origin, the rail start and each tick
        /// by (+15, -5).
        /// </summary>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            int offx = newLocation.X - oldLocation.X;
            int offy = newLocation.Y - oldLocation.Y;

            // Each value is read, shifted and assigned back, both for each element and for
            // DrawPosition itself, so the shift holds whether these members are value or reference
            // types.
            var dp = uintConfig.DrawPosition;
            var origin = dp.OriginPos;
            origin.x += offx;
            origin.y += offy;
            dp.OriginPos = origin;

            var slidepos = dp.SlideRailStartPos;
            slidepos.x += offx;
            slidepos.y += offy;
            dp.SlideRailStartPos = slidepos;

            var scales = dp.ScaleInfo;
            for (int i = 0; i < scales.Count; i++)
            {
                var scale = scales[i];
                var coordinate = scale.Coordinate;
                coordinate.x += offx;
                coordinate.y += offy;
                scale.Coordinate = coordinate;
                dp.ScaleInfo[i] = scale;
            }

            uintConfig.DrawPosition = dp;
            base.UpdateRender();
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // Starts from the characters always registered for the font. Marks add "+-" under
            // MarkStyle, or else percentages add "%" under PerStyle. When both are shown only the
            // mark style is registered, and when neither is shown nothing is.
            string value = "0123456789abcdefABCDEF*. ";
            if (uintConfig.ShowMark)
            {
                value += "+-";
                FontHelper.FontManager(fonts, value, uintConfig.MarkStyle);
            }
            else if (uintConfig.ShowPer)
            {
                value += "%";
                FontHelper.FontManager(fonts, value, uintConfig.PerStyle);

            }
        }

        public override List<StringStyle> GetStringStyle()
        {
            // The order is mark style first, then percentage style, which SetStringStyle relies on
            // when it reads the list back.
            return new List<Project.Units.Style.StringStyle>() { uintConfig.MarkStyle, uintConfig.PerStyle };
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // After the base copy, the read variable is copied with the same offset and segment
            // numbers that were passed in.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { uintConfig.ReadVar }, offsetNumber, segmentNumber, false);
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // A null list or one with fewer than two styles is ignored entirely, and the base is
            // not called. Entries beyond the second are not read here; only the base sees them.
            if (styles == null || styles.Count < 2)
                return;
            uintConfig.MarkStyle = styles[0];
            uintConfig.PerStyle = styles[1];
            base.SetStringStyle(styles);
        }
    }
}
