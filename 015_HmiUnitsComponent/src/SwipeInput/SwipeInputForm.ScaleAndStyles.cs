/*
 * Edits the sizes and styles of a swipe input control on its settings form and copies them between
 * the swipeInput model and the form's controls. SetMark, SetNotice, SetSecurity and SetPosition
 * fill the controls from swipeInput, and the matching Get methods write the controls back. Most
 * size-related handlers do nothing until loadOver is true. They check the resulting size against
 * CanvasConfig, as width or height depending on cmbDir. If the control would not fit, they restore
 * the value kept in preSwipeInput. Otherwise they record the new value there and call CacuSlideMax
 * and/or CacuControlWH. The flags isCacuFromWH, isCacuSlideWH, isConvertWH and isCacuWH stop the
 * panel resize handler and the slider height handler from feeding changes back into each other,
 * and SwipInputPreview is refreshed to show the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.SwipeInput
{
    public partial class SwipeInputForm : HMIBaseForm
    {
        /// <summary>
        /// 修改垂直控件高度时，进行判断，防止滑块高度大于滑导高，导致数值越界
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudSlideHeight_ValueChanged(object sender, EventArgs e)
        {
            // Stops while the form is loading, and while slider values are being derived from the
            // panel's width and height. This keeps a value that was set by code from running the
            // rail check again.
            if (loadOver == false||isCacuFromWH ==true)
            {
                return;
            }
            // Raised while this handler recalculates, so that localPanel_SizeChangedEvent, which
            // CacuControlWH can trigger, skips CacuControlFromWH.
            isCacuSlideWH = true;
            //上下
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                // For directions 0 and 1 the slider must fit inside the rail with a margin of off
                // on each side. With off = 2 and a rail of 30, any slider above 26 makes the rail
                // grow to slider + 4.
                if (nudSlideHeight.Value > nudSlideRailHeight.Value - (off * 2))
                {
                    // If the rail cannot grow that far, it is pinned at its Maximum and the slider
                    // is cut back to Maximum - 2*off. With Maximum 100 and off 2, the slider
                    // becomes 96.
                    if (nudSlideHeight.Value + (off * 2) > nudSlideRailHeight.Maximum)
                    {
                        nudSlideRailHeight.Value = nudSlideRailHeight.Maximum;
                        nudSlideHeight.Value = nudSlideRailHeight.Value - (off * 2);
                        SwipInputPreview.SlideRailHeight = (int)(nudSlideRailHeight.Value);
                    }
                    else
                    {
                        // Here the rail grows instead. For example, a slider of 28 with off 2
                        // gives a rail of 32, and the preview gets the new rail height at once.
                        nudSlideRailHeight.Value = nudSlideHeight.Value + (off * 2);
                        SwipInputPreview.SlideRailHeight = (int)(nudSlideRailHeight.Value);
                    }
                }
            }
            //左右
            else
            {
                // For the other directions the panel height is checked with the thickness swapped:
                // the old larger of rail and slider (from preSwipeInput) is replaced by the new
                // larger value. With a panel of 100, an old maximum of 40 and a new one of 60, the
                // value compared with the canvas height is 120.
                Rectangle rect = localPanel.GetRectangle();
                int maxWidth = preSwipeInput.SlideRailHeight > preSwipeInput.SlideHeight ? preSwipeInput.SlideRailHeight : preSwipeInput.SlideHeight;
                int maxWidth2 = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                if (rect.Height - maxWidth + maxWidth2 > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    // Restores the last accepted slider height from preSwipeInput.
                    nudSlideHeight.Value = preSwipeInput.SlideHeight;
                    return;
                }
            }
            // Once the change is accepted, the control and minimum sizes are recomputed first.
            // Only then does the preview get the new slider height and preSwipeInput record it as
            // the last accepted value.
            CacuControlWH();
            CaculateMinSize();
            SwipInputPreview.SlideHeight = (int)(nudSlideHeight.Value);
            SwipInputPreview.Refresh();
            preSwipeInput.SlideHeight = (int)(nudSlideHeight.Value);
            isCacuSlideWH=false;
        }

        /// <summary>
        /// 滑动导轨背景色选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbcpSlideRailBackColor_SelectedColorChanged(object sender, EventArgs e)
        {
            // Each of the four color handlers stores the picked color as an integer on the
            // preview, calls ProcessImg and then repaints. Unlike the size handlers, they do not
            // check loadOver.
            SwipInputPreview.SlideRailBackColor = ConvertHelper.ColorToInt(cbcpSlideRailBackColor.Color);
            ProcessImg();
            SwipInputPreview.Refresh();
        }
        /// <summary>
        /// 滑动导轨边框色选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbcpSlideRailBorderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            SwipInputPreview.SlideRailBorderColor = ConvertHelper.ColorToInt(cbcpSlideRailBorderColor.Color);
            ProcessImg();
            SwipInputPreview.Refresh();
        }
        /// <summary>
        /// 滑动背景色选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbcpSlideBackColor_SelectedColorChanged(object sender, EventArgs e)
        {
            SwipInputPreview.SlideBackColor = ConvertHelper.ColorToInt(cbcpSlideBackColor.Color);
            ProcessImg();
            SwipInputPreview.Refresh();
        }
        /// <summary>
        /// 滑动边框色选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbcpSlideBorderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            SwipInputPreview.SlideBorderColor = ConvertHelper.ColorToInt(cbcpSlideBorderColor.Color);
            ProcessImg();
            SwipInputPreview.Refresh();
        }
        /// <summary>
        /// 显示界面数据
        /// </summary>
        private void SetMark()
        {
            //显示刻度线
            chbShowScale.Checked = swipeInput.ShowScale;
            // Visibility is set here directly as well as in chbShowScale_CheckedChanged, because
            // that handler does nothing while loadOver is false.
            if (chbShowScale.Checked)
            {
                panelShowScale.Show();

            }
            else
            {
                panelShowScale.Hide();
            }
            // ScalePos 0 checks the up button and 1 checks the down button; any other value leaves
            // both unchecked. GetMark writes 1 only when the down button is checked, and 0
            // otherwise.
            rbScalePosUp.Checked = (swipeInput.ScalePos == 0);
            rbScalePosDown.Checked = (swipeInput.ScalePos == 1);
            //刻度线数量
            nudPrimaryScaleNum.Value = swipeInput.PrimaryScaleNum;
            //长度
            nudPrimaryScaleLen.Maximum = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height;
            // The Maximum is raised to the canvas height before Value is assigned, because a
            // NumericUpDown throws if Value is above its Maximum.
            nudPrimaryScaleLen.Value = swipeInput.PrimaryScaleLen;
            //次标尺
            nudSecondaryScaleNum.Value = swipeInput.SecondaryScaleNum;
            // The secondary length is kept below the primary: its maximum is primary - 1, with a
            // floor of 0. A primary of 10 allows at most 9; a primary of 0 or 1 allows 0.
            nudSecondaryScaleLen.Maximum = nudPrimaryScaleLen.Value - 1 > 0 ? nudPrimaryScaleLen.Value - 1 : 0;
            PartHelper.SetNumValue(nudSecondaryScaleLen, swipeInput.SecondaryScaleLen);
            //颜色
            cbcpScaleLineColor.Color = ConvertHelper.IntToColor(swipeInput.ScaleLine.Color);
            //线型
            cmbScaleLineStyle.SelectedIndex = swipeInput.ScaleLine.Type;
            //宽度
            cmbScaleLineSize.SelectedItem = Convert.ToString(swipeInput.ScaleLine.Weight);
            //显示标记
            chbShowMark.Checked = swipeInput.ShowMark;
            if (chbShowMark.Checked)
            {
                panelShowMark.Show();
            }
            else
            {
                panelShowMark.Hide();
            }
            //整数、小数位数
            string[] strType = digitalType.ToString().Split(new char[] {'_'});
            // The two digit-count handlers are passed in together with the stored Act and Bct
            // counts.
            PartHelper.InitNudIntDec(strType[1], strType[0], nudAct, nudBct, swipeInput.Act, swipeInput.Bct, nudAct_ValueChanged, nudBct_ValueChanged);
            //字体样式设置
            sspMarkStyle.SetFontProperty(swipeInput.MarkStyle);
            LoggingService.Info("滑动输入加载时数字标记字体大小:" + swipeInput.MarkStyle.Fonts.Size.ToString());
            // The chkAutoSize, chkUnderLine and chkDelLine options inside the tlpFont layout are
            // hidden for the mark style. A name lookup that finds nothing returns null, so that
            // Hide call is skipped.
            if (sspMarkStyle.Controls["tlpFont"].Controls["chkAutoSize"] != null) sspMarkStyle.Controls["tlpFont"].Controls["chkAutoSize"].Hide();
            if (sspMarkStyle.Controls["tlpFont"].Controls["chkUnderLine"] != null) sspMarkStyle.Controls["tlpFont"].Controls["chkUnderLine"].Hide();
            if (sspMarkStyle.Controls["tlpFont"].Controls["chkDelLine"] != null) sspMarkStyle.Controls["tlpFont"].Controls["chkDelLine"].Hide();
            //显示百分比
            chbShowPer.Checked = swipeInput.ShowPer;
            if (chbShowPer.Checked)
            {
                panelShowPer.Show();
            }
            else
            {
                panelShowPer.Hide();
            }
            //百分比样式设置
            sspPerStyle.SetFontProperty(swipeInput.PerStyle);
            // The same three options are hidden for the percentage style panel.
            if (sspPerStyle.Controls["tlpFont"].Controls["chkAutoSize"] != null) sspPerStyle.Controls["tlpFont"].Controls["chkAutoSize"].Hide();
            if (sspPerStyle.Controls["tlpFont"].Controls["chkUnderLine"] != null) sspPerStyle.Controls["tlpFont"].Controls["chkUnderLine"].Hide();
            if (sspPerStyle.Controls["tlpFont"].Controls["chkDelLine"] != null) sspPerStyle.Controls["tlpFont"].Controls["chkDelLine"].Hide();
            //显示轴线
            chbShowAxis.Checked = swipeInput.ShowAxis;
        }
        /// <summary>
        /// 获取标尺数据
        /// </summary>
        private void GetMark()
        {
            //显示刻度线
            swipeInput.ShowScale = chbShowScale.Checked;
            // Reverses SetMark: only the down button gives 1.
            swipeInput.ScalePos = rbScalePosDown.Checked ? 1 : 0;
            //主标尺
            swipeInput.PrimaryScaleNum = Convert.ToInt32(nudPrimaryScaleNum.Value);
            swipeInput.PrimaryScaleLen = Convert.ToInt32(nudPrimaryScaleLen.Value);
            //次标尺
            swipeInput.SecondaryScaleNum = Convert.ToInt32(nudSecondaryScaleNum.Value);
            swipeInput.SecondaryScaleLen = Convert.ToInt32(nudSecondaryScaleLen.Value);
            //标尺线颜色
            swipeInput.ScaleLine.Color = ConvertHelper.ColorToInt(cbcpScaleLineColor.Color);
            //标尺线样式
            swipeInput.ScaleLine.Type = cmbScaleLineStyle.SelectedIndex;
            //标尺线粗细
            swipeInput.ScaleLine.Weight = Convert.ToInt32(cmbScaleLineSize.SelectedItem);
            //显示数值
            swipeInput.ShowMark = chbShowMark.Checked;
            //整数、小数位数
            swipeInput.Act = Convert.ToInt32(nudAct.Value);
            swipeInput.Bct = Convert.ToInt32(nudBct.Value);
            //字体样式设置
            swipeInput.MarkStyle = sspMarkStyle.GetFontProperty();
            LoggingService.Info("滑动输入确认时数字标记字体大小:" + swipeInput.MarkStyle.Fonts.Size.ToString());
            //显示百分比
            swipeInput.ShowPer = chbShowPer.Checked;
            //百分比样式设置
            swipeInput.PerStyle = sspPerStyle.GetFontProperty();
            // The percentage style is always verified against digits, the hex letters, '*', '.',
            // '%', '+', '-' and space, whether or not percentages are shown.
            FontHelper.VerifyFont("0123456789abcdefABCDEF*.%+- ", swipeInput.PerStyle);
            //显示轴线
            swipeInput.ShowAxis = chbShowAxis.Checked;
            // Only one of the two branches below runs, and mark takes precedence. With ShowMark
            // the mark style is verified with "+-" added; otherwise, with ShowPer, the percentage
            // style is verified again with "%" added.
            string goodStr = "0123456789abcdefABCDEF*. ";
            if (swipeInput.ShowMark)
            {
                goodStr += "+-";
                FontHelper.VerifyFont(goodStr, swipeInput.MarkStyle);
            }
            else if(swipeInput.ShowPer)
            {
                goodStr += "%";
                FontHelper.VerifyFont(goodStr, swipeInput.PerStyle);
            }
        }
        /// <summary>
        /// 显示刻度线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbShowScale_CheckedChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            // Only turning the option on is checked against the canvas; turning it off is always
            // allowed. For directions 0 and 1 the wider of rail and slider is added to the scale
            // width. For example, a rail of 40, a slider of 50 and a scale width of 120 give 170,
            // which is compared with the canvas width.
            if (chbShowScale.Checked)
            {
                Size scaleSize = CacuScaleSize();
                //横向
                if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
                {
                    int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                    if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        // Unchecking raises this handler again. That run takes the off branch,
                        // hides the panel and records false in preSwipeInput.
                        chbShowScale.Checked = false;
                        return;
                    }
                }
                else
                {
                    // In the other directions the taller of rail and slider plus the scale height
                    // is compared with the canvas height.
                    int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                    if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        chbShowScale.Checked = false;
                        return;
                    }
                }
                panelShowScale.Show();
            }
            else
            {
                panelShowScale.Hide();
            }
            // Recorded only after the check passes, so preSwipeInput keeps the last state that fit
            // on the canvas.
            preSwipeInput.ShowScale = chbShowScale.Checked;
            CacuSlideMax();
            CacuControlWH();
        }
        /// <summary>
        /// 显示数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbShowMark_CheckedChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            // Uses the same canvas check as the scale option, with CacuScaleSize worked out for
            // the current settings.
            if (chbShowMark.Checked)
            {
                Size scaleSize = CacuScaleSize();
                //横向
                if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
                {
                    int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                    if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        chbShowMark.Checked = false;
                        return;
                    }
                }
                else
                {
                    int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                    if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        chbShowMark.Checked = false;
                        return;
                    }
                }
            }
            preSwipeInput.ShowMark = chbShowMark.Checked;
            if (chbShowMark.Checked)
            {
                panelShowMark.Show();
            }
            else
            {
                panelShowMark.Hide();
            }
            // Mark and percentage cannot both be shown. Unchecking chbShowPer here runs
            // chbShowPer_CheckedChanged first, which records ShowPer false, hides its panel and
            // recomputes. Only then do the CacuSlideMax and CacuControlWH calls below run.
            if (chbShowMark.Checked)
            {
                if (chbShowPer.Checked)
                {
                    chbShowPer.Checked = false;
                }
            }
            CacuSlideMax();
            CacuControlWH();
        }
        /// <summary>
        /// 显示百分比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbShowPer_CheckedChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            if (chbShowPer.Checked)
            {
                Size scaleSize = CacuScaleSize();
                //横向
                if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
                {
                    int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                    if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        chbShowPer.Checked = false;
                        return;
                    }
                }
                else
                {
                    int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                    if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                        chbShowPer.Checked = false;
                        return;
                    }
                }
            }
            preSwipeInput.ShowPer = chbShowPer.Checked;
            if (chbShowPer.Checked)
            {
                panelShowPer.Show();
            }
            else
            {
                panelShowPer.Hide();
            }
            // The same rule from the other side: checking percentage unchecks mark through
            // chbShowMark_CheckedChanged before this handler recomputes.
            if (chbShowPer.Checked)
            {
                if (chbShowMark.Checked)
                {
                    chbShowMark.Checked = false;
                }
            }
            CacuSlideMax();
            CacuControlWH();
        }
        /// <summary>
        /// 整数位数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudAct_ValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            // The scale size is worked out for the new digit count. If it does not fit, the count
            // goes back to preSwipeInput.Act, and that assignment raises this handler again with
            // the old value.
            Size scaleSize = CacuScaleSize();
            //横向
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudAct.Value = preSwipeInput.Act;
                    return;
                }
            }
            else
            {
                int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudAct.Value = preSwipeInput.Act;
                    return;
                }
            }
            preSwipeInput.Act = (int)(nudAct.Value);
            // After an accepted change, dibMax and dibMin are adjusted to the new integer and
            // decimal counts before the slider and control sizes are recomputed.
            PartHelper.MaxMinWhenIntDecChange(dibMax, dibMin, (int)nudAct.Value, (int)nudBct.Value);
            CacuSlideMax();
            CacuControlWH();
        }
        /// <summary>
        /// 小数位数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudBct_ValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            Size scaleSize = CacuScaleSize();
            //横向
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudBct.Value = preSwipeInput.Bct;
                    return;
                }
            }
            else
            {
                int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudBct.Value = preSwipeInput.Bct;
                    return;
                }
            }
            // The accepted decimal count is stored first. NudDecChange then gets the same split
            // parts of digitalType as in SetMark, before the max/min limits are adjusted.
            preSwipeInput.Bct = (int)nudBct.Value;
            string[] strType = digitalType.ToString().Split(new char[] {'_'});
            PartHelper.NudDecChange(strType[1], strType[0], nudAct, nudBct);
            PartHelper.MaxMinWhenIntDecChange(dibMax, dibMin, (int)nudAct.Value, (int)nudBct.Value);
            CacuSlideMax();
            CacuControlWH();
        }
        /// <summary>
        /// 滑动导轨样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtbRailStyle_Click(object sender, EventArgs e)
        {
            // Style images come from Resource\Pic\Slide under the application root. The rail opens
            // tab page 1 of the chooser, and the slider style uses tab page 0.
            string path = Hmi.BaseTool.HMIBaseTool.Ins.Env.AppRootDir + @"Resource\Pic\Slide";
            using (ChooseStyleForm chooseStyleForm = new ChooseStyleForm(path, picKey))
            {
                chooseStyleForm.SelectIndexTabPage = 1;
                if (chooseStyleForm.ShowDialog() == DialogResult.OK)
                {
                    // picKey is replaced only when the dialog returns OK. Apply is enabled
                    // afterwards even if the dialog was cancelled.
                    picKey = chooseStyleForm.GetResIds();
                    ProcessImg();
                }
            }
            SetBtnApplyEnable(true);
        }
        /// <summary>
        /// 滑动样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtbSlideStyle_Click(object sender, EventArgs e)
        {
            string path = Hmi.BaseTool.HMIBaseTool.Ins.Env.AppRootDir + @"Resource\Pic\Slide";
            using (ChooseStyleForm chooseStyleForm = new ChooseStyleForm(path, picKey))
            {
                chooseStyleForm.SelectIndexTabPage = 0;
                if (chooseStyleForm.ShowDialog() == DialogResult.OK)
                {
                    picKey = chooseStyleForm.GetResIds();
                    ProcessImg();
                }
            }
            SetBtnApplyEnable(true);
        }
        /// <summary>
        /// 调整主标尺长度改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudPrimaryScaleLen_ValueChanged(object sender, EventArgs e)
        {
            // Runs before the loadOver check, so the secondary limit also follows the primary
            // during load. Lowering the Maximum below the current secondary value clamps that
            // value, which raises nudSecondaryScaleLen_ValueChanged.
            nudSecondaryScaleLen.Maximum = nudPrimaryScaleLen.Value-1 > 0 ? nudPrimaryScaleLen.Value-1 : 0;
            if (loadOver == false)
            {
                return;
            }
            Size scaleSize = CacuScaleSize();
            //横向
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    // Restores the last accepted primary length; setting it raises this handler
                    // again with that value.
                    nudPrimaryScaleLen.Value = preSwipeInput.PrimaryScaleLen;
                    return;
                }
            }
            else
            {
                int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudPrimaryScaleLen.Value = preSwipeInput.PrimaryScaleLen;
                    return;
                }
            }
            // Only CacuControlWH follows here, without CacuSlideMax, unlike the show and
            // digit-count handlers.
            preSwipeInput.PrimaryScaleLen = (int)nudPrimaryScaleLen.Value;
            CacuControlWH();
        }
        /// <summary>
        /// 调整次标尺长度改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudSecondaryScaleLen_ValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            // The secondary length goes through the same canvas check and, if it fails, is
            // restored from preSwipeInput.SecondaryScaleLen.
            Size scaleSize = CacuScaleSize();
            //横向
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudSecondaryScaleLen.Value = preSwipeInput.SecondaryScaleLen;
                    return;
                }
            }
            else
            {
                int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    nudSecondaryScaleLen.Value = preSwipeInput.SecondaryScaleLen;
                    return;
                }
            }
            preSwipeInput.SecondaryScaleLen = (int)nudSecondaryScaleLen.Value;
            CacuControlWH();
        }

        /// <summary>
        /// 数值字体设置改变，重新计算大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sspMarkStyle_FontValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            Size scaleSize = CacuScaleSize();
            //横向
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    // Rejected font settings are put back from the copy held in
                    // preSwipeInput.MarkStyle.
                    sspMarkStyle.SetFontProperty(preSwipeInput.MarkStyle);
                    return;
                }
            }
            else
            {
                int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                // In the vertical directions this handler also rejects a mark label whose scale
                // width alone is wider than the canvas.
                if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height || scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    sspMarkStyle.SetFontProperty(preSwipeInput.MarkStyle);
                    return;
                }
            }
            // The font properties are read back from the panel only after they pass, so
            // preSwipeInput always holds a style that fit.
            preSwipeInput.MarkStyle = sspMarkStyle.GetFontProperty();
            CacuControlWH();
        }
        /// <summary>
        /// 百分比显示字体改变，重新计算大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sspPerStyle_FontValueChanged(object sender, EventArgs e)
        {
            if (loadOver == false)
            {
                return;
            }
            Size scaleSize = CacuScaleSize();
            //横向
            if (cmbDir.SelectedIndex == 0 || cmbDir.SelectedIndex == 1)
            {
                int maxWidth = nudSlideRailWidth.Value > nudSlideWidth.Value ? (int)(nudSlideRailWidth.Value) : (int)(nudSlideWidth.Value);
                if (maxWidth + scaleSize.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    sspPerStyle.SetFontProperty(preSwipeInput.PerStyle);
                    return;
                }
            }
            else
            {
                int maxHeight = nudSlideRailHeight.Value > nudSlideHeight.Value ? (int)(nudSlideRailHeight.Value) : (int)(nudSlideHeight.Value);
                if (maxHeight + scaleSize.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("该改动将导致大小超出画布"));
                    sspPerStyle.SetFontProperty(preSwipeInput.PerStyle);
                    return;
                }
            }
            preSwipeInput.PerStyle = sspPerStyle.GetFontProperty();
            CacuControlWH();
        }
        /// <summary>
        /// 显示界面数据
        /// </summary>
        private void SetNotice()
        {
            // The before and after notice resources are loaded into their own panels.
            npBef.LoadNoticeProperty(swipeInput.ResBef);
            npAft.LoadNoticeProperty(swipeInput.ResAft);
        }

        /// <summary>
        /// 获取界面数据
        /// </summary>
        private void GetNotice()
        {
            // The control name is passed along with each notice panel when the resources are
            // built.
            swipeInput.ResBef = npBef.GetNoticeRes(swipeInput.CtrlName);
            swipeInput.ResAft = npAft.GetNoticeRes(swipeInput.CtrlName);
        }
        /// <summary>
        /// 显示界面数据
        /// </summary>
        private void SetSecurity()
        {
            // The permission settings of the model are shown in the security panel.
            securityPanel.SetSecureProperty(swipeInput.Perm);
        }

        /// <summary>
        /// 获取界面数据
        /// </summary>
        private void GetSecurity()
        {
            // The values are written into swipeInput.Perm together with the control name.
            securityPanel.GetSecureProperty(swipeInput.Perm, swipeInput.CtrlName);
        }
        /// <summary>
        /// 设置位置
        /// </summary>
        private void SetPosition()
        {
            // CacuRealRect gives the bare control rectangle. ExpandRec grows it by the area the
            // scale, mark and percentage need, using the model's values. The rectangle returned by
            // SetRectangle becomes oldRect.
            Rectangle rect = CacuRealRect();
            localPanel.SetControlSize(swipeInput);
            //扩大刻度等的范围
            Rectangle expand = swipeInput.ExpandRec(rect, swipeInput.Dir, swipeInput.ShowScale, swipeInput.ShowMark,swipeInput.ShowPer, swipeInput.Act, swipeInput.Bct, swipeInput.MarkStyle,swipeInput.PerStyle, swipeInput.SlideWidth, swipeInput.SlideHeight);
            Rectangle expand2 = localPanel.SetRectangle(expand, true);
            oldRect = expand2;
        }

        /// <summary>
        /// 获取界面数据
        /// </summary>
        private void GetPosition()
        {
            // The panel writes its size back into swipeInput; any scale, mark or percentage area
            // is handled by the methods that resize the preview.
            localPanel.GetControlSize(swipeInput);
        }
        /// <summary>
        /// 控件改变大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void localPanel_SizeChangedEvent(object sender, EventArgs e)
        {
            // Width and height are turned back into slider and rail values only after loading, and
            // only when no flag shows the resize came from code.
            if (loadOver && !isConvertWH && !isCacuWH&&!isCacuSlideWH)
            {
                CacuControlFromWH();
            }
            Rectangle rect = localPanel.GetRectangle();
            // NarrowRec undoes ExpandRec using the current control values rather than the model,
            // so the preview shows edits that are not yet saved.
            Rectangle newRect =  swipeInput.NarrowRec(rect, cmbDir.SelectedIndex, chbShowScale.Checked, chbShowMark.Checked, chbShowPer.Checked, (int)nudAct.Value, (int)nudBct.Value, sspMarkStyle.GetFontProperty(),sspPerStyle.GetFontProperty(), (int)nudSlideWidth.Value, (int)nudSlideHeight.Value);
            SwipInputPreview.SetUnitHeight(newRect.Height);
            SwipInputPreview.SetUnitWidth(newRect.Width);
            // The rail and slider sizes are pushed to the preview on every resize, before Refresh
            // repaints it.
            SwipInputPreview.SlideRailWidth = (int)nudSlideRailWidth.Value;
            SwipInputPreview.SlideRailHeight = (int)nudSlideRailHeight.Value;
            SwipInputPreview.SlideWidth = (int)nudSlideWidth.Value;
            SwipInputPreview.SlideHeight = (int)nudSlideHeight.Value;
            SwipInputPreview.Refresh();
        }

        /// <summary>
        /// 坐标改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void localPanel_PositionChangedEvent(object sender, EventArgs e)
        {
            // oldRect follows the panel's latest rectangle after a move.
            oldRect = localPanel.GetRectangle();
        }
        /// <summary>
        /// 初始化reg
        /// </summary>
        private void InitReg()
        {
            // portVarInfos is assigned only when a project is loaded; otherwise it keeps its
            // previous value.
            if (Hmi.UI.UIHelper.Ins.Project != null) portVarInfos = Hmi.UI.UIHelper.Ins.Project.PortVarsInfo;
        }
        /// <summary>
        /// 选择间接地址
        /// </summary>
        /// <param name="dataVarInfo"></param>
        /// <param name="title"></param>
        private string RegButtonClickEvent(ref DataVarInfo dataVarInfo, string title)
        {
            // The dialog is opened with the current address info and a second argument of 0.
            using (Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo frm = new Hmi.Units.CommUI.SettingForms.SetAddress.IndirectAddrInfo(dataVarInfo, 0))
            {
                frm.Text = title;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // On OK the caller's dataVarInfo is replaced through ref and the dialog's
                    // button name is returned. On any other result the method returns null and
                    // dataVarInfo is left unchanged.
                    dataVarInfo = frm.IndirectVarInfo;
                    return frm.BtnName;
                }
            }
            return null;
        }
    }
}
