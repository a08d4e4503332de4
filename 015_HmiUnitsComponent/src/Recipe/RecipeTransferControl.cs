/*
 * Design-time shape for a recipe transfer control. Every setting lives in one RecipeTransferUnit,
 * which Property and GetDisplayPropertyUnit both expose. Sizing works in two places. OnSizeChanged
 * clamps the requested size to the minimum computed by CacuMinSize and resizes each non-empty
 * image resource. VerifyControlProperty grows the unit when its measured text no longer fits.
 * UpdateRecipe and VerifyControlProperty keep RecipeCount, and the bound variable's count, in step
 * with the recipe, and both skip that work when RecipeIdVarId is set. The add, copy, paste and
 * delete overrides keep the XJRecipeDT registry of controls that use a recipe matched to this
 * control's recipe, name and window.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe
{
    [Serializable]
    [ControlDefConfig("RecipeTransferControl", typeof(RecipeTransferControl), typeof(UnitDefCtrlConfig))]
    public class RecipeTransferControl : BaseSelectedControl, IRecipeHandler, IStatusResHandler, IVerifyControlProperty
    {
        /// <summary>
        /// 配置信息
        /// </summary>
        public static UnitDefCtrlConfig Config;
        public override BaseProperty Property
        {
            get
            {
                return recipeTransferUnit;
            }

            set
            {
                // The value is cast with as, so assigning any other property type leaves the unit
                // null.
                this.recipeTransferUnit = value as RecipeTransferUnit;
            }
        }
        private RecipeTransferUnit recipeTransferUnit = new RecipeTransferUnit();
        public RecipeTransferControl() : base()
        {
        }

        /// <summary>
        /// Only runs this setup when the static Config has been set. An empty size is replaced by
        /// Config.Size. Each empty image key is filled with Config's default resource for its
        /// index, so Keys needs at least as many entries as PicPaths. A nonzero SupportTypes
        /// overrides SupportResType.
        /// </summary>
        public RecipeTransferControl(Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
                if (Config.PicPaths.Count > 0)
                {
                    for (int i = 0; i < Config.PicPaths.Count; i++)
                    {
                        if (recipeTransferUnit.Keys[i].IsEmpty)
                            recipeTransferUnit.Keys[i] = Config.GetDefaultRes(i);
                    }
                }
                if (Config.SupportTypes != 0)
                {
                    SupportResType = Config.SupportTypes;
                }
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return recipeTransferUnit;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        public override void Draw(Graphics g)
        {
            // The unit is rendered first and the base drawing is done over it; the same order is
            // used in the hdc overload.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        #region 右键菜单
        /// <summary>
        /// The form edits a deep clone, so cancelling leaves the live unit untouched and returns
        /// false without calling the base dialog. On OK the form's result is applied through
        /// UpdateProperty before the base dialog runs.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            RecipeTransferUnit clone = ObjectClone.DeepClone<RecipeTransferUnit>(recipeTransferUnit);
            UpdatePropertyDel updatePropertyDel = new UpdatePropertyDel(DoUpdateProperty);
            using (RecipeTransferForm rtForm = new RecipeTransferForm(clone, updatePropertyDel))
            {
                if (rtForm.ShowDialog() == DialogResult.OK)
                {
                    UpdateProperty(rtForm.RecipeTransferObject);
                }
                else
                {
                    clone = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        #endregion

        protected override void OnSizeChanged(Size size)
        {
            // Recomputes MinSize before it is used. For example, a requested size of 50×20 with a
            // minimum of 64×18 becomes 64×20. Every non-empty image key is then resized to the
            // clamped size before the base handler runs.
            CacuMinSize(this.Rect);
            recipeTransferUnit.Width = Math.Max(size.Width, recipeTransferUnit.MinSize.Width);
            recipeTransferUnit.Height = Math.Max(size.Height, recipeTransferUnit.MinSize.Height);
            for (int i = 0; i < recipeTransferUnit.Keys.Length; i++)
            {
                if (recipeTransferUnit.Keys[i].IsEmpty)
                    continue;
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(recipeTransferUnit.Keys[i], new Size(recipeTransferUnit.Width, recipeTransferUnit.Height));
            }
            base.OnSizeChanged(size);
        }

        public override void CacuMinSize(Rectangle rectangle)
        {
            base.CacuMinSize(rectangle);
            // Hidden text needs no space, so the minimum drops to 1×1. Otherwise the text is
            // measured on the Graphics of a throwaway 1×1 bitmap.
            if (!recipeTransferUnit.Txt.IsTextVisble)
            {
                recipeTransferUnit.MinSize.Width = 1;
                recipeTransferUnit.MinSize.Height = 1;
                return;
            }
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    recipeTransferUnit.MinSize = PartHelper.GetTextSizeMuti(g, recipeTransferUnit.Txt, recipeTransferUnit.Css);
                }
            }
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            FontHelper.FontManager(fonts, recipeTransferUnit.Txt, recipeTransferUnit.Css.ToList());
        }

        public override List<StringStyle> GetStringStyle()
        {
            var strStyles = recipeTransferUnit.Css.ToList();
            for (int i = 0; i < strStyles.Count; i++)
            {
                // Labels each style with the translated status word followed by its index, so the
                // third style ends in "2".
                strStyles[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
            }
            return strStyles;
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // Ignores a null list and any list whose count differs from Css, so the style array
            // never changes length.
            if (styles == null || styles.Count != recipeTransferUnit.Css.Length)
                return;
            for (int i = 0; i < styles.Count; i++)
            {
                recipeTransferUnit.Css[i] = styles[i];
            }
            base.SetStringStyle(styles);
        }

        public void UpdateRecipe(string recipeName)
        {
            // Only does this when RecipeIdVarId is empty. The count is read from the recipe and
            // also copied to the PLC variable's info when that info exists.
            if (recipeTransferUnit.RecipeIdVarId.IsEmpty)
            {
                recipeTransferUnit.RecipeId = recipeName;
                recipeTransferUnit.RecipeCount = PartHelper.GetRecipeCount(recipeTransferUnit.RecipeId, recipeTransferUnit.PlcVarIdRef);
                if (recipeTransferUnit.PlcVarIdRef.VarInfo != null)
                {
                    recipeTransferUnit.PlcVarIdRef.VarInfo.Count = recipeTransferUnit.RecipeCount;
                }
            }
        }

        public void UpdateRes(string labelName)
        {
            // Only replaces a label name that is already set. An empty or null LabelName stays as
            // it is and no re-render happens.
            if (string.IsNullOrEmpty(recipeTransferUnit.Txt.LabelName))
            {
                return;
            }
            recipeTransferUnit.Txt.LabelName = labelName;
            UpdateRender();
        }

        /// <summary>
        /// Returns -1 when no recipe table exists for RecipeId, and 0 otherwise.
        /// </summary>
        public int RecipeCompileCheck()
        {
            var table = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(recipeTransferUnit.RecipeId);
            if (table == null)
                return -1;
            return 0;
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // Registers the copy under its recipe, name and window after the base copy has run.
            // PlcVarIdRef is then copied with the same offset and segment numbers.
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(recipeTransferUnit.RecipeId, recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo);
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { recipeTransferUnit.PlcVarIdRef }, offsetNumber, segmentNumber);
        }

        public override void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
        {
            base.OnPasteFromCut(shapeCopyClass);
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(recipeTransferUnit.RecipeId, recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo);
        }

        public override void OnDeleted(bool isRelease = false)
        {
            base.OnDeleted(isRelease);
            // Removes the entry by control name and window only, after the base delete.
            UIHelper.Ins.Project.DataTables.XJRecipeDT.RemoveUsedCtrl(recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo);
        }

        public override void OnAdd()
        {
            base.OnAdd();
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(recipeTransferUnit.RecipeId, recipeTransferUnit.CtrlName, recipeTransferUnit.WinNo);
        }

        public void VerifyControlProperty(Graphics g)
        {
            #region 检查标签类型
            // A general label (LabelType 0) bound as a user label becomes a status label
            // (LabelType 1, as RecipeTransferForm sets it) with framing disallowed, and its page is
            // marked as changed.
            if (recipeTransferUnit.PlcVarIdRef?.VarInfo != null)
            {
                if (recipeTransferUnit.PlcVarIdRef.VarInfo.LabelType == 0 && recipeTransferUnit.PlcVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    recipeTransferUnit.PlcVarIdRef.VarInfo.LabelType = 1;
                    recipeTransferUnit.PlcVarIdRef.VarInfo.IsAllowFraming = false;
                    ProjectManager.Ins.RegisterChangedPage(recipeTransferUnit.PlcVarIdRef.VarInfo.WinNo, false);
                }
            }
            #endregion

            // With RecipeIdVarId set, the count sync, the text fit and the framing reset below are
            // all skipped.
            if (!recipeTransferUnit.RecipeIdVarId.IsEmpty)
            {
                return;
            }

            // Runs before GetRecipeCount so that the count read next is taken after this update.
            if (HMIBaseTool.Ins.ConvertOPCUA)
            {
                PartHelper.UpdateRecipeCountOfWString(recipeTransferUnit.RecipeId, recipeTransferUnit.PlcVarIdRef);
            }
            // Syncs the stored count with the recipe. When the counts differ and PlcVarIdRef.VarInfo
            // is set, its count is updated too.
            int count = PartHelper.GetRecipeCount(recipeTransferUnit.RecipeId, recipeTransferUnit.PlcVarIdRef);
            if (recipeTransferUnit.RecipeCount != count)
            {
                recipeTransferUnit.RecipeCount = count;
                if (recipeTransferUnit.PlcVarIdRef?.VarInfo != null)
                {
                    recipeTransferUnit.PlcVarIdRef.VarInfo.Count = count;
                }
            }
            // Without a Graphics nothing can be measured, so the method stops before the style and
            // size work and before the final framing reset.
            if (g == null)
                return;
            // Each style is reset before the styles are rebuilt from Txt, so the measurement uses
            // the rebuilt styles.
            foreach (var stringStyle in recipeTransferUnit.Css)
            {
                PartHelper.ResetStringStyle(stringStyle);
            }
            PartHelper.UpdateStringStyles(recipeTransferUnit.Txt, recipeTransferUnit.Css);
            var size = PartHelper.GetTextSizeMuti(g, recipeTransferUnit.Txt, recipeTransferUnit.Css);
            // The unit only grows and never shrinks. For example, text measuring 90×30 on an 80×42
            // unit gives 90×42. Image keys are resized only when a dimension actually grew, and
            // null or empty keys are skipped.
            if (size.Width > recipeTransferUnit.Width || size.Height > recipeTransferUnit.Height)
            {
                if (size.Width > recipeTransferUnit.Width)
                {
                    recipeTransferUnit.Width = size.Width;
                }
                if (size.Height > recipeTransferUnit.Height)
                {
                    recipeTransferUnit.Height = size.Height;
                }
                foreach (var key in recipeTransferUnit.Keys)
                {
                    if (key == null || key.IsEmpty)
                    {
                        continue;
                    }
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(key, recipeTransferUnit.Size);
                }
            }

            // Framing is disallowed whenever this point is reached and PlcVarIdRef.VarInfo is
            // set.
            if (recipeTransferUnit.PlcVarIdRef?.VarInfo != null)
            {
                recipeTransferUnit.PlcVarIdRef.VarInfo.IsAllowFraming = false;
            }
        }

        /// <summary>
        /// Rebuilds the string styles from Txt after the base check.
        /// </summary>
        public override void OnCheck(bool isCrossProcess = false)
        {
            base.OnCheck(isCrossProcess);
            PartHelper.UpdateStringStyles(recipeTransferUnit.Txt, recipeTransferUnit.Css);
        }
    }
}
