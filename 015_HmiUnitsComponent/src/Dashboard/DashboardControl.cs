/*
 * Defines a dashboard shape whose settings all live in one DashboardData object, exposed both as
 * Property and as the display unit. Sizing is handled on three paths: OnResized scales the ring
 * geometry by the ratio of the new to the old shorter side, while OnSizeChanged and AfterCopyed
 * rebuild the background bitmap and resize the handle and axis bitmaps. VerifyControlProperty
 * shrinks the ring when it no longer fits. ShowPropertyDialog edits a deep clone and applies it
 * only on OK. The static Config, when set, supplies the default size and the supported resource
 * types.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System.ComponentModel;
using System.Drawing.Design;

namespace Hmi.Units.Component.Dashboard
{
    [Serializable]
    [ControlDefConfig("DashboardControl", typeof(DashboardControl), typeof(UnitDefCtrlConfig))]
    public class DashboardControl : BaseSelectedControl, IVerifyControlProperty
    {
        /// <summary>
        /// Shared by every instance; the constructor reads it and GetConfig returns it, so a null
        /// here makes construction keep the passed size and the base resource types.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        public override BaseProperty Property
        {
            get { return unitConfig; }
            set
            {
                // The as cast keeps only DashboardData values; any other BaseProperty type stores
                // null.
                DashboardData newProperty = value as DashboardData;
                unitConfig = newProperty;
            }
        }

        /// <summary>
        /// Starting settings for every instance: IsOnlySquare is set to 1 and the minimum size is
        /// 20×20.
        /// </summary>
        private DashboardData unitConfig = new DashboardData()
        {

            IsOnlySquare = 1,
            MinSize = new Size(20, 20)
        };

        /// <summary>
        /// Config.Size is used only when the caller passes an empty size; otherwise the base
        /// constructor's size stands.
        /// </summary>
        public DashboardControl(Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }
            }
            // Runs after any Config resize so that the stored settings mirror the final control
            // size.
            unitConfig.Size = this.Size;
            // The resource types are narrowed only when Config restricts them; with All, the base
            // default is kept.
            if (Config != null && Config.SupportTypes != SupportResTypes.All)
            {
                SupportResType = Config.SupportTypes;
            }
        }

        /// <summary>
        /// Leaves unitConfig with its field defaults; its Size is not synced to the control here.
        /// </summary>
        public DashboardControl()
        {

        }

        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return unitConfig;
        }

        public override void Draw(Graphics g)
        {
            // The helper renders the dashboard first, then the base draws over it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        //关联属性配置对话框
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a clone, so Cancel leaves the live settings unchanged;
            // DoUpdateProperty is also handed to the dialog as a delegate.
            DashboardData deepClone = unitConfig.DeepClone();

            UpdatePropertyDel updatePropertyDel = DoUpdateProperty;
            using (DashBoardForm dialog = new DashBoardForm(deepClone, updatePropertyDel, isOnCreat))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    DoUpdateProperty(dialog.DashBoardUnit);
                }
                else
                {
                    deepClone = null;
                    // Cancel returns false without calling the base dialog logic.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// Each of the three bitmap styles is processed only when it is set, and its Item is cast
        /// to BmpProjectResourceItem.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            //Line中仪表背景图改变大小
            if ((unitConfig.DashBoardStyle.IsEmpty) == false)
            {
                // The background is redrawn at the new size and registered again through
                // AddImageRes together with its ImageConfig.
                var pen = DashBoardForm.DrawCuttedBoarder(unitConfig, size);
                (unitConfig.DashBoardStyle.Item as BmpProjectResourceItem).ImageConfig.Size = size;

                Hmi.Project.Control.ProjectControl.Instance.ProjectResourceControl.AddImageRes(
                    pen, (unitConfig.DashBoardStyle.Item as BmpProjectResourceItem).ImageConfig,
                    unitConfig.DashBoardStyle);
            }
            //长指针改变大小
            if ((unitConfig.WatchHandleStyle.IsEmpty) == false)
            {
                // The long handle and the axis bitmaps get sizes derived from the new width and
                // height, then Invalid() is called on each.
                var handleSize = DashBoardForm.CaclulateHandleSize(size.Width, size.Height);
                (unitConfig.WatchHandleStyle.Item as BmpProjectResourceItem).ImageConfig.Size = handleSize;
                (unitConfig.WatchHandleStyle.Item as BmpProjectResourceItem).Invalid();
            }
            //短指针改变大小
            if ((unitConfig.AxisStyle.IsEmpty) == false)
            {
                var handleSize = DashBoardForm.CaclulateAxisSize(size.Width, size.Height);
                (unitConfig.AxisStyle.Item as BmpProjectResourceItem).ImageConfig.Size = handleSize;
                (unitConfig.AxisStyle.Item as BmpProjectResourceItem).Invalid();
            }

            // The base is notified only after every resource has been resized.
            base.OnSizeChanged(size);
        }

        /// <summary>
        /// Repeats OnSizeChanged for a copied control using its stored Property.Size, but here the
        /// background's ImageConfig.Size is set before the border is redrawn.
        /// </summary>
        public override void AfterCopyed()
        {
            //Line中仪表背景图改变大小
            var size = Property.Size;
            int shorterSide = size.Width > size.Height ? size.Height : size.Width;
            if ((unitConfig.DashBoardStyle.IsEmpty) == false)
            {
                (unitConfig.DashBoardStyle.Item as BmpProjectResourceItem).ImageConfig.Size = size;
                var pen = DashBoardForm.DrawCuttedBoarder(unitConfig, size);

                Hmi.Project.Control.ProjectControl.Instance.ProjectResourceControl.AddImageRes(
                    pen, (unitConfig.DashBoardStyle.Item as BmpProjectResourceItem).ImageConfig,
                    unitConfig.DashBoardStyle);
            }
            //长指针改变大小
            if ((unitConfig.WatchHandleStyle.IsEmpty) == false)
            {
                var handleSize = DashBoardForm.CaclulateHandleSize(size.Width, size.Height);
                (unitConfig.WatchHandleStyle.Item as BmpProjectResourceItem).ImageConfig.Size = handleSize;
                (unitConfig.WatchHandleStyle.Item as BmpProjectResourceItem).Invalid();
            }
            //短指针改变大小
            if ((unitConfig.AxisStyle.IsEmpty) == false)
            {
                var handleSize = DashBoardForm.CaclulateAxisSize(size.Width, size.Height);
                (unitConfig.AxisStyle.Item as BmpProjectResourceItem).ImageConfig.Size = handleSize;
                (unitConfig.AxisStyle.Item as BmpProjectResourceItem).Invalid();
            }

        }

        /// <summary>
        /// Worked example: old 200×200 and new 100×150 give shorter sides 200 and 100, so times =
        /// 0.5; a RingToCircleCenterLength of 60 becomes 30, and the handle length, handle width
        /// and axis radius become 50, 15 and 15.
        /// </summary>
        public override void OnResized(Rectangle oldrect, Rectangle newrect)
        {
            int oldshorterSide = oldrect.Size.Width > oldrect.Size.Height
                ? oldrect.Size.Height
                : oldrect.Size.Width;
            int newshorterSide = newrect.Size.Width > newrect.Size.Height
                ? newrect.Size.Height
                : newrect.Size.Width;
            //仪表环与表盘圆心线距离
            decimal times = newshorterSide * 1.0M / oldshorterSide;
            // Convert.ToInt32 on a decimal rounds to the nearest even number, so 12.5 becomes 12;
            // results are floored at 1.
            int changedRingToCircleCenterLength = Convert.ToInt32(unitConfig.RingToCircleCenterLength * times);
            unitConfig.RingToCircleCenterLength = changedRingToCircleCenterLength < 1 ? 1 : changedRingToCircleCenterLength;
            //仪表环基础宽度
            decimal changedNormalRingWidthHelp = unitConfig.NormalRingWidthHelp * times;
            unitConfig.NormalRingWidthHelp = changedNormalRingWidthHelp;
            unitConfig.NormalRingWidth = changedNormalRingWidthHelp < 1 ? 1 : (int)changedNormalRingWidthHelp;
            //长指针长度
            int changedWatchHandleLength = Convert.ToInt32(newshorterSide * 0.5);
            unitConfig.WatchHandleLength = changedWatchHandleLength < 1 ? 1 : changedWatchHandleLength;
            //长指针宽度
            int changedWatchHandleWidth = Convert.ToInt32(newshorterSide * 0.15);
            unitConfig.WatchHandleWidth = changedWatchHandleWidth < 1 ? 1 : changedWatchHandleWidth;
            //圆心模型半径
            int changedAxisRadius = Convert.ToInt32(newshorterSide * 0.15);
            unitConfig.AxisRadius = changedAxisRadius < 1 ? 1 : changedAxisRadius;

            base.OnResized(oldrect, newrect);
        }

        public override Hmi.Units.ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnFontManager(System.Collections.Generic.Dictionary<string, string> fonts)
        {
            // Characters the graduation labels may use: digits, point, minus, percent, space, hex
            // letters A–F in both cases, and asterisk.
            string strText = "0123456789.-% ABCDEFabcdef*";

            FontHelper.FontManager(fonts, strText, unitConfig.TypeFaceGraduate);
        }

        public override List<StringStyle> GetStringStyle()
        {
            // There is a single style; SetStringStyle reads it back from index 0.
            return new List<StringStyle>() { unitConfig.TypeFaceGraduate };
        }
        //复制控件
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            // The base copy runs first, then the DataCtlSign variable reference is duplicated with
            // the same offset and segment numbers.
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            //复制动态属性
            Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(
                new List<DataVarIdRef>() { unitConfig.DataCtlSign }, offsetNumber, segmentNumber);
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // A null or empty list changes nothing and skips the base call.
            if (styles == null || styles.Count == 0)
            {
                return;
            }

            unitConfig.TypeFaceGraduate = styles[0];
            base.SetStringStyle(styles);
        }

        /// <summary>
        /// Worked example: shorter side 100, center length 45 and ring width 10 give (45+10)*2 =
        /// 110 &gt; 100, so the ring resets to a center length of 25 and a width of 2.0 (int 2);
        /// the handle and axis are recomputed from the shorter side whether or not the ring was
        /// reset.
        /// </summary>
        public void VerifyControlProperty(Graphics g)
        {
            int shorterSide = unitConfig.Size.Width > unitConfig.Size.Height
                ? unitConfig.Size.Height
                : unitConfig.Size.Width;
            //仪表环与表盘圆心线距离、仪表环宽度
            if ((unitConfig.RingToCircleCenterLength + unitConfig.NormalRingWidthHelp) * 2 > shorterSide)
            {
                int changedRingToCircleCenterLength = Convert.ToInt32(shorterSide * 0.25);
                unitConfig.RingToCircleCenterLength = changedRingToCircleCenterLength < 1 ? 1 : changedRingToCircleCenterLength;
                decimal changedNormalRingWidthHelp = shorterSide * .02M;
                unitConfig.NormalRingWidthHelp = changedNormalRingWidthHelp;
                unitConfig.NormalRingWidth = changedNormalRingWidthHelp < 1 ? 1 : (int)changedNormalRingWidthHelp;
            }
            //长指针长度
            int changedWatchHandleLength = Convert.ToInt32(shorterSide * 0.5);
            unitConfig.WatchHandleLength = changedWatchHandleLength < 1 ? 1 : changedWatchHandleLength;
            //长指针宽度
            int changedWatchHandleWidth = Convert.ToInt32(shorterSide * 0.15);
            unitConfig.WatchHandleWidth = changedWatchHandleWidth < 1 ? 1 : changedWatchHandleWidth;
            //圆心模型半径
            int changedAxisRadius = Convert.ToInt32(shorterSide * 0.15);
            unitConfig.AxisRadius = changedAxisRadius < 1 ? 1 : changedAxisRadius;
        }
    }
}
