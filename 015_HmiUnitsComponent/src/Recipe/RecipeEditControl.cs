/*
 * Defines a designer control whose settings all live in one RecipeEditUnit. The constructor fills
 * empty image keys and the allowed resource types from the static Config. The property dialog
 * edits a deep copy and applies it only on OK. Size changes and property verification both grow
 * the control to fit its measured multi-state text, then resize each non-empty image resource to
 * match. Text styles are exposed per state and written back one element at a time.
 */
using Hmi.Project.Control;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Units.ControlStyle;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.Recipe
{
    [Serializable]
    [ControlDefConfigAttribute("RecipeEditControl", typeof(RecipeEditControl), typeof(UnitDefCtrlConfig))]
    public class RecipeEditControl : BaseSelectedControl, Hmi.UI.Forms.LabelStringForms.IStatusResHandler, Hmi.UI.IVerifyControlProperty
    {
        /// <summary>
        /// Shared by every instance and returned by GetConfig; when it is null, the sizing
        /// constructor applies none of its defaults.
        /// </summary>
        public static UnitDefCtrlConfig Config = null;
        public override BaseProperty Property
        {
            get { return uintConfig; }
            set { uintConfig = value as RecipeEditUnit; }
        }
        /// <summary>
        /// Property and GetDisplayPropertyUnit both return this object, and sizing, styles and
        /// rendering read it directly.
        /// </summary>
        private RecipeEditUnit uintConfig = new RecipeEditUnit();

        public RecipeEditControl()
            : base()
        {

        }
        public RecipeEditControl(Size size)
            : base(size)
        {
            // An empty size falls back to the configured size. Zero SupportTypes means the config
            // sets no limit, so all resource types are allowed.
            if (Config != null)
            {
                if (size.IsEmpty)
                    this.Size = Config.Size;
                if (Config.PicPaths.Count > 0)
                {
                    // Only keys that are still empty get a default image, one per configured
                    // picture path, so images already chosen are kept.
                    for (int i = 0; i < Config.PicPaths.Count; i++)
                    {
                        if (uintConfig.Keys[i].IsEmpty)
                            uintConfig.Keys[i] = Config.GetDefaultRes(i);
                    }
                }
                if (Config.SupportTypes != 0)
                    this.SupportResType = Config.SupportTypes;
                else
                    this.SupportResType = SupportResTypes.All;
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        /// <summary>
        /// The helper renders the control's own content first, so whatever the base class draws
        /// lands on top; both overloads follow this order.
        /// </summary>
        public override void Draw(Graphics g)
        {
            Hmi.UI.HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            Hmi.UI.HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog works on a deep copy, so cancelling leaves uintConfig untouched and
            // returns false before the base step. On OK the form's result goes through
            // UpdateProperty, then the base dialog step runs.
            RecipeEditUnit cuUnit = ObjectClone.DeepClone<RecipeEditUnit>(uintConfig);
            UpdatePropertyDel UpdateDel = DoUpdateProperty;
            using (RecipeEditForm f = new RecipeEditForm(cuUnit, UpdateDel, isOnCreat))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    UpdateProperty(f.KeyBtnObject, 0);
                }
                else
                {
                    cuUnit = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            Size s;
            // The size only grows: a request of 80×42 with text measuring 100×30 becomes 100×42. A
            // bitmap of the requested size supplies the Graphics used for measuring.
            using (Graphics g = Graphics.FromImage(new Bitmap(size.Width, size.Height)))
            {
                s = PartHelper.GetTextSizeMuti(g, uintConfig.Txt, uintConfig.Csses);
                size.Width = Math.Max(size.Width, s.Width);
                size.Height = Math.Max(size.Height, s.Height);
            }
            uintConfig.Width = size.Width;
            uintConfig.Height = size.Height;
            // Images follow the final size; empty keys are skipped because they reference no
            // resource.
            for (int i = 0; i < uintConfig.Keys.Length; i++)
            {
                if (uintConfig.Keys[i].IsEmpty)
                    continue;
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.Keys[i], size);
            }
            base.OnSizeChanged(size);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            FontHelper.FontManager(fonts, uintConfig.Txt, uintConfig.Csses.ToList());
        }

        public override List<StringStyle> GetStringStyle()
        {
            // Each style is labelled with the localized word for state plus its index, so the
            // second style's label ends in 1.
            List<StringStyle> styles = uintConfig.Csses.ToList();
            for (int i = 0; i < styles.Count; i++)
            {
                styles[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
            }
            return styles;
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // A list that is null, or whose count differs from the stored array, is ignored so
            // each state keeps exactly one style. A matching list is copied element by element
            // into the existing array.
            if (styles == null || styles.Count != uintConfig.Csses.Length)
                return;
            for (int i = 0; i < styles.Count; i++)
            {
                uintConfig.Csses[i] = styles[i];
            }
            base.SetStringStyle(styles);
        }

        #region IStatusResHandler 成员

        /// <summary>
        /// 更新文本标签
        /// </summary>
        /// <param name="labelName">标签名称</param>
        public void UpdateRes(string labelName)
        {
            // The label is replaced only when the text is already bound to one; unbound text stays
            // literal and is not re-rendered.
            if (!string.IsNullOrEmpty(uintConfig.Txt.LabelName))
            {
                uintConfig.Txt.LabelName = labelName;
                UpdateRender();
            }
        }

        #endregion

        #region IVerifyControlProperty 成员

        public void VerifyControlProperty(Graphics g)
        {
            Size size;
            if (g == null)
                return;
            // Styles are reset and reapplied before measuring. Stored width and height only grow
            // here, and images are resized only when one of them did.
            foreach (var item in uintConfig.Csses)
            {
                PartHelper.ResetStringStyle(item);
            }
            PartHelper.UpdateStringStyles(uintConfig.Txt, uintConfig.Csses);
            size = PartHelper.GetTextSizeMuti(g, uintConfig.Txt, uintConfig.Csses);
            if (size.Width > uintConfig.Width || size.Height > uintConfig.Height)
            {
                if (size.Width > uintConfig.Width)
                {
                    uintConfig.Width = size.Width;
                }
                if (size.Height > uintConfig.Height)
                {
                    uintConfig.Height = size.Height;
                }
                foreach (var item in uintConfig.Keys)
                {
                    if (item == null || item.IsEmpty)
                        continue;
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(item, uintConfig.Size);
                }
            }
        }
        public override void OnCheck(bool isCrossProcess = false)
        {
            // Base checks run before the text styles are refreshed.
            base.OnCheck(isCrossProcess);
            PartHelper.UpdateStringStyles(uintConfig.Txt, uintConfig.Csses);
        }

        #endregion
    }
}
