/*
 * Serializable designer control whose model, a VarStringUnit, holds a list of string items, each
 * with its own text, style and border. The static Config supplies a default size and resource
 * types at construction. The property dialog edits a deep clone and commits it only on OK. Size
 * changes and VerifyControlProperty either refit auto-size fonts or grow the unit until fixed-size
 * text fits. Font management, style access, font checks and string compilation each walk the items
 * in order, and copying also copies the referenced source data variable.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Res;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.VarString
{
    [Serializable]
    [ControlDefConfig("VarStringControl", typeof(VarStringControl), typeof(UnitDefCtrlConfig))]
    public class VarStringControl : BaseSelectedControl,IStringResHandler,IVerifyControlProperty
    {
        /// <summary>
        /// Shared by every instance; the constructor reads it and GetConfig returns it, so while it
        /// is null no defaults are applied.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        private VarStringUnit varStringUnit = new VarStringUnit();
        public override BaseProperty Property
        {
            get
            {
                return varStringUnit;
            }
            set
            {
                // Because of the "as" cast, assigning a value of any other type leaves the field
                // null.
                varStringUnit = value as VarStringUnit;
            }
        }

        public VarStringControl() : base() { }
        public VarStringControl(Size size):base(size)
        {
            if (Config != null)
            {
                // Only an empty size falls back to the configured size; for example, new
                // VarStringControl(Size.Empty) takes Config.Size.
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
                // A configured value of None is treated as String, so the control always supports
                // at least string resources when Config is set.
                if (Config.SupportTypes != SupportResTypes.None)
                {
                    this.SupportResType = Config.SupportTypes;
                }
                else
                {
                    this.SupportResType = SupportResTypes.String;
                }
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return varStringUnit;
        }

        /// <summary>
        /// 画控件
        /// </summary>
        /// <param name="g">Graphics</param>
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
        protected override bool ShowPropertyDialog(bool isOnCreat=false)
        {
            // The dialog works on a deep clone, so cancelling leaves the live unit untouched; the
            // dialog also receives DoUpdateProperty as a delegate.
            VarStringUnit varStringObject = varStringUnit.DeepClone();
            UpdatePropertyDel handler = new UpdatePropertyDel(DoUpdateProperty);
            using (VarStringForm form = new VarStringForm(varStringObject, handler,isOnCreat))
            {
                DialogResult result = form.ShowDialog();
                // On OK the edited object is applied and base processing follows; any other result
                // returns false without calling the base method.
                if (result == DialogResult.OK)
                {
                    DoUpdateProperty(form.VarStringObject);
                }
                else
                {
                    varStringObject = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        protected override void OnSizeChanged(Size size)
        {
            // A 1 by 1 bitmap provides a Graphics object used only for measuring text.
            Graphics g = Graphics.FromImage(new Bitmap(1, 1));
            for (int i = 0; i < varStringUnit.Count; i++)
            {

                // Auto-size items are refitted only when the unit is wider and taller than both
                // borders; for example, width 80 with border 2 gives 76 to fit into.
                if (varStringUnit.Items[i].Css.Fonts.AutoSize && varStringUnit.Width > varStringUnit.Items[i].Border.Size * 2 && varStringUnit.Height > varStringUnit.Items[i].Border.Size * 2)
                {
                    varStringUnit.Items[i].Css = PartHelper.CalcEachFontSize(g,
                            varStringUnit.Items[i].Txt,varStringUnit.Items[i].Css,varStringUnit.Width - varStringUnit.Items[i].Border.Size*2,
                                varStringUnit.Height - varStringUnit.Items[i].Border.Size * 2);
                }
                else
                {
                    // For a fixed-size item, the unit grows to fit the default text plus both
                    // borders but never shrinks. Later items therefore see the grown size, while
                    // an auto-size item handled earlier keeps the size it was fitted to.
                    var stringSize = PartHelper.GetTextSize(g, varStringUnit.Items[i].Txt.DefaultText, varStringUnit.Items[i].Css.Fonts.Name,varStringUnit.Items[i].Css.Fonts.Size, false);
                    varStringUnit.Width = Math.Max(varStringUnit.Width, stringSize.Width + varStringUnit.Items[i].Border.Size * 2);
                    varStringUnit.Height = Math.Max(varStringUnit.Height, stringSize.Height + varStringUnit.Items[i].Border.Size * 2);
                }
            }
            g.Dispose();
            // The base class is notified only after the unit's width, height and fonts have been
            // adjusted.
            base.OnSizeChanged(size);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            var txts = varStringUnit.Items.Select(n => n.Txt).ToList();
            var styles = varStringUnit.Items.Select(n => n.Css).ToList();
            // Each text is paired with the style of the same item, by position.
            for (int i = 0; i < txts.Count && i < styles.Count; i++)
            {
                FontHelper.FontManager(fonts, txts[i], styles[i]);
            }
        }
        public override List<StringStyle> GetStringStyle()
        {
            var styles = varStringUnit.Items.Select(n => n.Css).ToList();
            for (int i = 0; i < styles.Count; i++)
            {
                // Each style's description becomes the translated label followed by its index, so
                // the third item gets the label followed by 2.
                styles[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
            }
            return styles;
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // A null list, or a list whose count differs from the number of items, is ignored
            // entirely; otherwise styles are assigned by position.
            if (styles == null || styles.Count != varStringUnit.Items.Length)
                return;
            for (int i = 0; i < styles.Count; i++)
            {
                varStringUnit.Items[i].Css = styles[i];
            }
            base.SetStringStyle(styles);
        }

        public override bool VerifyControlFonts(StringStyle style)
        {
            // The first item whose style matches decides the result; the base check runs only when
            // no item matches.
            foreach (var item in varStringUnit.Items)
            {
                if (item.Css.MultiStyleUsed)
                {
                    // For multi-style items, the style's position in MutiStyles picks the text via
                    // FindStringByIndex, and the first string returned is checked.
                    var index = item.Css.MutiStyles.IndexOf(style);
                    if (index >= 0 && index < item.Css.MutiStyles.Count)
                    {
                        var txt = item.Txt.FindStringByIndex(index)[0];
                        return FontHelper.VerifyFont(txt, style.Fonts.Name);
                    }
                }
                else if (item.Css == style)
                {
                    // Single-style items are compared with == and checked against their first
                    // manual text.
                    return FontHelper.VerifyFont(item.Txt.ManualTxts[0], style.Fonts.Name);
                }
            }
            return base.VerifyControlFonts(style);
        }
        //字符串编译
        public void CompileStringRes()
        {
            foreach (StringItem stringItem in varStringUnit.Items)
            {
                // Every item's text is compiled in order.
                PartHelper.CompileStringRes(stringItem.Txt);
            }
        }
        //视图设计器的华文字体转译
        public void VerifyControlProperty(Graphics g)
        {
            // With no Graphics nothing changes, not even font names.
            if (g == null)
                return;
            var size = Size.Empty;
            foreach (StringItem stringItem in varStringUnit.Items)
            {
                // Names containing "华文", starting with "ST" in any case, or equal to "Arial Black"
                // are replaced by a fixed substitute font name before any measuring.
                if (stringItem.Css.Fonts.Name.Contains("华文") || stringItem.Css.Fonts.Name.StartsWith("ST", StringComparison.OrdinalIgnoreCase) || stringItem.Css.Fonts.Name == "Arial Black")
                    stringItem.Css.Fonts.Name = "微软雅黑";
                //字符串
                if (!stringItem.Css.Fonts.AutoSize)
                {
                    // Only fixed-size items are measured; the widest and tallest results are
                    // tracked separately, each including both borders.
                    var stringItemSize = PartHelper.GetTextSize(g, stringItem.Txt.DefaultText, stringItem.Css.Fonts.Name, stringItem.Css.Fonts.Size,false);
                    size.Width = Math.Max(size.Width, stringItemSize.Width + stringItem.Border.Size * 2);
                    size.Height = Math.Max(size.Height, stringItemSize.Height + stringItem.Border.Size * 2);
                }
            }
            //字符串变量设置大小为最大字符串长度加上边框
            varStringUnit.Width = Math.Max(varStringUnit.Width, size.Width);
            // The unit can only grow. For example, an 80 by 42 unit with largest fixed text 100 by
            // 20 and border 1 becomes 102 by 42.
            varStringUnit.Height = Math.Max(varStringUnit.Height, size.Height);
            //根据字符串变量的大小重新计算字号
            foreach (StringItem stringItem in varStringUnit.Items)
            {
                // This second pass runs after the final size is known, so every auto-size item is
                // fitted to the same width and height.
                if (stringItem.Css.Fonts.AutoSize)
                {
                    stringItem.Css = PartHelper.CalcEachFontSize(g,
                            stringItem.Txt,
                            stringItem.Css,
                            varStringUnit.Width - stringItem.Border.Size * 2,
                            varStringUnit.Height - stringItem.Border.Size * 2);
                }
            }
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            // Base copying runs first; then the source variable reference is copied using the same
            // offset and segment numbers.
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef> { varStringUnit.SrcIdRef
                }, offsetNumber, segmentNumber, false);
        }
    }
}
