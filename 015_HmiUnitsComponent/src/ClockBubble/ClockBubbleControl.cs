/*
 * Implements a designer control for a clock bubble whose settings live in one ClockBubbleData
 * instance, which serves both as the editable Property and as the display unit. Rendering is
 * delegated to HmiRenderHelper before the base drawing runs. Editing opens a modal ClockBubbleForm
 * on a deep clone, and only an OK result writes the data back. The minimum size is found by
 * measuring a sample time string in the clock font, and resizing or verification grows width and
 * height to at least that minimum while resizing the background image. The static Config, when set
 * before construction, supplies the default size, the default background image and the supported
 * resource types.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ClockBubble
{
    /// <summary>
    /// 时间气泡控件
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("ClockBubbleControl", typeof(ClockBubbleControl), typeof(UnitDefCtrlConfig))]
    public class ClockBubbleControl : BaseSelectedControl, IVerifyControlProperty
    {

        /// <summary>
        /// 控件配置信息
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// 移动单元
        /// </summary>
        /// <returns></returns>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return unitConfig;
        }

        /// <summary>
        /// 单元属性
        /// </summary>
        public override BaseProperty Property
        {
            get => unitConfig;
            set => unitConfig = value as ClockBubbleData;
        }

        /// <summary>
        /// 单元数据
        /// </summary>
        private ClockBubbleData unitConfig = new ClockBubbleData();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClockBubbleControl() : base() { }

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="size"></param>
        public ClockBubbleControl(Size size) : base(size)
        {
            // Config is static and shared by every instance; when it is null, only the size passed
            // in is used.
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    // An empty size is replaced by the configured default, both on the control and
                    // in the local parameter.
                    Size = size = Config.Size;
                }

                // Only the first default resource is used, and only when no background image is
                // set yet.
                if (Config.PicPaths.Count > 0 && unitConfig.BackUpImg.IsEmpty)unitConfig.BackUpImg = Config.GetDefaultRes(0);
            }
           // Copied after any default-size substitution, so the unit data matches the control's
           // final Size.
           unitConfig.Width = Size.Width;
            unitConfig.Height = Size.Height;
            if (Config != null && Config.SupportTypes != SupportResTypes.None)
            {
                SupportResType = Config.SupportTypes;
            }
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="hdc"></param>
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// 双击控件，触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            ShowPropertyDialog();
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// 显示属性框 点击元件时显示！！！
        /// </summary>
        /// <param name="isOnCreat">是否构造时调用</param>
        /// <returns></returns>
        override protected bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // Working on a clone keeps unitConfig untouched if the dialog is cancelled.
            var property = unitConfig.DeepClone();
            UpdatePropertyDel del = new UpdatePropertyDel(DoUpdateProperty);
            using var form = new ClockBubbleForm(property, del, isOnCreat);
            var dir = form.ShowDialog();
            if (dir == DialogResult.OK)
            {
                // On OK the form's edited data is applied and the base dialog logic runs. On
                // cancel the method returns false without calling the base.
                DoUpdateProperty(form.ClockData);
            }
            else
            {
                property = null;
                return false;
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// 大小改变时需要重新计算背景的大小
        /// </summary>
        /// <param name="size"></param>
        protected override void OnSizeChanged(Size size)
        {
            // The minimum is recomputed first because the font or format may have changed. Each
            // dimension is then clamped, e.g. a requested width of 40 with a minimum width of 60
            // stores 60.
            CacuMinSize(Rect);
            unitConfig.Width = Math.Max(size.Width, unitConfig.MinSize.Width);
            unitConfig.Height = Math.Max(size.Height, unitConfig.MinSize.Height);
            // The background item is treated as a bitmap resource. Invalid is called after its
            // size changes.
            if (!unitConfig.BackUpImg.IsEmpty)
            {
                (unitConfig.BackUpImg.Item as BmpProjectResourceItem).ImageConfig.Size = size;
                (unitConfig.BackUpImg.Item as BmpProjectResourceItem).Invalid();
            }
            base.OnSizeChanged(size);
        }

        /// <summary>
        /// 重写字体管理拿到使用到的字体
        /// </summary>
        /// <param name="fonts"></param>
        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // This fixed character set is passed with the clock font to the font manager as the
            // glyphs this control uses.
            string str = "0123456789aAfFmMpP:/时分秒 ";
            FontHelper.FontManager(fonts, str, unitConfig.ClockFontStyle);
        }

        /// <summary>
        /// 拿到堆栈样式
        /// </summary>
        /// <returns></returns>
        public override List<StringStyle> GetStringStyle()
        {
            return new List<StringStyle>() { unitConfig.ClockFontStyle };
        }

        /// <summary>
        /// 设置堆栈样式
        /// </summary>
        /// <param name="styles"></param>
        public override void SetStringStyle(List<StringStyle> styles)
        {
            // A null or empty list leaves the current style unchanged and skips the base call.
            // Otherwise only the first style is kept.
            if (styles == null || styles.Count == 0)
            {

            }
            else
            {
                unitConfig.ClockFontStyle = styles[0];
                base.SetStringStyle(styles);
            }
        }

        /// <summary>
        /// 计算时间气泡最小的大小
        /// </summary>
        /// <param name="rectangle"></param>
        public override void CacuMinSize(Rectangle rectangle)
        {
            // Text measurement needs a Graphics, so a throwaway 1x1 bitmap supplies one and both
            // are disposed on exit.
            base.CacuMinSize(rectangle);
            using Bitmap bitmap = new Bitmap(1, 1);
            using Graphics e = Graphics.FromImage(bitmap);
            CalcMinTxtSize(e);
        }



        /// <summary>
        /// 计算时间的最小大小
        /// </summary>
        /// <param name="g"></param>
        private void CalcMinTxtSize(Graphics g)
        {
            // TimeFormat is used as an index into the shared table of format strings.
            string time = ConstValueBase.TimeFormateString[unitConfig.TimeFormat];
            //拼接hh前缀
            if (!time.StartsWith("HH"))
            {
                // For a format F that does not start with "HH" and HourType 0, the measured text
                // becomes F + "HMS" + " am".
                time += "HMS";
            }
            //判断是否是12小时制
            if (unitConfig.HourType == 0)
            {
                // HourType 0 adds room for the 12-hour suffix.
                time += " am";
            }
            // MinSize is the measured size of the sample text in the clock font's name and size.
            unitConfig.MinSize = PartHelper.GetTextSize(g, time,
                unitConfig.ClockFontStyle.Fonts.Name, unitConfig.ClockFontStyle.Fonts.Size);
        }

        /// <summary>
        /// 修正属性
        /// </summary>
        /// <param name="g"></param>
        public void VerifyControlProperty(Graphics g)
        {
            // The caller supplies the Graphics used for measuring.
            CalcMinTxtSize(g);
            // Width and height are only ever grown here, never shrunk, and nothing changes when
            // the current size already fits.
            if (unitConfig.MinSize.Width > unitConfig.Width || unitConfig.MinSize.Height > unitConfig.Height)
            {
                unitConfig.Width = Math.Max(unitConfig.Width, unitConfig.MinSize.Width);
                unitConfig.Height = Math.Max(unitConfig.Height, unitConfig.MinSize.Height);
                if (!unitConfig.BackUpImg.IsEmpty)
                {
                    // The background image is resized through the project resource control to the
                    // new unit size.
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(unitConfig.BackUpImg, unitConfig.Size);
                }
            }
        }
    }
}
