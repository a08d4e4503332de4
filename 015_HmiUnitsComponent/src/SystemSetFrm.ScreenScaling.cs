/*
 * Rescales a project to the screen model picked in the system settings form, and fills the form's
 * model description, interaction and scanner parts. UpdateScreensAndShapes turns the old and new
 * resolutions into width and height ratios and writes the new size into the project settings. It
 * then resizes user screens and screen templates and, unless fixed mode is chosen, scales each
 * shape's fonts, size and position, marking each page changed. Last, it refreshes open workbenches
 * through UpdateTopAndBottomWindows. UpdateShapesKeypad separately repoints input controls whose
 * keypad window is too big, and ModifyModelDesc uses reflection over the model description to list
 * its hardware details.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Modules.Units.NewPrjModel;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.Units.Component.CharacterInput;
using Hmi.Units.Component.ChineseInput;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.UI.MainWin;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {
        /// <summary>
        /// Walks every shape in the project and, for Chinese-input and character-input controls
        /// only, replaces their keypad window id via SwitchKeyBoard. The candidates are the user
        /// windows flagged UsedAsKeypad, and the width and height given are the new screen bounds.
        /// All other shapes are left alone.
        /// </summary>
        private void UpdateShapesKeypad(int width,int height)
        {
            var winList = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserWindow).Where(win=>win.UsedAsKeypad).ToList();
            if (winList != null)
            {
                foreach(BaseShape shape in Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.EnumlateAllShape())
                {
                    ChineseInputControl ctlChineseInput = shape as Hmi.Units.Component.ChineseInput.ChineseInputControl;
                    if(ctlChineseInput != null)
                    {
                        var unitChineseInput = ctlChineseInput.Property as Hmi.Units.Component.ChineseInput.ChineseInputUnit;
                        // The id is written back whatever SwitchKeyBoard returns, so an unchanged
                        // id is simply stored again.
                        unitChineseInput.KeyMethod.KeypadRes.KeyPadIdx = SwitchKeyBoard(winList, unitChineseInput.KeyMethod.KeypadRes.KeyPadIdx, width, height);
                    }
                    else
                    {
                        var ctlCharacterInput = shape as CharacterInputControl;
                        if (ctlCharacterInput != null)
                        {
                            var unitCharacterInput = ctlCharacterInput.Property as CharacterInputUnit;
                            unitCharacterInput.KeyMethod.KeypadRes.KeyPadIdx = SwitchKeyBoard(winList, unitCharacterInput.KeyMethod.KeypadRes.KeyPadIdx, width, height);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Picks a keypad window that fits a width x height screen. Only ids above 25000 are looked
        /// at, and only when that window is found and is wider or taller than the screen. Then the
        /// first window strictly smaller on both axes whose name contains "KeyBoard_Asc" is taken.
        /// Example on a 640x480 screen: an 800x480 keypad triggers the search, a 600x300
        /// "KeyBoard_Asc" window qualifies, and a 640x400 one does not because 640 is not below
        /// 640. In every other case the input id is returned.
        /// </summary>
        private int SwitchKeyBoard(List<HMIWindow> keypadWins, int keypadWinNo, int width, int height)
        {
            if (keypadWinNo > 25000)
            {
                var keypadWin = keypadWins.Find(w => w.WinId == keypadWinNo);
                // An id that is not among keypadWins gives null here, and the id is kept.
                if (keypadWin != null && (keypadWin.Size.W > width || keypadWin.Size.H > height))
                {
                    var newWin = keypadWins.Find(w => w.Size.W < width && w.Size.H < height && w.WinName.Contains("KeyBoard_Asc"));
                    if (newWin != null)
                    {
                        return newWin.WinId;
                    }
                }
            }
            return keypadWinNo;
        }

        /// <summary>
        /// Applies the model chosen in cmbModel to the whole project. It derives scale ratios,
        /// resizes screens and templates, scales their shapes, then repaints open editors. The
        /// same-size check returns before anything is modified.
        /// </summary>
        private void UpdateScreensAndShapes()
        {
            HMIDesc selDesc = cmbModel.SelectedItem as HMIDesc;
            int newWidth = selDesc.Width;
            int newHeight = selDesc.Height;
            if (newWidth == prjSet.ScreenWidth && newHeight == prjSet.ScreenHeight)
                return;
            //计算宽高缩放比例
            int oldWidth = Math.Max(prjSet.ScreenWidth, prjSet.ScreenHeight);
            int oldHeight = Math.Min(prjSet.ScreenWidth, prjSet.ScreenHeight);
            // Ratios compare long side to long side and short side to short side, so orientation
            // does not matter here. Example: old 800x480 and new 1024x600 give widthProp =
            // 1024/800 = 1.28 and heightProp = 600/480 = 1.25.
            float widthProp = (float)Math.Max(selDesc.Width, selDesc.Height) / oldWidth;
            float heightProp = (float)Math.Min(selDesc.Width, selDesc.Height) / oldHeight;
            // rdoPropSmall sets both ratios to the smaller one (1.25 above) and rdoPropLarge sets
            // both to the larger (1.28), so the aspect ratio is kept. With neither checked, each
            // axis stretches on its own.
            if (rdoPropSmall.Checked)
            {
                widthProp = widthProp > heightProp ? heightProp : widthProp;
                heightProp = widthProp;
            }
            else if (rdoPropLarge.Checked)
            {
                widthProp = widthProp > heightProp ? widthProp : heightProp;
                heightProp = widthProp;
            }
            // The ratios were computed for the long and short sides, so vertical orientations swap
            // them to map the long side onto height. In the example widthProp becomes 1.25 and
            // heightProp 1.28.
            if (rdoVertical.Checked || rdoVerticalOverturn.Checked)
            {
                var temp = widthProp;
                widthProp = heightProp;
                heightProp = temp;
            }

            // The new resolution is stored in the project setting and its selected series before
            // any window is touched.
            var prjSetting = Hmi.UI.UIHelper.Ins.Project.Setting;
            prjSetting.ScreenWidth = newWidth;
            prjSetting.ScreenHeight = newHeight;
            prjSetting.SelSeries.Width = newWidth;
            prjSetting.SelSeries.Height = newHeight;

            {
                // Screens and templates go through one loop, with all user screens first and then
                // all templates.
                var wins = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserScreen).ToList();
                wins.AddRange(Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.ScreenTemplate));
                foreach (HMIWindow win in wins)
                {
                    // A user screen always takes exactly the new resolution, both as window size
                    // and as content size.
                    if (win.WinType == PageType.UserScreen)
                    {
                        LoggingService.Debug(String.Format("{0}({1}, {2}) => ({3}, {4})", win.WinName, win.pageConfig.cfg.CtxWidth, win.pageConfig.cfg.CtxHeight, newWidth, newHeight));
                        win.Size = new Hmi.Project.Units.Tools.SizeFormat() { W = newWidth, H = newHeight };
                        win.pageConfig.cfg.CtxWidth = newWidth;
                        win.pageConfig.cfg.CtxHeight = newHeight;
                    }
                    else if (win.WinType == PageType.ScreenTemplate)
                    {
                        //模板需要计算尺寸和起始位置
                        int width = (int)Math.Round(win.Size.W * widthProp, 0);
                        // A template is scaled by the ratios and rounded. Its sides are then
                        // swapped when the orientation radio disagrees with prjSet.DirScreen:
                        // DirScreen 0 or 2 with a vertical choice, or 1 or 3 with a horizontal
                        // choice. Example: 400x200 scaled by 1.0 becomes 200 wide and 400 tall.
                        int height = (int)Math.Round(win.Size.H * heightProp, 0);
                        if ((prjSet.DirScreen == 0 || prjSet.DirScreen == 2) && (rdoVertical.Checked || rdoVerticalOverturn.Checked) ||
                            ((prjSet.DirScreen == 1 || prjSet.DirScreen == 3) && (rdoHorizontal.Checked || rdoHorizontalOverturn.Checked)))
                        {
                            int temp = width;
                            width = height;
                            height = temp;
                        }
                        // Clamping keeps a template no larger than the new screen on either axis.
                        if (width > newWidth)
                        {
                            width = newWidth;
                        }
                        if (height > newHeight)
                        {
                            height = newHeight;
                        }
                        win.Size = new Hmi.Project.Units.Tools.SizeFormat() { W = width, H = height };
                        win.pageConfig.cfg.CtxWidth = win.Size.W;
                        win.pageConfig.cfg.CtxHeight = win.Size.H;
                        // WinPosition 0 centres the template. Example: newWidth 1024 and template
                        // width 600 give x = 212. Any other value scales the stored offset by the
                        // ratios instead.
                        if (win.pageConfig.WinPosition == 0)
                        {
                            win.pageConfig.WinViewPos_x = (newWidth - win.pageConfig.cfg.CtxWidth) / 2;
                            win.pageConfig.WinViewPos_y = (newHeight - win.pageConfig.cfg.CtxHeight) / 2;
                        }
                        else
                        {
                            win.pageConfig.WinViewPos_x = (int)Math.Round(win.pageConfig.WinViewPos_x * widthProp, 0);
                            win.pageConfig.WinViewPos_y = (int)Math.Round(win.pageConfig.WinViewPos_y * heightProp, 0);
                        }
                    }
                    LoggingService.Debug(String.Format("{0}缩放完成 : ({1}, {2})", win.WinName, win.pageConfig.cfg.CtxWidth, win.pageConfig.cfg.CtxHeight));
                    // In fixed mode, window sizes have already changed but shapes are not scaled.
                    // The continue also skips RegisterChangedPage for this window.
                    if (rdoFix.Checked)
                    {
                        LoggingService.Debug(win.WinName + "固定模式, 无需缩放");
                        continue;
                    }
                    foreach (var shape in win.shapes)
                    {
                        // A public shape is skipped entirely (fonts, size and position) when the
                        // current ObvitecId is a user screen and the shape's WinNo differs from
                        // that id.
                        if (shape.IsPublic && Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.IsUserScreen(Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecId) && (shape.WinNo != Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecId))
                        {
                            continue;
                        }
                        // Fonts are scaled on the shape itself when it is a BaseSelectedControl,
                        // otherwise on each child of a UnionShape.
                        var ctlModifyShape = shape as Hmi.UI.BaseSelectedControl;
                        if (ctlModifyShape != null)
                        {
                            ScaledFontSize(ctlModifyShape, widthProp, heightProp);
                        }
                        else
                        {
                            var ctlUnionShape = shape as UnionShape;
                            if (ctlUnionShape != null)
                            {
                                foreach (BaseShape subShape in ctlUnionShape.shapes)
                                {
                                    ScaledFontSize(subShape as BaseSelectedControl, widthProp, heightProp);
                                }
                            }
                        }
                        

                        //某些公共图形窗口中没有，遍历所有图形不会找到，因此特殊处理
                        if (shape.IsPublic && Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.IsUserScreen(Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecId) && (shape.WinNo == Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecId))
                        {
                            // Other shapes sharing this PublicId get their fonts scaled too. The
                            // shape itself is skipped because it was handled above. These copies
                            // get no size or position scaling here.
                            var commShape = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(shape.PublicId);
                            if ((commShape != null) && (commShape.Count > 0))
                            {
                                foreach (var panel in commShape)
                                {
                                    if (panel == shape)
                                    {
                                        continue;
                                    }
                                    else if (panel is UnionShape unionShape)
                                    {
                                        foreach (BaseShape subShape in unionShape.shapes)
                                        {
                                            ScaledFontSize(subShape as BaseSelectedControl, widthProp, heightProp);
                                        }
                                    }
                                    else
                                    {
                                        var panelControl = panel as BaseSelectedControl;
                                        if (panelControl != null)
                                        {
                                            ScaledFontSize(panelControl, widthProp, heightProp);
                                        }
                                    }
                                }
                            }
                        }

                        // Size is scaled before position, because the position clamp uses the new
                        // size.
                        ScaledShapeSize(shape, widthProp, heightProp);
                        // The window's content rectangle bounds the scaled position.
                        ScaledShapePosition(shape, widthProp, heightProp, win.pageConfig.cfg.Rect);
                        // Shapes implementing IResizeNotifyControl are told only after both size
                        // and position are final.
                        var resizeShape = shape as Hmi.OBVITEC.Core.Comm.IResizeNotifyControl;
                        if (resizeShape!= null)
                        {
                            resizeShape.ResizeNotify();
                        }
                    }
                    // Each window that reaches this point is registered as a changed page.
                    ProjectManager.Ins.RegisterChangedPage(win.WinId, false);
                }
            }
            // Open editors are refreshed only once, after every window has been processed.
            UpdateTopAndBottomWindows();
            return;
        }

        /// <summary>
        /// Scales every string style of a control by the smaller ratio, so text follows the tighter
        /// axis. With both ratios at 1 nothing changes. When FontUnit is not 0, sizes are converted
        /// from points to pixels, scaled, clamped to the Min/MaxFontSize range and converted back.
        /// Example with FontUnit 0: 12 at ratios 1.28 and 1.25 becomes round(12 x 1.25) = 15.
        /// </summary>
        private void ScaledFontSize(BaseSelectedControl control, float widthProp, float heightProp)
        {
            if (widthProp == 1 && heightProp == 1)
            {//当缩放比例为1时，不重绘图形对象
            }
            else
            {
                int FontUnit = Hmi.Project.Control.ProjectControl.Instance.ProjectInfoControl.GetFontUnit();
                var stings = control.GetStringStyle();
                foreach (var st in stings)
                {
                    // With multi-style on, the first multi-style's size is the reference. The
                    // result is then written to the main font and to every multi-style, so they
                    // all end up the same size.
                    float fontsize = st.MultiStyleUsed ? st.MutiStyles[0].Fonts.Size : st.Fonts.Size;
                    float sizepixel =  FontUnit == 0 ? fontsize : ConvertHelper.PtToPx(fontsize);
                    sizepixel = (float)Math.Round(sizepixel * Math.Min(widthProp, heightProp), 0);

                    //字号越界的情况调整
                    if (sizepixel < ConstValueBase.MinFontSize)
                        sizepixel = ConstValueBase.MinFontSize;
                    else if (sizepixel > ConstValueBase.MaxFontSize)
                        sizepixel = ConstValueBase.MaxFontSize;
                    st.Fonts.Size = FontUnit == 0 ? sizepixel : ConvertHelper.PxToPt(sizepixel);

                    // MutiStyles can be null when multi-style is not used, hence the check before
                    // the loop.
                    if (st.MutiStyles != null)
                    {
                        foreach (var muti in st.MutiStyles)
                        {
                            muti.Fonts.Size = FontUnit == 0 ? sizepixel : ConvertHelper.PxToPt(sizepixel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales a shape's size in place. With both ratios at 1 nothing changes. Otherwise
        /// CacuMinSize runs first so MinSize reflects the current rect, and each axis is scaled
        /// only if the property allows resizing on it, never below MinSize. Example: width 100,
        /// ratio 0.5 and minimum 60 give 60. IsOnlySquare 1 forces both sides to the larger one and
        /// 2 to the smaller one.
        /// </summary>
        private void ScaledShapeSize(BaseShape shape, float widthProp, float heightProp)
        {
            if (widthProp==1 && heightProp == 1)
            {//当缩放比例为1时，不重绘图形对象
            }
            else
            {
                shape.CacuMinSize(shape.Rect);
                BaseProperty tempProperty = shape.Property;
                // The rect is captured before Size changes, so that OnResized receives both the
                // old and the new bounds.
                var orgRect = shape.Rect;

                if (tempProperty.EnableResizeX())
                {
                    tempProperty.Size.Width = Math.Max(tempProperty.MinSize.Width, (int)Math.Round(tempProperty.Size.Width*widthProp, 0));
                }

                if (tempProperty.EnableResizeY())
                {
                    tempProperty.Size.Height = Math.Max(tempProperty.MinSize.Height, (int)Math.Round(shape.Size.Height*heightProp, 0));
                }

                if (tempProperty.IsOnlySquare == 1)
                {
                    tempProperty.Size.Height = tempProperty.Size.Width = Math.Max(tempProperty.Size.Width, tempProperty.Size.Height);
                }
                else if (tempProperty.IsOnlySquare == 2)
                {
                    tempProperty.Size.Height = tempProperty.Size.Width = Math.Min(tempProperty.Size.Width, tempProperty.Size.Height);
                }

                //改变自身的尺寸后必须调用
                shape.OnResized(orgRect, shape.Rect);
            }
        }

        /// <summary>
        /// Scales a shape's position about the point (150, 150) rather than the origin, then keeps
        /// it inside rect. Example: X 350 with widthProp 0.5 gives (350 - 150) x 0.5 + 150 = 250.
        /// The clamping runs even when both ratios are 1.
        /// </summary>
        private void ScaledShapePosition(BaseShape shape, float widthProp, float heightProp, Rectangle rect)
        {
            BaseProperty tempProperty = shape.Property;
            Point orgPosition = shape.Position;
            
            if ((widthProp != 1)||(heightProp != 1))
            {
                tempProperty.Position.X = (int)Math.Round((tempProperty.Position.X - 150) * widthProp + 150, 0);
                tempProperty.Position.Y = (int)Math.Round((tempProperty.Position.Y - 150) * heightProp + 150 , 0);
            }

            // On each axis only one bound is enforced. A shape left of rect.X moves to rect.X;
            // otherwise one whose far edge passes rect.Width or rect.Height is moved back so that
            // edge sits on it.
            if (tempProperty.Position.X < rect.X)
            {
                tempProperty.Position.X = rect.X;
            }
            else if (tempProperty.Position.X + tempProperty.Size.Width > rect.Width)
            {
                tempProperty.Position.X = rect.Width - tempProperty.Size.Width;
            }

            if (tempProperty.Position.Y < rect.Y)
            {
                tempProperty.Position.Y = rect.Y;
            }
            else if (tempProperty.Position.Y + tempProperty.Size.Height > rect.Height)
            {
                tempProperty.Position.Y = rect.Height - tempProperty.Size.Height;
            }

            // The offset is measured from the position captured before scaling. OnPositionChanged
            // fires only when the shape actually moved.
            int dx = tempProperty.Position.X - orgPosition.X;
            int dy = tempProperty.Position.Y - orgPosition.Y;
            if (dx != 0 || dy != 0)
            {
                //改变自身在窗口中的位置后必须调用
                shape.OnPositionChanged(dx, dy);
            }
        }

        /// <summary>
        /// Refreshes every open workbench whose window has a top or bottom template window. Windows
        /// without either are skipped. The shapes of the present template windows are fetched
        /// again, null is passed for a missing one, and then the editor's shape set is replaced and
        /// repainted.
        /// </summary>
        private void UpdateTopAndBottomWindows()
        {
            foreach (BDocWindow doc in HMICore.Ins.Frame.IMainForm.GetMainDocs())
            {
                var wp = doc as WorkbenchFrm;
                if (wp != null)
                {
                    var win = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(wp.WinId);
                    if (win == null || (win.Tempelement.TopWinId == 0 && win.Tempelement.BottomWinId == 0))
                    {
                        continue;
                    }
                    XList<BaseShape> topShapes = null;
                    if (win.Tempelement.TopWinId != 0)
                    {
                        topShapes = wp.GetWinShapes(win.Tempelement.TopWinId, win);
                    }
                    XList<BaseShape> bottomShapes = null;
                    if (win.Tempelement.BottomWinId != 0)
                    {
                        bottomShapes = wp.GetWinShapes(win.Tempelement.BottomWinId, win);
                    }
                    wp.OBVITEC.ObvitecCore.SetAllShapes(win.XShapes, topShapes, bottomShapes);
                    wp.OBVITEC.ObvitecCore.InvalidateAllShapes();
                }
            }
        }

        /// <summary>
        /// Rebuilds the ScreenDescribe list from the model description's public properties by
        /// reflection. Each recognised property name adds one localized line, in the order the
        /// properties are returned. PC models omit screen size, colour, brightness, memory and
        /// storage. HmiPortDesc is expanded by GetDeviceJsonDesc.
        /// </summary>
        private void ModifyModelDesc(HMIDesc desc)
        {
            Type type = desc.GetType();
            PropertyInfo[] infos = type.GetProperties();
            ScreenDescribe.Items.Clear();
            foreach (PropertyInfo info in infos)
            {
                string propName = info.Name;
                object value = info.GetValue(desc, null);
                switch (propName)
                {
                    case "ScreenModel":
                        AddDesc(LanguageHelper.Ins.GetValueFromText("显示器型号") + string.Format(" : {0}", value));
                        break;
                    case "ScreenSize":
                        if (!desc.IsPC)
                        {
                            AddDesc(LanguageHelper.Ins.GetValueFromText("屏幕尺寸") + string.Format(" : {0}", value));
                        }
                        break;
                    case "Resolution":
                        // The horizontal radios show Width x Height; any other orientation shows
                        // the two values swapped.
                        if (rdoHorizontal.Checked || rdoHorizontalOverturn.Checked)
                            AddDesc(LanguageHelper.Ins.GetValueFromText("分辨率") + string.Format(" : {0} x {1}", desc.Width, desc.Height));
                        else
                            AddDesc(LanguageHelper.Ins.GetValueFromText("分辨率") + string.Format(" : {0} x {1}", desc.Height, desc.Width));
                        break;
                    case "Color":
                        if (!desc.IsPC)
                        {
                            AddDesc(LanguageHelper.Ins.GetValueFromText("色   彩") + string.Format(" : {0}", value));
                        }
                        break;
                    case "Brightness":
                        if (!desc.IsPC)
                        {
                            AddDesc(LanguageHelper.Ins.GetValueFromText("亮   度") + string.Format(" : {0}", value));
                        }
                        break;
                    case "Memory":
                        if (!desc.IsPC)
                        {
                            AddDesc(LanguageHelper.Ins.GetValueFromText("内   存") + string.Format(" : {0}MB", value));
                        }
                        break;
                    case "Storage":
                        if (!desc.IsPC)
                        {
                            AddDesc(LanguageHelper.Ins.GetValueFromText("存   储") + string.Format(" : {0}MB", value));
                        }
                        break;
                    case "HmiPortDesc":
                        GetDeviceJsonDesc(value, desc.IsPC);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reflects over the port description and adds one line per known property. A value of -1
        /// hides USB, sound, WiFi and 4G, as does a PC model. ComDesc and NetDesc are passed on
        /// without the PC check, so they also appear for PC models.
        /// </summary>
        void GetDeviceJsonDesc<T>(T value,bool isPC)
        {
            Type type = value.GetType();
            PropertyInfo[] infos = type.GetProperties();
            foreach (PropertyInfo info in infos)
            {
                string propName = info.Name;
                object valuePro = info.GetValue(value, null);

                switch (propName)
                {
                    case "USB_A":
                        if (!valuePro.Equals(-1) && !isPC)
                        {
                            // USB ports come as a bit mask: bit 0 for USB-A, bit 1 for USB-B and
                            // bit 2 for USB-C. Example: 5 (binary 101) gives "USB-A/USB-C".
                            int tmpvalue = Convert.ToInt32(valuePro);
                            AddDesc(string.Format("{0} : {1}{2}{3}",
                                LanguageHelper.Ins.GetValueFromText("USB口"),
                                ((tmpvalue & 1) == 1) ? "USB-A" : "",
                                ((tmpvalue >> 1 & 1) == 1) ? "/USB-B" : "",
                                ((tmpvalue >> 2 & 1) == 1) ? "/USB-C" : ""
                                ));
                        }
                        break;
                    case "ComDesc":
                        GetComdesc(valuePro);
                        break;
                    case "NetDesc":
                        GetNetDesc(valuePro);
                        break;
                    case "Sound":
                        if (!valuePro.Equals(-1) && !isPC)
                        {
                            // 0 means no audio and any other value means audio is present.
                            if (valuePro.Equals(0))
                                AddDesc(LanguageHelper.Ins.GetValueFromText("音   频 : 无"));
                            else
                                AddDesc(LanguageHelper.Ins.GetValueFromText("音   频 : 有"));
                        }
                        break;
                    case "WiFi":
                        if (!valuePro.Equals(-1) && !isPC)
                        {
                            // For WiFi and 4G alike, 0 means none and any other value means
                            // optional.
                            if (valuePro.Equals(0))
                                AddDesc(LanguageHelper.Ins.GetValueFromText("WiFi : 无"));
                            else
                                AddDesc(LanguageHelper.Ins.GetValueFromText("WiFi : 选配"));
                        }
                        break;
                    case "FourG":
                        if (!valuePro.Equals(-1) && !isPC)
                        {
                            if (valuePro.Equals(0))
                                AddDesc(LanguageHelper.Ins.GetValueFromText("4G : 无"));
                            else
                                AddDesc(LanguageHelper.Ins.GetValueFromText("4G : 选配"));
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Expects a dictionary of port name to PortDescribe. Each port's properties are read by
        /// reflection to reach TypeDesc, and a "name : TypeDesc" line is added for every port whose
        /// TypeDesc is not null.
        /// </summary>
        void GetComdesc<T>(T subvalue)
        {
            Dictionary<string, PortDescribe> comtemp = subvalue as Dictionary<string, PortDescribe>;
            foreach (string key in comtemp.Keys)
            {
                Type comtype = comtemp[key].GetType();
                PropertyInfo[] comsubinfos = comtype.GetProperties();
                foreach (PropertyInfo subinfo in comsubinfos)
                {
                    string subPropName = subinfo.Name;
                    object supValue = subinfo.GetValue(comtemp[key], null);
                    switch (subPropName)
                    {
                        case "TypeDesc":
                            if(supValue!=null)
                                AddDesc(string.Format("{0} : {1}", key, supValue));
                            break;
                        default:
                            break;
                    }
                } 
            }
        }

        /// <summary>
        /// Adds a single network-port line: "none" when the count is 0, otherwise the number of
        /// ports.
        /// </summary>
        void GetNetDesc<T>(T subvalue)
        {
            Dictionary<string, PortDescribe> comtemp = subvalue as Dictionary<string, PortDescribe>;
            // Only ports with a description are counted as network ports.
            int count = comtemp.Values.ToList().FindAll(p => !p.IsEmpty).Count;
            if(count == 0)
                AddDesc(LanguageHelper.Ins.GetValueFromText("网   口 : 无"));
            else
                AddDesc(LanguageHelper.Ins.GetValueFromText("网   口 : ")+string.Format("{0}", count));
        }

        /// <summary>
        /// Each entry is followed by an empty item, so the list shows a blank row between entries.
        /// </summary>
        void AddDesc(string desc)
        {
            ScreenDescribe.Items.Add(desc);
            ScreenDescribe.Items.Add("");
        }

        /// <summary>
        /// Loads the page-switch and page-report check boxes from gSysSet. Each address panel
        /// receives its stored variable id only when InitialAddrPanel returns true.
        /// </summary>
        private void GetInteractionProperty()
        {
            chkCtrlPageExchange.Checked = gSysSet.IsCtrlPageExchange;
            chkReportCurPageNo.Checked = gSysSet.IsReportCurPageNo;
            if (CtrlPageExchangeAddr.InitialAddrPanel())
            {
                var dataVarId = gSysSet.CtrlPageExchangeVarId;
                CtrlPageExchangeAddr.SetAddr(dataVarId, null, 0);
            }

            if (ReportCurPageNoAddr.InitialAddrPanel())
            {
                var dataVarId = gSysSet.ReportCurPageNoVarId;
                ReportCurPageNoAddr.SetAddr(dataVarId, null, 0);
            }
        }

        /// <summary>
        /// Writes the check boxes back to gSysSet. For a checked option, OnOK runs for the panel
        /// under GSystemSetDatavarName, and the new address replaces the stored id only when OnOK
        /// returns true; otherwise the old id is kept. For an unchecked option, the stored variable
        /// id is passed to DeleteDatavarCmd.
        /// </summary>
        private void SetInteractionProperty()
        {
            gSysSet.IsCtrlPageExchange = chkCtrlPageExchange.Checked;
            gSysSet.IsReportCurPageNo = chkReportCurPageNo.Checked;

            // 页面交换数据
            if(chkCtrlPageExchange.Checked)
            {
                if(CtrlPageExchangeAddr.OnOK(GSysSet.GSystemSetDatavarName, 0))
                {
                   gSysSet.CtrlPageExchangeVarId = CtrlPageExchangeAddr.GetAddr();
                }
            }
            else
            {
                PartHelper.DeleteDatavarCmd(new DataVarIdRef[] {
                    gSysSet.CtrlPageExchangeVarId});
            }
            
            // 报告窗口当前页数据
            if(chkReportCurPageNo.Checked)
            {
                if(ReportCurPageNoAddr.OnOK(GSysSet.GSystemSetDatavarName, 0))
                {
                    gSysSet.ReportCurPageNoVarId = ReportCurPageNoAddr.GetAddr();
                }
            }
            else
            {
                PartHelper.DeleteDatavarCmd(new DataVarIdRef[] {
                    gSysSet.ReportCurPageNoVarId});
            }
        }

        /// <summary>
        /// The address panel is editable only while its check box is ticked; the same rule holds
        /// for the report panel below.
        /// </summary>
        private void ChkCtrlPageExchange_CheckedChanged(object sender, EventArgs e)
        {
            CtrlPageExchangeAddr.Enabled = chkCtrlPageExchange.Checked;
        }

        private void ChkReportCurPageNo_CheckedChanged(object sender, EventArgs e)
        {
            ReportCurPageNoAddr.Enabled = chkReportCurPageNo.Checked;
        }
        /// <summary>
        /// Prepares the scanner tab. It loads the scanner config and adds every COM port key whose
        /// description is not empty to ports, which then feeds the port combo. It also hides the
        /// start and end code-length controls and fills the data-bit and stop-bit combos. Events
        /// are wired before GetScannerConfig is called.
        /// </summary>
        private void InitScannerConfig()
        {
            scannerconfig = Hmi.Project.Control.ProjectControl.Instance.ProjectScannerControl.GetScannerConfig();

            var desc = Hmi.Project.Control.ProjectControl.Instance.ProjectSettingControl.GetDesc();
            var devices = Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();

            foreach (string key in desc.HmiPortDesc.ComDesc.Keys)
            {
                if(!desc.HmiPortDesc.ComDesc[key].IsEmpty)
                {
                    ports.Add(key);
                }
            }
            //初始化界面
            label25.Visible = label36.Visible = tbxStartCodeLenAddr.Visible = false;
            label34.Visible = label37.Visible = tbxEndCodeLenAddr.Visible = false;

            //绑定下拉框
            cmbScannerPort.DataSource = ports;
            // Enumerable.Range(7, 2) yields 7 and 8, and Range(1, 2) on the next line yields 1 and
            // 2.
            cmbScannerDataBit.DataSource = Enumerable.Range(7, 2).ToList();
            cmbScannerStopBit.DataSource = Enumerable.Range(1, 2).ToList();

            ScannerBindingEvent();

            GetScannerConfig();
        }
    }
}
