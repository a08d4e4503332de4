/*
 * Sizing logic for the swipe input editor form, which keeps the rail and slide size fields, the
 * unit's rectangle on localPanel, its minimum size and the preview in step with each other.
 * Editing a size field runs its ValueChanged handler, which enforces the rail/slide gap or a
 * canvas bound and then calls CacuControlWH; that method recomputes the minimum size, resizes the
 * panel rectangle and passes the narrowed rectangle to the preview. The reverse path,
 * CacuControlFromWH, scales the four size fields to match a resized panel rectangle and then calls
 * CacuControlWH. The flags isCacuWH, isCacuFromWH and isCacuSlideWH are set while each of these
 * steps runs, and the handlers check isCacuFromWH to stay out of a panel-driven rescale.
 * SetDisplay copies the swipeInput model into the controls and preview, and GetDisplay writes the
 * controls and image resources back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Control;
using Hmi.OBVITEC.Core.Comm;

using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using System.Drawing.Drawing2D;

using System.ComponentModel.Design;
using Hmi.BaseTool;


using Svg;
using Svg.Transforms;
using System.IO;


using System.IO.Compression;

using System.Xml.Serialization;

using System.Data.OleDb;

using Newtonsoft.Json;



namespace Hmi.Units.Component.SwipeInput
{
    public partial class SwipeInputForm : HMIBaseForm
    {
        /// <summary>
        /// Resizes the panel rectangle to fit the current rail, slide and scale settings. The body
        /// is the larger of rail and slide on each axis. With the scale shown, one axis gains the
        /// CacuExpandOff margin and the other gains the label size plus the longest tick. Example
        /// for direction 2 with rail 200x20, slide 30x40, off 6, label height 12 and tick lengths 8
        /// and 5: width is 200+6=206 and height is 40+12+8=60.
        /// </summary>
        void CacuControlWH()
        {
            isCacuWH = true;
            // The minimum size is refreshed first so the panel's MinWidth/MinHeight match the new
            // settings before SetRectangle is called below.
            CaculateMinSize();
            decimal widthSlideRail = nudSlideRailWidth.Value;
            decimal heightSlideRail = nudSlideRailHeight.Value;
            decimal widthSlide = nudSlideWidth.Value;
            decimal heightSlide = nudSlideHeight.Value;
            Rectangle rec = localPanel.GetRectangle();
            int oldW = rec.Width;
            int oldH = rec.Height;
            int w = (int)(widthSlideRail > widthSlide ? widthSlideRail : widthSlide);
            int h = (int)(heightSlideRail > heightSlide ? heightSlideRail : heightSlide);
            Size s = CacuScaleSize();
            // Extra room across the slide axis, taken from the model's CacuExpandOff using the
            // form's current direction, label options, fonts and slide size.
            int off = swipeInput.CacuExpandOff(cmbDir.SelectedIndex, chbShowScale.Checked, chbShowMark.Checked, chbShowPer.Checked, (int)nudAct.Value, (int)nudBct.Value, sspMarkStyle.GetFontProperty(), sspPerStyle.GetFontProperty(), (int)nudSlideWidth.Value, (int)nudSlideHeight.Value);
            bool needCacu = false;
            if (chbShowScale.Checked)
            {
                // Only the longer of the two tick lengths matters, because both tick rows share
                // the same strip beside the rail.
                int maxScaleLen = nudPrimaryScaleLen.Value > nudSecondaryScaleLen.Value ? (int)(nudPrimaryScaleLen.Value) : (int)(nudSecondaryScaleLen.Value);
                // For directions 2 and 3 the scale labels and ticks stack on the height and the
                // expand margin goes on the width. Directions 0 and 1 swap the two.
                if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
                {
                    if (oldW != w + off)
                    {
                        rec.Width = w + off;
                        needCacu = true;
                    }
                    if (oldH != h + s.Height + maxScaleLen)
                    {
                        rec.Height = h + s.Height + maxScaleLen;
                        needCacu = true;
                    }
                }
                else
                {
                    if (oldW != w + s.Width + maxScaleLen)
                    {
                        rec.Width = w + s.Width + maxScaleLen;
                        needCacu = true;
                    }
                    if (oldH != h + off)
                    {
                        rec.Height = h + off;
                        needCacu = true;
                    }
                }
            }
            else
            {
                // Without a scale the body size is used on both axes, so the two direction
                // branches here set the same values.
                if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
                {
                    if (oldW != w)
                    {
                        rec.Width = w;
                        needCacu = true;
                    }
                    if (oldH != h)
                    {
                        rec.Height = h;
                        needCacu = true;
                    }
                }
                else
                {
                    if (oldW != w)
                    {
                        rec.Width = w;
                        needCacu = true;
                    }
                    if (oldH != h)
                    {
                        rec.Height = h;
                        needCacu = true;
                    }
                }
            }
            // Only when a side actually changed is the panel updated, so an unchanged layout does
            // not push the preview again.
            if (needCacu)
            {
                // SetRectangle returns the rectangle it applied, which NarrowRec then reduces to
                // the area the unit itself draws in.
                Rectangle newLocationPanelRec = localPanel.SetRectangle(rec, true);
                Rectangle realRec = swipeInput.NarrowRec(newLocationPanelRec, cmbDir.SelectedIndex, chbShowScale.Checked, chbShowMark.Checked, chbShowPer.Checked, (int)nudAct.Value, (int)nudBct.Value, sspMarkStyle.GetFontProperty(), sspPerStyle.GetFontProperty(), (int)nudSlideWidth.Value, (int)nudSlideHeight.Value);

                // The width and height setters are called only when they differ, so the preview is
                // not resized when the value is unchanged.
                if (SwipInputPreview.UnitWidth != realRec.Width)
                {
                    SwipInputPreview.SetUnitWidth(realRec.Width);
                }
                if (SwipInputPreview.UnitHeight != realRec.Height)
                {
                    SwipInputPreview.SetUnitHeight(realRec.Height);
                }
            }

            isCacuWH = false;
        }
        /// <summary>
        /// Builds the unit's body rectangle from the stored swipeInput model rather than from the
        /// form fields. It is anchored at the top-left of OutRect. With the scale on, the label
        /// size and longest tick are added to the height for directions 2 and 3, or to the width
        /// for 0 and 1. Unlike CacuControlWH, no expand margin is added here.
        /// </summary>
        Rectangle CacuRealRect()
        {
            Rectangle res = new Rectangle();
            Rectangle outRect = swipeInput.OutRect;
            decimal widthSlideRail = swipeInput.SlideRailWidth;
            decimal heightSlideRail = swipeInput.SlideRailHeight;
            decimal widthSlide = swipeInput.SlideWidth;
            decimal heightSlide = swipeInput.SlideHeight;
            int w = (int)(widthSlideRail > widthSlide ? widthSlideRail : widthSlide);
            int h = (int)(heightSlideRail > heightSlide ? heightSlideRail : heightSlide);
            // Uses the parameterised overload so the label footprint comes from the model's
            // direction, fonts and sizes instead of the form controls.
            Size s = CacuScaleSize(swipeInput.Dir, swipeInput.ShowScale, swipeInput.ShowMark, swipeInput.ShowPer, swipeInput.Act, swipeInput.Bct, swipeInput.MarkStyle, swipeInput.PerStyle, swipeInput.SlideRailWidth, swipeInput.SlideRailHeight, swipeInput.SlideWidth, swipeInput.SlideHeight);
            int off = swipeInput.CacuExpandOff(swipeInput.Dir, swipeInput.ShowScale, swipeInput.ShowMark, swipeInput.ShowPer, swipeInput.Act, swipeInput.Bct, swipeInput.MarkStyle, swipeInput.PerStyle, swipeInput.SlideWidth, swipeInput.SlideHeight);
            if (swipeInput.ShowScale)
            {
                int maxScaleLen = swipeInput.PrimaryScaleLen > swipeInput.SecondaryScaleLen ? swipeInput.PrimaryScaleLen : swipeInput.SecondaryScaleLen;
                if (swipeInput.Dir == 2 || swipeInput.Dir == 3)
                {
                    res.Width = w;
                    res.Height = h + s.Height + maxScaleLen;
                    res.Y = outRect.Y;
                    res.X = outRect.X;
                }
                else
                {
                    res.Width = w + s.Width + maxScaleLen;
                    res.Height = h;
                    res.Y = outRect.Y;
                    res.X = outRect.X;
                }
            }
            else
            {
                // Both branches produce the same rectangle, so the direction test here does not
                // change the result.
                if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
                {
                    res.Width = w;
                    res.Height = h;
                    res.Y = outRect.Y;
                    res.X = outRect.X;
                }
                else
                {

                    res.Width = w;
                    res.Height = h;
                    res.Y = outRect.Y;
                    res.X = outRect.X;
                }
            }
            return res;
        }
        /// <summary>
        /// Rescales the four rail/slide size fields so they match a panel rectangle the user has
        /// resized, using oldRect as the size before the drag. If nothing changed it returns at
        /// once. Otherwise it subtracts the fixed label and tick space from the new size and scales
        /// every field by the ratio of what is left to the current body size. Afterwards it calls
        /// CacuControlWH and stores the result in oldRect as the base for the next resize.
        /// </summary>
        void CacuControlFromWH()
        {
            isCacuFromWH = true;
            int widthSlideRail = (int)nudSlideRailWidth.Value;
            int heightSlideRail = (int)nudSlideRailHeight.Value;
            int widthSlide = (int)nudSlideWidth.Value;
            int heightSlide = (int)nudSlideHeight.Value;
            string content;
            int textWidth;
            int textHeight;
            GetContent(out content, out textWidth, out textHeight);
            Rectangle rec = localPanel.GetRectangle();
            int newW = rec.Width;
            int newH = rec.Height;
            int oldW = oldRect.Width;
            int oldH = oldRect.Height;
            // Clears the flag before the early return as well, so the field handlers are not left
            // blocked.
            if (oldW == newW && oldH == newH)
            {
                isCacuFromWH = false;
                return;
            }
            Size size;
            if (chbShowScale.Checked)
            {
                int maxScaleLen = nudPrimaryScaleLen.Value > nudSecondaryScaleLen.Value ? (int)(nudPrimaryScaleLen.Value) : (int)(nudSecondaryScaleLen.Value);
                if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
                {
                    // For directions 2 and 3 the part of the old width beyond the rail is scaled
                    // in proportion to the new width and kept out of the body. Example: old width
                    // 100, rail 80, new width 150 gives 20*150/100=30, so the body width becomes
                    // 150-30=120.
                    int minusSrw = ((oldW - widthSlideRail) > 0 ? (oldW - widthSlideRail) : 0) * 1;
                    int addedW = (int)(minusSrw * 1.0 * newW / oldW * 1.0);
                    size = new Size(newW - addedW, newH - maxScaleLen - textHeight);
                }
                else
                {
                    // Same idea on the height for directions 0 and 1. The label width and longest
                    // tick come off the width as fixed amounts.
                    int minusSrh = ((oldH - heightSlideRail) > 0 ? (oldH - heightSlideRail) : 0) * 1;
                    int addedH = (int)(minusSrh * 1.0 * newH / oldH * 1.0);
                    size = new Size(newW - maxScaleLen - textWidth, newH - addedH);
                }
            }
            else
            {
                size = new Size(newW, newH);
            }
            // The scale factors compare the target body size with the larger of rail and slide on
            // each axis. Rail and slide are scaled by the same factor, so their ratio is kept, up
            // to the truncation to int.
            double scaleW = size.Width * 1.0 / Math.Max(widthSlideRail, widthSlide);
            double scaleH = size.Height * 1.0 / Math.Max(heightSlideRail, heightSlide);
            if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
            {
                PartHelper.SetNumValue(nudSlideRailWidth, (int)(widthSlideRail * scaleW));
                PartHelper.SetNumValue(nudSlideWidth, (int)(widthSlide * scaleW));
                PartHelper.SetNumValue(nudSlideRailHeight, (int)(heightSlideRail * scaleH));
                PartHelper.SetNumValue(nudSlideHeight, (int)(heightSlide * scaleH));
            }
            else
            {
                PartHelper.SetNumValue(nudSlideRailWidth, (int)(widthSlideRail * scaleW));
                PartHelper.SetNumValue(nudSlideWidth, (int)(widthSlide * scaleW));
                PartHelper.SetNumValue(nudSlideRailHeight, (int)(heightSlideRail * scaleH));
                PartHelper.SetNumValue(nudSlideHeight, (int)(heightSlide * scaleH));
            }
            // The fields now hold new values, so the panel rectangle is recomputed from them. It
            // may differ slightly from what the user dragged because of truncation and the minimum
            // size.
            CacuControlWH();
            oldRect = localPanel.GetRectangle();
            isCacuFromWH = false;
        }
        void CacuSlideMax()
        {
            CacuSlideMax(chbShowScale.Checked, chbShowMark.Checked, chbShowPer.Checked, (int)nudAct.Value, (int)nudBct.Value, sspMarkStyle.GetFontProperty(), sspPerStyle.GetFontProperty());
        }
        /// <summary>
        /// Caps the four size fields so the unit, together with its scale labels, fits inside the
        /// canvas size from CanvasConfig. The label text size comes from the passed flags and
        /// styles. The expand margin is taken from the form's current controls.
        /// </summary>
        void CacuSlideMax(bool showScale, bool showMark, bool ShowPer, int act, int bct, StringStyle markStyle, StringStyle perStyle)
        {
            string content;
            int textWidth;
            int textHeight;
            GetContent(out content, out textWidth, out textHeight, showScale, showMark, ShowPer, act, bct, markStyle, perStyle);
            int off = swipeInput.CacuExpandOff(cmbDir.SelectedIndex, chbShowScale.Checked, chbShowMark.Checked, chbShowPer.Checked, (int)nudAct.Value, (int)nudBct.Value, sspMarkStyle.GetFontProperty(), sspPerStyle.GetFontProperty(), (int)nudSlideWidth.Value, (int)nudSlideHeight.Value);
            if (showScale)
            {
                // For directions 2 and 3 the expand margin is taken from the width limit and the
                // label height from the height limit. Directions 0 and 1 do the opposite.
                if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
                {

                    nudSlideRailWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - off;
                    nudSlideRailHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - textHeight;
                    nudSlideWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - off;
                    nudSlideHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - textHeight;
                }
                else
                {
                    nudSlideRailWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - textWidth;
                    nudSlideRailHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - off;
                    nudSlideWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - textWidth;
                    nudSlideHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - off;
                }
            }
            else
            {
                // With no scale, the whole canvas width and height are allowed.
                nudSlideRailWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width;
                nudSlideRailHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height;
                nudSlideWidth.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width;
                nudSlideHeight.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height;
            }
        }
        /// <summary>
        /// Works out the unit's smallest allowed size and writes it to swipeInput.MinSize and the
        /// panel's MinWidth/MinHeight. Per-direction minimums for rail and slide are merged by
        /// taking the larger one on each axis. With the scale on, the axis that holds the scale
        /// also gets the label size and the longest tick. The other axis grows by however much the
        /// label text exceeds the slide minimum.
        /// </summary>
        void CaculateMinSize()
        {
            int srMinW = cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3 ? dir23SlideRailMinW : dir01SlideRailMinW;
            int srMinH = cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3 ? dir23SlideRailMinH : dir01SlideRailMinH;
            int sMinW = cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3 ? dir23SlideMinW : dir01SlideMinW;
            int sMinH = cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3 ? dir23SlideMinH : dir01SlideMinH;
            int wMin = srMinW > sMinW ? srMinW : sMinW;
            int hMin = srMinH > sMinH ? srMinH : sMinH;
            string content;
            int textWidth;
            int textHeight;
            GetContent(out content, out textWidth, out textHeight);
            Size size = new Size(0, 0);
            int s = 0;
            if (chbShowScale.Checked)
            {
                if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
                {
                    // The amount by which the rail minimum exceeds the slide minimum across the
                    // axis is added to the label strip. It is floored at 0 when the slide is the
                    // larger of the two.
                    s = (srMinH - sMinH) < 0 ? 0 : (srMinH - sMinH);
                    size = new Size(textWidth, textHeight + s);
                }
                else
                {
                    s = (srMinW - sMinW) < 0 ? 0 : (srMinW - sMinW);
                    size = new Size(textWidth + s, textHeight);
                }
            }
            int minus = 0;
            // This extra applies only when scale labels are drawn, meaning marks or percentages.
            // Example for direction 0 with label height 16 and slide minimum height 12: the height
            // grows by 4. If the label is shorter than the slide minimum, it grows by 0.
            if (chbShowScale.Checked && (chbShowMark.Checked || chbShowPer.Checked))
            {
                if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
                {
                    minus = textHeight - sMinH;
                }
                else
                {
                    minus = textWidth - sMinW;
                }
                if (minus < 0)
                {
                    minus = 0;
                }
            }
            if (chbShowScale.Checked)
            {
                int maxScaleLen = nudPrimaryScaleLen.Value > nudSecondaryScaleLen.Value ? (int)(nudPrimaryScaleLen.Value) : (int)(nudSecondaryScaleLen.Value);
                if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
                {
                    swipeInput.MinSize = new Size(wMin + minus, hMin + size.Height + maxScaleLen);
                }
                else
                {
                    swipeInput.MinSize = new Size(wMin + size.Width + maxScaleLen, hMin + minus);
                }
            }
            else
            {
                swipeInput.MinSize = new Size(wMin, hMin);
            }
            localPanel.MinWidth = swipeInput.MinSize.Width;
            localPanel.MinHeight = swipeInput.MinSize.Height;
        }
        void GetContent(out string content, out int width, out int height)
        {
            GetContent(out content, out width, out height, chbShowScale.Checked, chbShowMark.Checked, chbShowPer.Checked, (int)nudAct.Value, (int)nudBct.Value, sspMarkStyle.GetFontProperty(), sspPerStyle.GetFontProperty());
        }
        /// <summary>
        /// Builds the widest sample label and measures it with the form's Graphics. Number marks
        /// win over percentages when both are on. Marks use act zeros, a dot, then bct zeros, so
        /// act 3 and bct 2 give "000.00". With bct 0 the trailing dot is trimmed, giving "000".
        /// Percentages always use "000.0%". With no scale, or neither label type on, the text is
        /// empty and both sizes are 0.
        /// </summary>
        void GetContent(out string content, out int width, out int height, bool showScale, bool showMark, bool showPer, int act, int bct, StringStyle markStyle, StringStyle perStyle)
        {
            Graphics g = CreateGraphics();
            // Non-short-circuit & is used on two bools, so both are evaluated, but the result is
            // the same as with &&.
            if (showScale & showMark)
            {
                content = "".PadRight(act, '0') + "." + "".PadRight(bct, '0');
                content = content.TrimEnd(new char[] { '.' });
                width = HmiRenderHelper.GetWidth(g, content, markStyle.Fonts.Name, markStyle.Fonts.Size);
                height = HmiRenderHelper.GetHeight(g, markStyle.Fonts.Name, markStyle.Fonts.Size);
            }
            else if (showScale & showPer)
            {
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
        }
        /// <summary>
        /// Gives the size of the strip holding the scale labels, using the form's current controls.
        /// It is the measured label size plus, across the slide axis, how far the rail extends
        /// beyond the slide. That amount is floored at 0. Example for direction 0 with rail height
        /// 30, slide height 20 and a 40x14 label: the result is 40x24. With the scale off the
        /// result is empty.
        /// </summary>
        public Size CacuScaleSize()
        {
            string content;
            int textWidth;
            int textHeight;
            GetContent(out content, out textWidth, out textHeight);
            int minus = 0;
            if (chbShowScale.Checked)
            {
                if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
                {
                    minus = (int)(nudSlideRailHeight.Value - nudSlideHeight.Value) < 0 ? 0 : (int)(nudSlideRailHeight.Value - nudSlideHeight.Value);
                    minus = chbShowScale.Checked ? minus : 0;
                    return new Size(textWidth, textHeight + minus);
                }
                else
                {
                    minus = (int)(nudSlideRailWidth.Value - nudSlideWidth.Value) < 0 ? 0 : (int)(nudSlideRailWidth.Value - nudSlideWidth.Value);
                    minus = chbShowScale.Checked ? minus : 0;
                    return new Size(textWidth + minus, textHeight);
                }
            }
            else
            {
                return new Size(0, 0);
            }
        }
        /// <summary>
        /// Same calculation as the parameterless overload, but on explicit values so it can be run
        /// against the stored model instead of the form. Only srw/sw or srh/sh are read, depending
        /// on direction.
        /// </summary>
        public Size CacuScaleSize(int dir, bool showScale, bool showMark, bool ShowPer, int act, int bct, StringStyle markStyle, StringStyle perStyle, int srw, int srh, int sw, int sh)
        {
            string content;
            int textWidth;
            int textHeight;
            GetContent(out content, out textWidth, out textHeight, showScale, showMark, ShowPer, act, bct, markStyle, perStyle);
            int minus = 0;
            if (showScale)
            {
                if (dir == 0 || dir == 1)
                {
                    minus = srh - sh < 0 ? 0 : srh - sh;
                    minus = showScale ? minus : 0;
                    return new Size(textWidth, textHeight + minus);
                }
                else
                {
                    minus = srw - sw < 0 ? 0 : srw - sw;
                    minus = showScale ? minus : 0;
                    return new Size(textWidth + minus, textHeight);
                }
            }
            else
            {
                return new Size(0, 0);
            }
        }
        /// <summary>
        /// Limits the per-click step to the maximum number divided by the minimum scale, rounded up
        /// and kept between 1 and int.MaxValue. Example: a maximum of 1000 with a minimum scale of
        /// 3 gives 333.33, so the step maximum becomes 334.
        /// </summary>
        private void nudMInScale_ValueChanged(object sender, EventArgs e)
        {
            double newMax = dibMax.Number / Convert.ToDouble(nudMInScale.Value);
            if (newMax < 1)
            {
                newMax = 1;
            }
            else if (newMax > int.MaxValue)
            {
                newMax = int.MaxValue;
            }
            nudIncDecPerClickScale.Maximum = (int)(Math.Ceiling((decimal)newMax));
        }
        /// <summary>
        /// Loads the stored swipeInput model into the size fields, colour pickers, image keys and
        /// preview.
        /// </summary>
        void SetDisplay()
        {
            SwipInputPreview.SetUnit(swipeInput);
            // The field limits are set before the values so SetNumericUpDownValue clamps against
            // the current ranges.
            CacuSlideMin();
            CacuSlideMax(swipeInput.ShowScale, swipeInput.ShowMark, swipeInput.ShowPer, swipeInput.Act, swipeInput.Bct, swipeInput.MarkStyle, swipeInput.PerStyle);

            SetNumericUpDownValue(nudSlideRailWidth, swipeInput.SlideRailWidth);
            SwipInputPreview.SlideRailWidth = (int)nudSlideRailWidth.Value;
            SetNumericUpDownValue(nudSlideRailHeight, swipeInput.SlideRailHeight);
            SwipInputPreview.SlideRailHeight = (int)nudSlideRailHeight.Value;
            // picKey index 1 holds the rail image and index 0 the slide image. GetDisplay reads
            // them back in the same order.
            picKey[1] = swipeInput.SlideRailStyle;
            cbcpSlideRailBackColor.Color = ConvertHelper.IntToColor(swipeInput.SlideRailBackColor);
            cbcpSlideRailBackColor2.Color = ConvertHelper.IntToColor(swipeInput.SlideRailBackColor2);
            SwipInputPreview.SlideRailBackColor = swipeInput.SlideRailBackColor;

            cbcpSlideRailBorderColor.Color = ConvertHelper.IntToColor(swipeInput.SlideRailBorderColor);
            SwipInputPreview.SlideRailBorderColor = swipeInput.SlideRailBorderColor;

            SetNumericUpDownValue(nudSlideWidth, swipeInput.SlideWidth);
            SwipInputPreview.SlideWidth = swipeInput.SlideWidth;
            SetNumericUpDownValue(nudSlideHeight, swipeInput.SlideHeight);
            SwipInputPreview.SlideHeight = swipeInput.SlideHeight;
            picKey[0] = swipeInput.SlideStyle;
            // A handler is detached while the colour is assigned, so loading the value does not
            // run it, and then it is attached again.
            cbcpSlideBackColor.SelectedColorChanged -= cbcpSlideRailBackColor_SelectedColorChanged;
            cbcpSlideBackColor.Color = ConvertHelper.IntToColor(swipeInput.SlideBackColor);
            SwipInputPreview.SlideBackColor = swipeInput.SlideBackColor;
            cbcpSlideBackColor.SelectedColorChanged += cbcpSlideRailBackColor_SelectedColorChanged;
            cbcpSlideBorderColor.Color = ConvertHelper.IntToColor(swipeInput.SlideBorderColor);
            SwipInputPreview.SlideBorderColor = swipeInput.SlideBorderColor;
            ProcessImg();
        }
        /// <summary>
        /// Writes the form back into swipeInput. First each image slot is resolved. An unmodified
        /// config, or one with no path, keeps its existing resource key. Otherwise the config is
        /// registered under the slot's key through AddImageRes. After that the sizes, image keys
        /// and colours are copied from the controls.
        /// </summary>
        void GetDisplay()
        {
            ProcessImg();
            for (int i = 0; i < resImgCfgs.Count; i++)
            {
                if (ProjectControl.Instance.ProjectResourceControl.IsModify(resImgCfgs[i].Config, resImgCfgs[i].Res) == false || string.IsNullOrEmpty(resImgCfgs[i].Config.Path))
                {
                    picKey[i] = resImgCfgs[i].Res;
                }
                else
                {
                    if (picKey[i].IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.AddImageRes(resImgCfgs[i].Config.Path, resImgCfgs[i].Config, picKey[i]);
                    }
                    else
                    {
                        // The resource under the existing key is cast to SvgProjectResourceItem so
                        // its stored path can be compared with the new config's path. Both
                        // outcomes register the config under the same key.
                        SvgProjectResourceItem projectResourceItem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(picKey[i]) as SvgProjectResourceItem;
                        if (resImgCfgs[i].Config.Path == projectResourceItem.ImageConfig.Path)
                        {
                            ProjectControl.Instance.ProjectResourceControl.AddImageRes(resImgCfgs[i].Config.Path, resImgCfgs[i].Config, picKey[i]);
                        }
                        else
                        {
                            ProjectControl.Instance.ProjectResourceControl.AddImageRes(resImgCfgs[i].Config.Path, resImgCfgs[i].Config, picKey[i]);
                        }
                    }
                }
            }

            swipeInput.SlideRailHeight = Convert.ToInt32(nudSlideRailHeight.Value);
            swipeInput.SlideRailWidth = Convert.ToInt32(nudSlideRailWidth.Value);
            swipeInput.SlideRailStyle = picKey[1];
            // A second rail image is made by cloning the rail's config and setting its fill start
            // colour to the second rail colour. It is registered under SlideRailStyle2, so the
            // rail resource stays unchanged.
            if (swipeInput.SlideRailStyle != null && !swipeInput.SlideRailStyle.IsEmpty)
            {
                ResImageConfig railCfg = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(swipeInput.SlideRailStyle);
                ResImageConfig newCfg = ResImageConfig.Clone(railCfg);
                newCfg.FillLayer.BeginColor = cbcpSlideRailBackColor2.Color;
                ProjectControl.Instance.ProjectResourceControl.AddImageRes(newCfg.Path, newCfg, swipeInput.SlideRailStyle2);
            }
            swipeInput.SlideRailBackColor = ConvertHelper.ColorToInt(cbcpSlideRailBackColor.Color);
            swipeInput.SlideRailBackColor2 = ConvertHelper.ColorToInt(cbcpSlideRailBackColor2.Color);
            swipeInput.SlideRailBorderColor = ConvertHelper.ColorToInt(cbcpSlideRailBorderColor.Color);

            swipeInput.SlideWidth = Convert.ToInt32(nudSlideWidth.Value);
            swipeInput.SlideHeight = Convert.ToInt32(nudSlideHeight.Value);
            swipeInput.SlideStyle = picKey[0];
            swipeInput.SlideBackColor = ConvertHelper.ColorToInt(cbcpSlideBackColor.Color);

            swipeInput.SlideBorderColor = ConvertHelper.ColorToInt(cbcpSlideBorderColor.Color);
        }
        /// <summary>
        /// Clamps the value into the control's range before assigning it, because NumericUpDown
        /// throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
        /// </summary>
        public void SetNumericUpDownValue(NumericUpDown ctrl, decimal value)
        {
            if (value > ctrl.Maximum)
            {
                ctrl.Value = ctrl.Maximum;
            }
            else if (value < ctrl.Minimum)
            {
                ctrl.Value = ctrl.Minimum;
            }
            else
            {
                ctrl.Value = value;
            }
        }
        /// <summary>
        /// Handles edits to the rail width. It does nothing until loading is over or while
        /// CacuControlFromWH is rescaling. For directions 2 and 3 the rail must stay at least 2*off
        /// wider than the slide. For the other directions it rejects a change that would push the
        /// unit past the canvas width. If the change is accepted, it resizes the panel and updates
        /// the preview and preSwipeInput.
        /// </summary>
        private void nudSlideRailWidth_ValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false || isCacuFromWH) { return; }
            isCacuSlideWH = true;
            if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
            {
                // Example with off 3 and slide width 40: setting the rail to 44 is below 46, so
                // the slide shrinks to 44-6=38. If that would fall below the slide's Minimum, the
                // slide is set to its Minimum and the rail is raised to fit it. Each Value
                // assignment here raises that field's own ValueChanged event.
                if (nudSlideRailWidth.Value < nudSlideWidth.Value + off * 2)
                {
                    if (nudSlideRailWidth.Value - off * 2 < nudSlideWidth.Minimum)
                    {
                        nudSlideWidth.Value = nudSlideWidth.Minimum;
                        nudSlideRailWidth.Value = nudSlideWidth.Value + off * 2;
                        SwipInputPreview.SlideWidth = (int)nudSlideWidth.Value;
                    }
                    else
                    {
                        nudSlideWidth.Value = nudSlideRailWidth.Value - off * 2;
                        SwipInputPreview.SlideWidth = (int)nudSlideWidth.Value;
                    }
                }
            }
            else
            {
                Rectangle localRec = localPanel.GetRectangle();
                // The unit's width depends on the larger of rail and slide. So the projected width
                // is the current panel width minus the old larger value plus the new one, with the
                // old values taken from preSwipeInput.
                int oldValue = preSwipeInput.SlideRailWidth > preSwipeInput.SlideWidth ? preSwipeInput.SlideRailWidth : preSwipeInput.SlideWidth;
                int newValue = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)nudSlideRailWidth.Value : (int)nudSlideWidth.Value;
                if (localRec.Width - oldValue + newValue > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    // The message warns that the change would make the unit larger than the
                    // canvas. The field is then put back to the last accepted value.
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudSlideRailWidth.Value = preSwipeInput.SlideRailWidth;
                    return;
                }
            }
            CacuControlWH();
            CaculateMinSize();
            SwipInputPreview.SlideRailWidth = (int)nudSlideRailWidth.Value;
            // preSwipeInput holds the last accepted value, which the canvas check uses next time
            // and restores to on rejection.
            preSwipeInput.SlideRailWidth = (int)nudSlideRailWidth.Value;
            SwipInputPreview.Refresh();
            isCacuSlideWH = false;
        }

        /// <summary>
        /// Mirrors the rail width handler on the height. Here the rail/slide gap is kept for
        /// directions 0 and 1, and the canvas height is checked for directions 2 and 3.
        /// </summary>
        private void nudSlideRailHeight_ValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false || isCacuFromWH) { return; }
            isCacuSlideWH = true;
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                // Example with off 3 and slide height 20: setting the rail to 24 is below 26, so
                // the slide becomes 18, or its Minimum with the rail raised to fit.
                if (nudSlideRailHeight.Value < nudSlideHeight.Value + off * 2)
                {
                    if (nudSlideRailHeight.Value - off * 2 < nudSlideHeight.Minimum)
                    {
                        nudSlideHeight.Value = nudSlideHeight.Minimum;
                        nudSlideRailHeight.Value = nudSlideHeight.Value + off * 2;
                        SwipInputPreview.SlideHeight = (int)nudSlideHeight.Value;
                    }
                    else
                    {
                        nudSlideHeight.Value = nudSlideRailHeight.Value - off * 2;
                        SwipInputPreview.SlideHeight = (int)nudSlideHeight.Value;
                    }
                }
            }
            else
            {
                Rectangle localRec = localPanel.GetRectangle();
                int oldValue = preSwipeInput.SlideRailHeight > preSwipeInput.SlideHeight ? preSwipeInput.SlideRailHeight : preSwipeInput.SlideHeight;
                int newValue = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)nudSlideRailHeight.Value : (int)nudSlideHeight.Value;
                if (localRec.Height - oldValue + newValue > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudSlideRailHeight.Value = preSwipeInput.SlideRailHeight;
                    return;
                }
            }
            CacuControlWH();
            CaculateMinSize();
            SwipInputPreview.SlideRailHeight = (int)nudSlideRailHeight.Value;
            preSwipeInput.SlideRailHeight = (int)nudSlideRailHeight.Value;
            SwipInputPreview.Refresh();
            isCacuSlideWH = false;
        }

        /// <summary>
        /// Handles edits to the slide width. For directions 2 and 3 it grows the rail so it stays
        /// 2*off wider than the slide. If the rail would pass its Maximum, the rail is set to that
        /// Maximum and the slide is reduced to fit. For the other directions it applies the same
        /// canvas width check as the rail width handler, then resizes the panel and updates the
        /// preview.
        /// </summary>
        private void nudSlideWidth_ValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false || isCacuFromWH) { return; }
            isCacuSlideWH = true;
            if (cmbDir.SelectedIndex == 2 || cmbDir.SelectedIndex == 3)
            {

                // Example with off 3 and rail width 100: setting the slide to 96 exceeds 94, so
                // the rail grows to 102, unless 102 is over the rail's Maximum.
                if (nudSlideWidth.Value > nudSlideRailWidth.Value - off * 2)
                {
                    if (nudSlideWidth.Value + off * 2 > nudSlideRailWidth.Maximum)
                    {
                        nudSlideRailWidth.Value = nudSlideRailWidth.Maximum;
                        nudSlideWidth.Value = nudSlideRailWidth.Value - off * 2;
                        SwipInputPreview.SlideRailWidth = (int)nudSlideRailWidth.Value;
                    }
                    else
                    {
                        nudSlideRailWidth.Value = nudSlideWidth.Value + off * 2;
                        SwipInputPreview.SlideRailWidth = (int)nudSlideRailWidth.Value;
                    }
                }

            }
            else
            {
                Rectangle localRec = localPanel.GetRectangle();
                int oldValue = preSwipeInput.SlideRailWidth > preSwipeInput.SlideWidth ? preSwipeInput.SlideRailWidth : preSwipeInput.SlideWidth;
                int newValue = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)nudSlideRailWidth.Value : (int)nudSlideWidth.Value;
                if (localRec.Width - oldValue + newValue > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudSlideWidth.Value = preSwipeInput.SlideWidth;
                    return;
                }
            }
            CacuControlWH();
            CaculateMinSize();
            SwipInputPreview.SlideWidth = (int)nudSlideWidth.Value;
            SwipInputPreview.Refresh();
            // The accepted slide width is stored so a later rejected edit can be put back to it.
            preSwipeInput.SlideWidth = (int)nudSlideWidth.Value;
            isCacuSlideWH = false;
        }
    }

}
