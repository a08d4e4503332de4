/*
 * Creates and edits a drop-down menu control in the designer. A toolbox click (MenuClick) builds a
 * 216×133 control, hands it to the drawing core and records the toolbox item as recently used.
 * Each control keeps all its settings in one DropDownMenuUnit, which it returns both as the
 * display unit and as Property. Dialog, size, copy and position changes lead to CalculateDrawInfo
 * or the same picture-resizing rules. CalculateDrawInfo stores an origin point in DrawPosition and
 * resizes the picture resources before re-rendering. GetLimitWH measures the menu text to size one
 * menu row, and the font, string-style and verification hooks keep MenuStyle aligned with
 * MenuInfo.
 */
using System;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Extend;
using System.Collections.Generic;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI.Forms.MainWin;
using Hmi.Project.Modules.Units.TrendChart;
using Hmi.BaseTool;
using System.Drawing;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.UI.Forms.LabelStringForms;
using System.Linq;

namespace Hmi.Units.Component.DropDownMenu
{
    /// <summary>
    /// 下拉菜单工具箱命令
    /// </summary>
    internal class DropDownMenuCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // Default footprint of a newly placed menu; it is passed to the base constructor and
            // also assigned to Size.
            Size size = new Size(216, 133);
            DropDownMenuControl control = new DropDownMenuControl(size);
            control.Size = size;
            // The drawing core receives the new control with a default-valued interface method
            // argument.
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(control, default(OBVITECInterfaceMethod));
            IWinToolBox toolBox = HMICore.Ins.Frame.IMainForm.GetWin<IWinToolBox>("");
            // The original sender and event args are forwarded so the toolbox can record which
            // item was used.
            toolBox.AddRecently(sender, e);
        }
    }

    #region 下拉菜单控件绘制和添加界面交互逻辑
    /// <summary>
    /// 自定义控件
    /// </summary>
    [Serializable]
    [ControlDefConfig("DropDownMenuControl", typeof(DropDownMenuControl), typeof(UnitDefCtrlConfig))]
    public class DropDownMenuControl : BaseSelectedControl, IPointsNeedToHandle, Hmi.UI.Forms.LabelStringForms.IStringResHandler, IVerifyControlProperty
    {
        /// <summary>
        /// Shared by every instance; when it is null the sized constructor assigns no default
        /// pictures and GetConfig returns null.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// Single source of all settings; Property, GetDisplayPropertyUnit and every layout method
        /// read or replace this object.
        /// </summary>
        DropDownMenuUnit uintConfig = new DropDownMenuUnit();

        /// <summary>
        /// Used when no size is given; unlike the sized constructor it fills in no default picture
        /// keys.
        /// </summary>
        public DropDownMenuControl()
        {   
        }

        public DropDownMenuControl(Size size) : base(size)
        {
            if (Config != null && Config.PicPaths != null)
            {
                // Indexes PicKey by the position in Config.PicPaths, so PicKey must have at least
                // as many entries; only empty keys are replaced, so keys already chosen are kept.
                for (int i = 0; i < Config.PicPaths.Count; i++)
                {
                    if (uintConfig.PicKey[i].IsEmpty)
                        uintConfig.PicKey[i] = Config.GetDefaultRes(i);
                }
            }
        }

        /// <summary>
        /// Left empty; default pictures are applied in the sized constructor instead.
        /// </summary>
        protected override void SetDefaultConfig()
        {

        }
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                // The as-cast leaves uintConfig null when the value is not a DropDownMenuUnit.
                uintConfig = value as DropDownMenuUnit;
            }
        }

        public override void Draw(Graphics g)
        {
            // Custom rendering comes first, so anything the base class draws afterwards lands on
            // top of it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // DropDownMenuForm:属性窗口
            DropDownMenuUnit copyitem = Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone(uintConfig);
            // The dialog gets DoUpdateProperty as a callback so it can push changes while still
            // open.
            UpdatePropertyDel informateion = DoUpdateProperty;
            using (DropDownMenuForm frm = new DropDownMenuForm(copyitem, informateion, isOnCreat))
            {
                frm.SetCtrl(this);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Layout and picture sizes are recomputed on the edited unit before it
                    // replaces the current settings.
                    CalculateDrawInfo(frm.DropDownMenu);
                    DoUpdateProperty(frm.DropDownMenu);
                }
                else
                {
                    copyitem = null;
                    // On cancel the base dialog handling is skipped and false is returned.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        /// <summary>
        /// 大小改变之后重新绘制图片资源
        /// </summary>
        /// <param name="size"></param>

        protected override void OnSizeChanged(Size size)
        {
            // In menu mode 0, picture key 2 is stretched to the control width by one row height,
            // and the other keys become squares of 0.6 times the smaller of the width and the row
            // height, never below 1. For example, width 216 and row height 30 give 18×18. In other
            // modes only key 0 is resized to the whole control.
            if (uintConfig.PicKey != null && uintConfig.PicKey.Length > 0)
            {
                if (uintConfig.MenuMode == 0)
                {
                    for (int i = 0; i < uintConfig.PicKey.Length; i++)
                    {
                        if (uintConfig.PicKey[i] != null && !uintConfig.PicKey[i].IsEmpty)
                        {
                            // Row height comes from measuring the menu text; see GetLimitWH.
                            Size limit = GetLimitWH(uintConfig);
                            if (i == 2)
                            {
                                ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size(size.Width, limit.Height));
                            }
                            else
                            {
                                Size temp = new Size(size.Width, limit.Height);
                                // The control width is compared with the measured row height, not
                                // with the control height.
                                if (size.Width > temp.Height)
                                {
                                    double width = 0.6 * temp.Height > 1 ? 0.6 * temp.Height : 1;
                                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size((int)width, (int)width));
                                }
                                else
                                {
                                    double height = 0.6 * size.Width > 1 ? 0.6 * size.Width : 1;
                                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size((int)height, (int)height));
                                }
                            }
                            if (i == 1)
                            {
                                // Only while key 1 is set and non-empty does the row height also
                                // become ContentHeight.
                                uintConfig.ContentHeight = limit.Height;
                            }
                        }
                    }
                }
                else
                {
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[0], size);
                }
            }
            // Recomputes the origin and resizes the pictures again from uintConfig, then
            // re-renders before the base handles the size change.
            CalculateDrawInfo(uintConfig);
           base.OnSizeChanged(size);
        }

        public override void OnResized(Rectangle oldrect, Rectangle newrect)
        {
           
            base.OnResized(oldrect, newrect);
        }

        public override void AfterCopyed()
        {
            // Applies the same picture sizing as OnSizeChanged to the pasted copy, using its
            // current Size, but updates neither ContentHeight nor the origin point.
            if (uintConfig.PicKey != null && uintConfig.PicKey.Length > 0)
            {
                Size size = Size;
                if (uintConfig.MenuMode == 0)
                {
                    for (int i = 0; i < uintConfig.PicKey.Length; i++)
                    {
                        if (uintConfig.PicKey[i] != null && !uintConfig.PicKey[i].IsEmpty)
                        {
                            Size limit = GetLimitWH(uintConfig);
                            if (i == 2)
                            {
                                ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size(size.Width, limit.Height));
                            }
                            else
                            {
                                Size temp = new Size(size.Width, limit.Height);
                                if ( size.Width> temp.Height)
                                {
                                    double width = 0.6 * temp.Height >1 ? 0.6 * temp.Height : 1;
                                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size((int)width, (int)width));
                                }
                                else
                                {
                                    double height = 0.6 * size.Width > 1 ? 0.6 * size.Width : 1;
                                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size((int)height, (int)height));
                                }
                            }
                        }
                    }
                }
                else
                {
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[0], size);
                }
            }
            UpdateRender();
        }

        public override void OnPositionChanged(int offx, int offy)
        {
            // The origin point is derived from X and Y, so it is recomputed on every move.
            CalculateDrawInfo(uintConfig);
            base.OnPositionChanged(offx, offy);
        }


        //获取宽高
        Size GetLimitWH(DropDownMenuUnit uintConfig)
        {
            int wvalue = 0;
            int hvalue = 0;
            // A throwaway control supplies a Graphics purely for text measurement; both are
            // disposed before returning.
            System.Windows.Forms.Control measureHost = new System.Windows.Forms.Control();
            Graphics g = measureHost.CreateGraphics();
            // In content mode 0 the size is the widest text and tallest font over all items,
            // reading MenuStyle[i] for each MenuInfo[i]. MenuStyle must therefore be at least as
            // long as MenuInfo, which VerifyControlProperty enforces. With no items the result is
            // 0×0.
            if (uintConfig.ContentMode == 0)
            {
                for (int i = 0; i < uintConfig.MenuInfo.Length; i++)
                {
                    MenuContontLst content = uintConfig.MenuInfo[i];
                    string lb = content.DefaultTexts0;
                    StringStyle stringstyle = uintConfig.MenuStyle[i];
                    int wwidth = (HmiRenderHelper.GetWidth(g, lb, stringstyle.Fonts.Name, stringstyle.Fonts.Size));
                    int wheight = (HmiRenderHelper.GetHeight(g, stringstyle.Fonts.Name, stringstyle.Fonts.Size));
                    if (wvalue < wwidth)
                        wvalue = wwidth;
                    if (hvalue < wheight)
                        hvalue = wheight;
                }
            }
            else
            {
                if (uintConfig.MenuStyle != null && uintConfig.MenuStyle.Length > 0)
                {
                    StringStyle stringstyle = uintConfig.MenuStyle[0];
                    // Other content modes use a fixed width of 7 and the height of the first
                    // style's font (size cast to int), or 15 when there are no styles.
                    wvalue = 7;
                    hvalue = (HmiRenderHelper.GetHeight(g, stringstyle.Fonts.Name, (int)stringstyle.Fonts.Size));
                }
                else
                {
                    wvalue = 7;
                    hvalue = 15;
                }
            }
            g.Dispose();
            measureHost.Dispose();
            // Both dimensions are scaled by 1.6 and truncated, e.g. a tallest font height of 19
            // gives a row height of 30.
            return new Size((int)(wvalue * 1.6), (int)(hvalue * 1.6));
        }

        public override void CacuMinSize(Rectangle rectangle)
        {
            
        }
        //计算坐标值
        public void CalculateDrawInfo(DropDownMenuUnit uintConfig)
        {
            System.Windows.Forms.Control measureHost = new System.Windows.Forms.Control();
            Graphics g = measureHost.CreateGraphics();
            CoordinatePoint startpoint = new CoordinatePoint();
            // Menu mode 0 places the origin in the top row (PopMode 0) or in the bottom row (Y +
            // Height - row height). In both cases x sits four fifths of the smaller of width and
            // row height in from the right edge. Example: X=0, Y=0, width 216, row 30 gives start
            // 6, x=216-24=192 and y=6.
            if (uintConfig.MenuMode == 0)
            {
                int width = uintConfig.Width;
                int hight = 1;
                if (uintConfig.MenuStyle == null || uintConfig.MenuStyle.Length < 1)
                {
                    // Without styles, the row height is measured with Arial 12 instead of
                    // GetLimitWH.
                    hight = HmiRenderHelper.GetHeight(g, "Arial", 12);
                }
                else
                {
                    hight = GetLimitWH(uintConfig).Height;
                }
                if (uintConfig.PopMode == 0)
                {
                    if (width > hight)
                    {
                        double start = hight * 0.2;
                        startpoint.x = (int)(uintConfig.X + width - start * 4);
                        startpoint.y = (int)(uintConfig.Y + start);
                    }
                    else
                    {
                        // When the width is not larger than the row, the step comes from the width
                        // and y centres a 3-step-tall area within the row.
                        double start = width * 0.2;
                        startpoint.x = (int)(uintConfig.X + width - start * 4);
                        startpoint.y = (int)(uintConfig.Y + hight * 0.5 - start * 3 * 0.5);
                    }
                }
                else
                {
                    if (width > hight)
                    {
                        double start = hight * 0.2;
                        startpoint.x = (int)(uintConfig.X + width - start * 4);
                        startpoint.y = (int)(uintConfig.Y + uintConfig.Height - hight + start);
                    }
                    else
                    {
                        double start = width * 0.2;
                        startpoint.x = (int)(uintConfig.X + width - start * 4);
                        startpoint.y = (int)(uintConfig.Y + uintConfig.Height - hight + hight * 0.5 - start * 3 * 0.5);
                    }
                }
            }
            else
            {
                // Other menu modes fix the origin at 0,0.
                startpoint.x = 0;
                startpoint.y = 0;
            }
            uintConfig.DrawPosition.OriginPos = startpoint;
            // Pictures are sized from uintConfig.Size here, while OnSizeChanged and AfterCopyed
            // use the control size.
            Size newsize = uintConfig.Size;
            if (uintConfig.PicKey != null && uintConfig.PicKey.Length > 0)
            {
                if (uintConfig.MenuMode == 0)
                {
                    for (int i = 0; i < uintConfig.PicKey.Length; i++)
                    {
                        if (uintConfig.PicKey[i] != null && !uintConfig.PicKey[i].IsEmpty)
                        {
                            int height = 1;
                            if (uintConfig.MenuStyle == null || uintConfig.MenuStyle.Length < 1)
                            {
                                height = HmiRenderHelper.GetHeight(g, "Arial", 12);
                            }
                            else
                            {
                                height = GetLimitWH(uintConfig).Height;
                            }
                            if (i == 2)
                            {
                                ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size(newsize.Width, height));
                            }
                            else
                            {
                                Size temp = new Size(newsize.Width, height);
                                if (newsize.Width > temp.Height)
                                {
                                    double width = 0.6 * temp.Height > 1 ? 0.6 * temp.Height : 1;
                                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size((int)width, (int)width));
                                }
                                else
                                {
                                    double width = 0.6 * newsize.Width > 1 ? (0.6 * newsize.Width) : 1;
                                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[i], new Size((int)width, (int)width));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-zero menu modes stretch key 0 to the control's Size property rather than
                    // to newsize.
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.PicKey[0], Size);
                }
            }
            g.Dispose();
            measureHost.Dispose();
            // Ends by re-rendering, so callers do not need to render again.
            UpdateRender();
        }

        //移动控件实现
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            // The origin is shifted by the move delta rather than recomputed; moving from (10,10)
            // to (15,8) adds 5 to x and -2 to y.
            int offsetx = newLocation.X - oldLocation.X;
            int offsety = newLocation.Y - oldLocation.Y;
            DMDrawPosition drawPosition = uintConfig.DrawPosition;
            CoordinatePoint startvalue = drawPosition.OriginPos;
            startvalue.x += offsetx;
            startvalue.y += offsety;
            drawPosition.OriginPos = startvalue;
            UpdateRender();
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            for (int i = 0; i < uintConfig.MenuInfo.Length; i++)
            {
                // Stops at the shorter of MenuInfo and MenuStyle, so unmatched items register no
                // fonts.
                if(i >= uintConfig.MenuStyle.Length) break;
                FontHelper.FontManager(fonts, uintConfig.MenuInfo[i].Content, uintConfig.MenuStyle[i]);
            }
            // In menu mode 0 with content mode 1, the user names from the global window's user
            // permits are joined into one string and registered with the first style.
            if (uintConfig.MenuMode == 0 && uintConfig.ContentMode == 1)
            {
                var userinfo = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits;
                string username = String.Concat(userinfo.Select(n => n.UserName));
                if (!string.IsNullOrEmpty(username) && uintConfig.MenuStyle.Length > 0)
                {
                    FontHelper.FontManager(fonts, username, uintConfig.MenuStyle[0]);
                }
            }
        }
        public override List<StringStyle> GetStringStyle()
        {
            //有几个状态就有几个标记
            var ret =uintConfig.MenuStyle.ToList();
            for (int i = 0; i < ret.Count; i++)
            {
                // Each style is labelled with the localized text for "状态" followed by its index,
                // e.g. suffix 0, 1, 2.
                ret[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
            }
            return ret;
        }
       
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // The read variable is copied with the same offset and segment numbers used for the
            // shape copy.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef> { uintConfig.ReadVar }, offsetNumber, segmentNumber);
          
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // A null list or a count different from MenuStyle is ignored without change, so styles
            // stay one per item.
            if (styles == null || uintConfig.MenuStyle.Length != styles.Count)
            {
                return;
            }
            for (int i = 0; i < styles.Count; i++)
            {
                uintConfig.MenuStyle[i] = styles[i];
            }
            base.SetStringStyle(styles);
        }

        public void CompileStringRes()
        {
            // The variable manager list is initialized before the string resources in ResGroupInfo
            // are compiled.
            base.CallInitVarManagerList();
            foreach (var stringRes in base.ResGroupInfo.Stringreses)
            {
                PartHelper.CompileStringRes(stringRes);
            }
        }
        public void VerifyControlProperty(Graphics g)
        {
            // On a count mismatch every existing style is discarded and replaced by one default
            // StringStyle per menu item.
            if(uintConfig.MenuInfo.Length != uintConfig.MenuStyle.Length)
            {
                LoggingService.Info(string.Format("下拉菜单项目数{0}和字体数量{1}不相等", uintConfig.MenuInfo.Length, uintConfig.MenuStyle.Length));
                uintConfig.MenuStyle= new StringStyle[uintConfig.MenuInfo.Length];
                for (int i = 0; i < uintConfig.MenuInfo.Length; i++)
                {
                    uintConfig.MenuStyle[i] = new StringStyle();
                }
            }
        }
    }
    #endregion
}
