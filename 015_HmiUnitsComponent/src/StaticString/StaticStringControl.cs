/*
 * Editor control for a static text element that wraps a StaticStringUnit holding text, style,
 * border and size. Construction takes its default size and supported resource types from the
 * shared static Config when that is set. Property editing works on a deep clone and commits only
 * when the dialog returns OK. A size change first recomputes the minimum size, then grows the unit
 * to fit text plus border on both sides, then refits font sizes when auto size is on. The
 * string-resource and verify members read and replace the unit's single style, Css.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.StaticString
{
    /// <summary>
    /// 文字静态组件
    /// </summary>
    [Serializable]
    [ControlDefConfig("StaticStringControl", typeof(StaticStringControl), typeof(UnitDefCtrlConfig))]
    public class StaticStringControl : BaseSelectedControl, IStringResHandler, IVerifyControlProperty
    {
        /// <summary>
        /// Static and shared by all instances. While it is null, the sized constructor keeps the
        /// given size and resource types, and GetConfig returns null.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        #region 属性
        /// <summary>
        /// 显示数据
        /// </summary>
        public override BaseProperty Property
        {
            get { return staticStringUnit; }
            // Assigning an object that is not a StaticStringUnit sets the field to null, because
            // as yields null.
            set { staticStringUnit = value as StaticStringUnit; }
        }
        private StaticStringUnit staticStringUnit = new StaticStringUnit();
        #endregion

        #region 初始化
        public StaticStringControl()
        {

        }
        public StaticStringControl(Size size) : base(size)
        {
            if (Config != null)
            {
                // Only an empty size, 0 by 0, is replaced by the configured default size. Any
                // other size passed in is kept.
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }

                // A zero SupportTypes in the config is treated as all resource types.
                if (Config.SupportTypes == 0)
                {
                    SupportResType = Hmi.OBVITEC.Core.Comm.SupportResTypes.All;
                }
                else
                {
                    SupportResType = Config.SupportTypes;
                }

            }
        }
        #endregion

        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return staticStringUnit;
        }


        #region 绘图
        public override void Draw(Graphics g)
        {
            // The unit's content is rendered first, so base drawing lands over the rendered text.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
        #endregion

        #region 属性修改
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep copy, so cancelling leaves staticStringUnit unchanged.
            // DoUpdateProperty is also handed to the form as a delegate.
            StaticStringUnit unit = staticStringUnit.DeepClone<StaticStringUnit>();
            UpdatePropertyDel updatePropertyDel = new UpdatePropertyDel(DoUpdateProperty);

            using (StaticStringForm form = new StaticStringForm(unit, updatePropertyDel, isOnCreat))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // On OK, the form's edited object is committed through the same update
                    // routine.
                    DoUpdateProperty(form.StaticStringObject, 0);
                }
                else
                {
                    unit = null;
                    // Cancel returns false without calling the base, so the base dialog step runs
                    // only after OK.
                    return false;
                }
            }

            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// 大小发生变化
        /// </summary>
        /// <param name="size"></param>
        protected override void OnSizeChanged(Size size)
        {
            // The minimum size is recomputed first, so the clamp below uses the current text and
            // style.
            CacuMinSize(Rect);
            // Width and height never drop below the text minimum plus the border on both sides.
            // For example, MinSize.Width 40 with Border.Size 2 and Width 30 gives Width 44.
            staticStringUnit.Width = Math.Max(staticStringUnit.Width, staticStringUnit.MinSize.Width + staticStringUnit.Border.Size * 2);
            staticStringUnit.Height = Math.Max(staticStringUnit.Height, staticStringUnit.MinSize.Height + staticStringUnit.Border.Size * 2);

            // With auto size on, font sizes are refit to the inner area, which is width and height
            // less twice the border.
            if (staticStringUnit.Css.Fonts.AutoSize)
            {
                using (Bitmap b = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        staticStringUnit.Css = PartHelper.CalcEachFontSize(g,
                            staticStringUnit.Txt, staticStringUnit.Css, staticStringUnit.Width - staticStringUnit.Border.Size * 2,
                            staticStringUnit.Height - staticStringUnit.Border.Size * 2);
                    }
                }
            }
            base.OnSizeChanged(size);
        }
        public override void CacuMinSize(Rectangle rectangle)
        {
            base.CacuMinSize(rectangle);
            // A 1 by 1 bitmap only supplies a Graphics for measuring text, without drawing to the
            // screen.
            using (Bitmap b = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    if (staticStringUnit.Css.Fonts.AutoSize)
                    {
                        staticStringUnit.MinSize = PartHelper.CalcMinSizeByFont(g, staticStringUnit.Txt, staticStringUnit.Css);
                    }
                    else
                    {
                        staticStringUnit.MinSize = PartHelper.GetTextSizeMuti(g, staticStringUnit.Txt, staticStringUnit.Css);
                    }
                }
            }
        }
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            FontHelper.FontManager(fonts, staticStringUnit.Txt, staticStringUnit.Css);
        }
        #endregion
        #region IStringResHandler
        #region 预处理工程语言资源
        /// <summary>
        /// 获取本组件支持的风格列表
        /// </summary>
        /// <returns>字符风格列表</returns>
        public override List<StringStyle> GetStringStyle()
        {
            return new List<StringStyle> { staticStringUnit.Css };
        }

        /// <summary>
        /// 更新本组件支持的风格
        /// </summary>
        /// <param name="styles">字符风格列表</param>
        public override void SetStringStyle(List<StringStyle> styles)
        {
            // Null or empty input leaves the style unchanged. Otherwise only the first style is
            // used, matching the single-entry list that GetStringStyle returns.
            if (styles == null || styles.Count == 0)
            {
                return;
            }

            staticStringUnit.Css = styles[0];
            return;
        }

        public override bool VerifyControlFonts(StringStyle style)
        {
            // With multiple styles, the style's position in MutiStyles selects which text part is
            // checked, and only the first string of that part is tested against the font.
            if (staticStringUnit.Css.MultiStyleUsed)
            {
                int index = staticStringUnit.Css.MutiStyles.IndexOf(style);
                // In debug builds, this asserts that the style belongs to this control's
                // MutiStyles. IndexOf gives -1 for a style it does not find.
                Debug.Assert(index >= 0 && index < staticStringUnit.Css.MutiStyles.Count);
                var strs = staticStringUnit.Txt.FindStringByIndex(index);
                return FontHelper.VerifyFont(strs[0], style.Fonts.Name);
            }
            else
            {
                // Only the first manual text is checked against the font.
                return FontHelper.VerifyFont(staticStringUnit.Txt.ManualTxts[0], style.Fonts.Name);
            }
        }

        /// <summary>
        /// 编译字符资源
        /// </summary>
        public void CompileStringRes()
        {
            PartHelper.CompileStringRes(this.staticStringUnit.Txt);
        }

        #endregion
        #endregion

        #region 编辑器自检
        public void VerifyControlProperty(Graphics g)
        {
            // With a fixed font size, certain font names are replaced by a fixed font, and the
            // control then grows to fit the measured text plus border. With auto size, the fonts
            // are instead refit to the current inner area and the size is left alone.
            if (!staticStringUnit.Css.Fonts.AutoSize)
            {
                // Matches names that contain a particular prefix, names starting with ST in any
                // letter case, or the exact name Arial Black.
                if (staticStringUnit.Css.Fonts.Name.Contains("华文") ||
                    staticStringUnit.Css.Fonts.Name.StartsWith("ST", StringComparison.OrdinalIgnoreCase) ||
                    staticStringUnit.Css.Fonts.Name == "Arial Black"
                    )
                {
                    staticStringUnit.Css.Fonts.Name = "微软雅黑";
                }

                Size sz = PartHelper.GetTextSizeMuti(g, staticStringUnit.Txt, staticStringUnit.Css);
                staticStringUnit.Width = Math.Max(staticStringUnit.Width, sz.Width + staticStringUnit.Border.Size * 2);
                staticStringUnit.Height = Math.Max(staticStringUnit.Height, sz.Height + staticStringUnit.Border.Size * 2);
            }
            else
            {
                staticStringUnit.Css = PartHelper.CalcEachFontSize(g,
                    staticStringUnit.Txt, staticStringUnit.Css, staticStringUnit.Width - staticStringUnit.Border.Size * 2,
                    staticStringUnit.Height - staticStringUnit.Border.Size * 2);
            }
        }
        #endregion
    }
}
