/*
 * Canvas control for a numeric input field whose settings all live in one DigitalInputUnit held in
 * uintConfig, which every member reads or rewrites. When the static Config is set, it supplies the
 * default size, key image and supported resource types at construction. Edits go through a dialog
 * on a deep clone, and resizing first recomputes the text-based minimum size and then clamps to
 * it. VerifyControlProperty rebuilds the digit format string from the write variable's type and
 * the accuracy settings. OnCompile writes a keypad position into the unit, and
 * ToJsonExceptVarAndRes discards it before the base builds its JSON.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.ControlInterface;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DigitalInput {
    [Serializable]
    [ControlDefConfig("DigitalInputControl", typeof(DigitalInputControl), typeof(UnitDefCtrlConfig))]
    public class DigitalInputControl : BaseSelectedControl, INeedHandleOnCompile, IVerifyControlProperty, ISequenceHandler {
        /// <summary>
        /// Static and shared by every instance; when it is null, the sized constructor leaves size,
        /// key and resource types at their base values.
        /// </summary>
        public static UnitDefCtrlConfig Config = null; //控制分类
        /// <summary>
        /// The setter uses as, so assigning anything other than a DigitalInputUnit stores null in
        /// uintConfig.
        /// </summary>
        public override BaseProperty Property {
            get => uintConfig;
            set => uintConfig = value as DigitalInputUnit;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit() {
            return uintConfig;
        }

        public override BaseDefCtrlConfig GetConfig() {
            return Config;
        }
        DigitalInputUnit uintConfig = new DigitalInputUnit(); //控件属性encapsulation

        /// <summary>
        /// Applies none of the Config defaults; only the sized constructor consults Config.
        /// </summary>
        public DigitalInputControl() {

        }

        public DigitalInputControl(Size size) : base(size) {
            if (Config != null) {
                if (size.IsEmpty) {  //通过obj默认项填充控件的大小
                    this.Size = Config.Size;
                }
                // The first configured picture becomes the key image only while no key is set, so
                // an existing key is kept.
                if (Config.PicPaths.Count > 0) {
                    if (uintConfig.Key.IsEmpty) uintConfig.Key = Config.GetDefaultRes(0);
                }

                // A SupportTypes value of zero is treated as no restriction and widened to all
                // resource types.
                if (Config.SupportTypes != 0) {
                    SupportResType = Config.SupportTypes;
                } else {
                    SupportResType = SupportResTypes.All;
                }
            }
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false) {//属性窗口
            // The dialog edits a deep clone, so cancelling leaves uintConfig untouched; the keypad
            // index is read first so that a change can be detected after OK.
            DigitalInputUnit newObj = ObjectClone.DeepClone(uintConfig);
            int oldKeypadIdx = newObj.KeyMethod.KeypadRes.KeyPadIdx;
            UpdatePropertyDel update = new UpdatePropertyDel(this.DoUpdateProperty);
            using (DigitalInputForm frmColumnSetting = new DigitalInputForm(newObj, update, isOnCreat)) {
                if (frmColumnSetting.ShowDialog() == DialogResult.OK) {
                    UpdateProperty(frmColumnSetting.DigitalInputObject);
                    if (oldKeypadIdx != frmColumnSetting.DigitalInputObject.KeyMethod.KeypadRes.KeyPadIdx) {
                        // After a keypad change, this control's name is removed from the old
                        // keypad window's usage entry keyed by its own window number, but only if
                        // that number is still a project window; every other entry is skipped.
                        var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(oldKeypadIdx) as HMIWindow_V2;
                        if (win != null && win.UsedCtrls.Count > 0) {
                            foreach (var item in win.UsedCtrls) {
                                if (!ProjectControl.Instance.ProjectPagesControl.ContainWin(item.Key)) {

                                    continue;
                                } else if (item.Key == WinNo) {  //自定键盘
                                    win.UsedCtrls[WinNo].Remove(CtrlName);

                                } else continue;
                            }
                        }
                    }
                } else {
                    // Cancel returns false without reaching the base handler.
                    newObj = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size) {
            // The minimum is recomputed first so the clamp uses the current format string and
            // font; a requested 30 by 10 with a minimum of 40 by 20 becomes 40 by 20, while 80 by
            // 30 stays as it is.
            CacuMinSize(Rect);
            uintConfig.Width = Math.Max(size.Width, uintConfig.MinSize.Width);
            uintConfig.Height = Math.Max(size.Height, uintConfig.MinSize.Height);
            if (uintConfig.TextStyle.Fonts.AutoSize) {
                // The 1-by-1 bitmap only supplies a Graphics for measuring; the font size is refit
                // to the clamped width and height.
                using (var bmp = new Bitmap(1, 1)) {
                    using (var g = Graphics.FromImage(bmp)) {
                        uintConfig.TextStyle.Fonts.Size = PartHelper.GetFontSize(g, uintConfig.FmtStr, uintConfig.TextStyle.Fonts, uintConfig.Width, uintConfig.Height);
                    }
                }
            }
            // The key image is resized to the clamped size.
            ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.Key, new Size(uintConfig.Width, uintConfig.Height));
            base.OnSizeChanged(size);
        }

        public override void CacuMinSize(Rectangle rectangle) {
            base.CacuMinSize(rectangle);
            using (var bmp = new Bitmap(1, 1)) {
                using (var g = Graphics.FromImage(bmp)) {
                    // Auto-size fonts are measured at a fixed size of 4, used as is when the
                    // project font unit is 0 and passed through PxToPt otherwise; fixed fonts are
                    // measured at their own size.
                    float size = uintConfig.TextStyle.Fonts.Size;
                    if (uintConfig.TextStyle.Fonts.AutoSize) {
                        size = ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0 ? 4 : ConvertHelper.PxToPt(4);
                    }
                    // The minimum is the extent of FmtStr, so it grows with the digit count set by
                    // VerifyControlProperty.
                    uintConfig.MinSize = PartHelper.GetTextSize(g, uintConfig.FmtStr, uintConfig.TextStyle.Fonts.Name, size);
                }
            }
        }

        /// <summary>
        /// The control is rendered first and the base drawing follows, so base output lands on top;
        /// the device-context overload keeps the same order.
        /// </summary>
        public override void Draw(Graphics g) {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc) {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        public void OnCompile() {
            int width = UIHelper.Ins.Project.Setting.ScreenWidth;
            int height = UIHelper.Ins.Project.Setting.ScreenHeight;
            // The canvas offset is computed from the screen size, passed as height then width, and
            // subtracted so the rectangle is relative to it.
            Point ctxLocation = CanvasConfig.CaculateCtxLocation(height, width);

            var rect = new Rectangle(uintConfig.X - ctxLocation.X, uintConfig.Y - ctxLocation.Y, uintConfig.Width, uintConfig.Height);
            // The keypad position depends on this rectangle, the alignment, the keypad window
            // index and the control's own window number.
            var keyPos = PartHelper.GetKeypadPos(rect, uintConfig.KeyMethod.KeypadRes.KeypadAlign, uintConfig.KeyMethod.KeypadRes.KeyPadIdx, uintConfig.WinNo);
            uintConfig.KeyMethod.KeypadRes.KeyPadPos.X = keyPos.X;
            uintConfig.KeyMethod.KeypadRes.KeyPadPos.Y = keyPos.Y;
        }

        public override void OnFontManager(Dictionary<string, string> fonts) {
            // Only digits, sign and decimal characters, an asterisk, a space and Latin letters are
            // passed to the font manager together with the text style.
            string chars = "0123456789.-+* ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            FontHelper.FontManager(fonts, chars, uintConfig.TextStyle);
        }

        public override List<StringStyle> GetStringStyle() {
            return new List<StringStyle>() {
                uintConfig.TextStyle,
            };
        }

        public override void SetStringStyle(List<StringStyle> styles) {
            // A null or empty list is ignored; otherwise only the first style is kept here, while
            // the base still receives the whole list.
            if (styles == null || styles.Count == 0) {
                return;
            }
            uintConfig.TextStyle = styles[0];
            base.SetStringStyle(styles);
        }

        public void VerifyControlProperty(Graphics g) {
            var data = (VarDataTypes)uintConfig.WriteVar.VarInfo.DataType;
            var fmt = (DigitalFmts)uintConfig.WriteVar.VarInfo.DataFmt;
            // The integer digit limit comes from the names of the write variable's data format and
            // data type.
            var integerNum = ConvertHelper.NumericLen(fmt.ToString(), data.ToString());
            var decimalNum = uintConfig.Accuracy.Bct;
            // Act plus Bct is kept within the limit: with a limit of 5, Act 3 and Bct 4 give Bct 2
            // and FmtStr 000.00; Act of 5 or more sets Act to 5 and Bct to 0, giving 00000.
            if (uintConfig.Accuracy.Act < integerNum) {
                if (uintConfig.Accuracy.Act + uintConfig.Accuracy.Bct > integerNum) {
                    decimalNum = integerNum - uintConfig.Accuracy.Act;
                }
            } else {
                uintConfig.Accuracy.Act = integerNum;
                decimalNum = 0;
            }
            uintConfig.Accuracy.Bct = decimalNum;
            uintConfig.FmtStr = new string('0', uintConfig.Accuracy.Act);
            if (uintConfig.Accuracy.Bct > 0) {
                uintConfig.FmtStr = uintConfig.FmtStr + string.Format(".{0}", new string('0', uintConfig.Accuracy.Bct));
            }
            // For a float format with decimals, and only when FmtVer is above 10104, the limits
            // are scaled by 10^Bct if every one of them is a whole number. For example, 12 with
            // Bct 2 becomes 1200. One fractional value skips all the scaling.
            if (uintConfig.Accuracy.Bct > 0 && uintConfig.WriteVar.VarInfo.DataFmt == (short)DigitalFmts.Float) {
                if (UIHelper.Ins.Project.Info.FmtVer > 10104) {
                    if (uintConfig.WarnUpper.Num == (Int64)uintConfig.WarnUpper.Num && uintConfig.WarnLower.Num ==
                        (Int64)uintConfig.WarnLower.Num &&
                        (uintConfig.NovUpperSrcInput == null || uintConfig.NovUpperSrcInput.Num == (Int64)uintConfig.NovUpperSrcInput.Num) &&
                        (uintConfig.NovLowerSrcInput == null || uintConfig.NovLowerSrcInput.Num == (Int64)uintConfig.NovLowerSrcInput.Num) &&
                        (uintConfig.NovUpperResInput == null || uintConfig.NovUpperResInput.Num == (Int64)uintConfig.NovUpperResInput.Num) &&
                        (uintConfig.NovLowerResInput == null || uintConfig.NovLowerResInput.Num == (Int64)uintConfig.NovLowerResInput.Num) &&
                        (uintConfig.NovUpperSrc == null || uintConfig.NovUpperSrc.Num == (Int64)uintConfig.NovUpperSrc.Num) &&
                      (uintConfig.NovLowerSrc == null || uintConfig.NovLowerSrc.Num == (Int64)uintConfig.NovLowerSrc.Num) &&
                      (uintConfig.NovUpperRes == null || uintConfig.NovUpperRes.Num == (Int64)uintConfig.NovUpperRes.Num) &&
                        (uintConfig.NovLowerRes == null || uintConfig.NovLowerRes.Num == (Int64)uintConfig.NovLowerRes.Num)) {
                        uintConfig.WarnUpper.Num = uintConfig.WarnUpper.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        uintConfig.WarnLower.Num = uintConfig.WarnLower.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovUpperSrcInput != null) uintConfig.NovUpperSrcInput.Num = uintConfig.NovUpperSrcInput.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovLowerSrcInput != null) uintConfig.NovLowerSrcInput.Num = uintConfig.NovLowerSrcInput.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovUpperResInput != null) uintConfig.NovUpperResInput.Num = uintConfig.NovUpperResInput.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovLowerResInput != null) uintConfig.NovLowerResInput.Num = uintConfig.NovLowerResInput.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovUpperSrc != null) uintConfig.NovUpperSrc.Num = uintConfig.NovUpperSrc.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovLowerSrc != null) uintConfig.NovLowerSrc.Num = uintConfig.NovLowerSrc.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovUpperRes != null) uintConfig.NovUpperRes.Num = uintConfig.NovUpperRes.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        if (uintConfig.NovLowerRes != null) uintConfig.NovLowerRes.Num = uintConfig.NovLowerRes.Num * Math.Pow(10, uintConfig.Accuracy.Bct);
                        // After scaling, the page is registered as changed and the project is
                        // marked as edited.
                        ProjectManager.Ins.RegisterChangedPage(uintConfig.WinNo, false);
                        ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
                    }
                }
            }

            // An enabled warning style with neither side set is switched off; if only one side is
            // missing, it gets a new WarnStyle with color 255 for the upper side or 65535 for the
            // lower side.
            if (uintConfig.IsWarnStyleUsed) {
                if (uintConfig.WarnStyleUpper == null && uintConfig.WarnStyleLower == null)
                    uintConfig.IsWarnStyleUsed = false;
                else if (uintConfig.WarnStyleUpper == null)
                    uintConfig.WarnStyleUpper = new Hmi.Project.Units.Style.WarnStyle() { Color = 255 };
                else if (uintConfig.WarnStyleLower == null)
                    uintConfig.WarnStyleLower = new Hmi.Project.Units.Style.WarnStyle() { Color = 65535 };


            }
            // The index is read before it may be replaced with 25010 for a window holding a camera
            // or video, so the usage registration below uses the original index.
            int winno = uintConfig.KeyMethod.KeypadRes.KeyPadIdx;
            if (PartHelper.IsContainCameraOrVideo(winno)) {
                uintConfig.KeyMethod.KeypadRes.KeyPadIdx = 25010;
            }
            ProjectControl.Instance.ProjectPagesControl.AddWinUsedCtrl(winno, uintConfig.CtrlName, uintConfig.WinNo);
        }

        public void UpdateSequence(Dictionary<int, List<SequenceItem>> groups) {
            if (groups == null)
                return;
            // Null groups, a GroupId of -2 or below, or an id absent from groups leave
            // SequenceGroups unchanged; otherwise it becomes a new dictionary holding only this
            // group, which shares the caller's list.
            if (uintConfig.Sequence.GroupId <= -2)//自定义值
                return;
            if (!groups.ContainsKey(uintConfig.Sequence.GroupId))
                return;
            uintConfig.SequenceGroups = new Dictionary<int, List<SequenceItem>>() {{uintConfig.Sequence.GroupId, groups[uintConfig.Sequence.GroupId] } } ;
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false) {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // After the base copy, the write and read variables are copied with the same offset
            // and segment numbers.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef> { uintConfig.WriteVar, uintConfig.ReadVar }, offsetNumber, segmentNumber, false);
        }

        protected override string ToJsonExceptVarAndRes() {
            // The position set by OnCompile is replaced with a new KeypadPos before the base
            // serializes.
            uintConfig.KeyMethod.KeypadRes.KeyPadPos = new KeypadPos(); //playOn需要
            return base.ToJsonExceptVarAndRes();
        }
    }
}
