/*
 * Defines a designer control for a table whose columns follow the items of a recipe, which is
 * looked up by RecipeId through the project's recipe table control. All persisted state lives in
 * the RecipeTableUnit held in uintConfig and exposed as Property. The property dialog edits a deep
 * clone, so cancelling leaves the settings unchanged apart from a recipe and string-resource
 * refresh. UpdateRecipe, OnCheck and VerifyControlProperty each bring the column list back in line
 * with the recipe and rewrite ItemFlags from SaveItems, while OnSizeChanged rescales heights and
 * column widths in proportion. Copy, paste, add and delete hooks keep the recipe data table's
 * record of which control uses which recipe up to date, and the font hooks gather the strings the
 * table draws so fonts can be managed and verified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using System.Drawing;
using Hmi.Project.Units.Comm;
using Hmi.Project.Control;
using Hmi.Project.ControlInterface;
using Hmi.Project.Units.Style;
using Hmi.Units.ControlStyle;
using Hmi.UI.Forms.MainWin;
using Hmi.UI.MainWin;
using Hmi.Core;

namespace Hmi.Units.Component.Recipe
{
    /// <summary>
    /// Registered through ControlDefConfigAttribute with UnitDefCtrlConfig as its config type. The
    /// static Config supplies the default size, image resource and supported resource types when an
    /// instance is built with a size.
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("RecipeTableControl", typeof(RecipeTableControl), typeof(UnitDefCtrlConfig))]
    public class RecipeTableControl : BaseSelectedControl, INeedFixedFont, IRecipeHandler, Hmi.UI.Forms.LabelStringForms.IStringResHandler, IVerifyControlProperty
    {
        /// <summary>
        /// Static, so one value is shared by every RecipeTableControl; when it is null, the sized
        /// constructor applies no defaults and GetConfig returns null.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// Holds every persisted table setting; the Property setter uses an as-cast, so assigning a
        /// BaseProperty of another type stores null here.
        /// </summary>
        private RecipeTableUnit uintConfig = new RecipeTableUnit();
        public override BaseProperty Property { 
            get => uintConfig;
            set => uintConfig = value as RecipeTableUnit; 
        }

        /// <summary>
        /// Keeps the default RecipeTableUnit and applies none of the Config defaults that the sized
        /// constructor applies.
        /// </summary>
        public RecipeTableControl()
        {
        }

        /// <summary>
        /// Config defaults apply only when Config is set: an empty size takes Config.Size, a
        /// default image key is filled in only if Config lists pictures and the unit has no key
        /// yet, and the resource types fall back to Font when Config gives zero.
        /// </summary>
        public RecipeTableControl(Size size) : base(size)
        {
            if (Config!=null)
            {
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }

                if (Config.PicPaths.Count!=0 && uintConfig.Key.IsEmpty)
                {
                    uintConfig.Key = Config.GetDefaultRes(UnitDefCtrlConfig.EnumControlState.Default);
                }
                if (Config.SupportTypes!=0)
                {
                    SupportResType = Config.SupportTypes;
                }
                else
                {
                    SupportResType = SupportResTypes.Font;
                }
                SetFontFixed();
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        /// <summary>
        /// The table is rendered first so that whatever the base class draws is painted over it.
        /// </summary>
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

        /// <summary>
        /// The dialog receives a deep clone plus DoUpdateProperty as a callback. OK applies the
        /// edited clone through UpdateProperty and then defers to the base handling. Any other
        /// result rebuilds the columns from the unchanged RecipeId, re-registers the title and
        /// column description strings under this control's name and window, refreshes the
        /// selection, and returns false.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            using (var dlg = new RecipeTableForm(Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone<RecipeTableUnit>(uintConfig), DoUpdateProperty, isOnCreat))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    UpdateProperty(dlg.RecipeTableObject);
                }
                else
                {
                    UpdateRecipe(uintConfig.RecipeId);

                    var reses = new List<Project.Res.StringRes> {uintConfig.TxtTitle};
                    reses.AddRange(uintConfig.RecipeColAttrs.Select(t => t.Desc));
                    PartHelper.UpdateReses(reses, uintConfig.CtrlName, uintConfig.WinNo);
                    HMIApp.Ins.CurObvitec.ObvitecCore.RefreshSelUpdateSSRefreshSel();
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// Lays the table out again for a new size, in this order: minimum size, then title and
        /// header heights scaled by their old share, then an equal whole-pixel height for each of
        /// PerPageRowCount rows, then column widths from each column's Percent of the new width.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            CacuMinSize(Rect);

            // baseHeight uses the heights from before this resize, so title and header keep their
            // share. Example: title 30, header 20, rows 10×15 gives 200; a new height of 300 gives
            // title 45 and header 30. With no columns the current Height is used instead. Needs
            // PerPageRowCount above zero.
            double baseHeight = uintConfig.RecipeColAttrs.Count > 0
                ? uintConfig.TitleHeight + uintConfig.ColTitleHeight + uintConfig.RecipeColAttrs[0].Height * uintConfig.PerPageRowCount
                : uintConfig.Height;
            if (uintConfig.TitleUsed)
            {
                var percent = uintConfig.TitleHeight / baseHeight;
                // Clamped to at least 1 pixel, so even a tiny height never makes the title band
                // zero.
                uintConfig.TitleHeight = Math.Max((int)Math.Round(size.Height * percent, 0), 1);
            }
            if (uintConfig.ColTitleShown)
            {
                var percent = uintConfig.ColTitleHeight / baseHeight;
                uintConfig.ColTitleHeight = Math.Max((int)Math.Round(size.Height * percent, 0), 1);
            }
            // Rows share what is left after the title and header. Example: height 300, title 45,
            // header 30 and 10 rows gives 225/10 = 22.5, which Math.Round's default banker's
            // rounding turns into 22, so Height becomes 45+30+220 = 295 rather than the requested
            // 300.
            double rowHeight = size.Height - uintConfig.TitleHeight - uintConfig.ColTitleHeight;
            rowHeight = Math.Max((int)Math.Round(rowHeight / uintConfig.PerPageRowCount, 0), 1);
            uintConfig.Height =  uintConfig.TitleHeight + uintConfig.ColTitleHeight + uintConfig.PerPageRowCount * (int)rowHeight;

            // A Percent of zero on the first column is read as "not yet computed", so percentages
            // are derived from the current widths; widths 100 and 300 give 0.25 and 0.75.
            if (uintConfig.RecipeColAttrs.Count>0 && uintConfig.RecipeColAttrs[0].Percent == 0)
            {
                var sum = uintConfig.RecipeColAttrs.Select(t => t.Width).Sum();
                foreach (var recipeCol in uintConfig.RecipeColAttrs)
                {
                    recipeCol.Percent = (float)recipeCol.Width / sum;
                }
            }
            // Width is rebuilt as the sum of the rounded column widths and can drift from
            // size.Width; for example, three columns at one third each with width 100 give 33
            // each, for a total of 99.
            uintConfig.Width = 0;
            foreach (var recipeCol in uintConfig.RecipeColAttrs)
            {
                recipeCol.Width = Math.Max((int)Math.Round((double)(size.Width * recipeCol.Percent), 0), 1);
                // Every column takes the same row height computed above.
                recipeCol.Height = (int)rowHeight;
                uintConfig.Width += recipeCol.Width;
            }

            // A background image, if one is set, is resized to the new size as well.
            if (uintConfig.Key != null && !uintConfig.Key.IsEmpty)
            {
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.Key, size);
            }

            base.OnSizeChanged(size);
        }

        public override Hmi.Units.ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            return RecipeTableControl.Config; 
        }

        /// <summary>
        /// 字体检索
        /// </summary>
        /// <param name="fonts"></param>
        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The title text is registered with the title style, and all column descriptions with
            // the column-title style.
            FontHelper.FontManager(fonts, uintConfig.TxtTitle, uintConfig.TitleStyle);

            var reses = uintConfig.RecipeColAttrs.Select(n => n.Desc).ToList();
            FontHelper.FontManager(fonts, reses, uintConfig.ColTitleStyle);

            // With Unicode enabled, the text style is registered for DEFAULTASCII plus the
            // project's Unicode text, rather than for particular strings.
            if (ProjectControl.Instance.ProjectSystemSetControl.IsUnicodeUsed())
            {
                FontHelper.FontManager(fonts, Hmi.BaseTool.ConstValueBase.DEFAULTASCII + ProjectControl.Instance.ProjectSystemSetControl.GetUnicodeText(), uintConfig.TextStyle);
            }
        }

        /// <summary>
        /// Only the column-title and text styles are affected; the title style is left as it is.
        /// </summary>
        public void FixedFontName()
        {
            PartHelper.FixedFontName(uintConfig.ColTitleStyle);
            PartHelper.FixedFontName(uintConfig.TextStyle);
        }

        /// <summary>
        /// Fixes the same two styles as FixedFontName, then re-renders so the change shows
        /// immediately.
        /// </summary>
        public void SetFontFixed()
        {
            PartHelper.SetFontFixed(uintConfig.ColTitleStyle);
            PartHelper.SetFontFixed(uintConfig.TextStyle);
            UpdateRender();
        }

        /// <summary>
        /// Overwrites each style's Desc with its localized label before returning. SetStringStyle
        /// and VerifyControlFonts recognise a style by these same label prefixes, so the three
        /// methods must use identical label keys.
        /// </summary>
        public override List<StringStyle> GetStringStyle()
        {
            uintConfig.TitleStyle.Desc = BaseTool.LanguageHelper.Ins.GetValueFromText("表格标题");
            uintConfig.ColTitleStyle.Desc = BaseTool.LanguageHelper.Ins.GetValueFromText("列标题");
            uintConfig.TextStyle.Desc = BaseTool.LanguageHelper.Ins.GetValueFromText("表格文本");

            return new List<StringStyle> { uintConfig.TitleStyle, uintConfig.ColTitleStyle, uintConfig.TextStyle };
        }

        /// <summary>
        /// A null list is ignored. Each incoming style replaces the slot whose label its Desc
        /// starts with; a style that matches no label is left out of the unit but still passed to
        /// the base.
        /// </summary>
        public override void SetStringStyle(List<StringStyle> styles)
        {
            if (styles == null)
            {
                return;
            }

            foreach (var stringStyle in styles)
            {
                if (stringStyle.Desc.StartsWith(BaseTool.LanguageHelper.Ins.GetValueFromText("表格标题")))
                {
                    uintConfig.TitleStyle = stringStyle;
                }
                else if (stringStyle.Desc.StartsWith(BaseTool.LanguageHelper.Ins.GetValueFromText("列标题")))
                {
                    uintConfig.ColTitleStyle = stringStyle;
                }
                else if (stringStyle.Desc.StartsWith(BaseTool.LanguageHelper.Ins.GetValueFromText("表格文本")))
                {
                    uintConfig.TextStyle = stringStyle;
                }
            }

            base.SetStringStyle(styles);
        }


        /// <summary>
        /// Builds the text that a style must render and asks FontHelper whether the style's font
        /// covers it. Title and column-title styles are matched by Desc prefix, the text style by
        /// reference equality with TextStyle, and any other style goes to the base.
        /// </summary>
        public override bool VerifyControlFonts(StringStyle style)
        {
            bool fontSatisfy;
            if (style.Desc.StartsWith(BaseTool.LanguageHelper.Ins.GetValueFromText("表格标题")))
            {
                if (uintConfig.TitleStyle.MultiStyleUsed)
                {
                    // For multi-style titles, the style's position in MutiStyles selects which
                    // string of TxtTitle is checked, taking the first element FindStringByIndex
                    // returns.
                    var index = uintConfig.TitleStyle.MutiStyles.IndexOf(style);
                    System.Diagnostics.Debug.Assert(index >= 0 && index <= uintConfig.TitleStyle.MutiStyles.Count);
                    var text = uintConfig.TxtTitle.FindStringByIndex(index)[0];
                    fontSatisfy = FontHelper.VerifyFont(text, style.Fonts.Name);
                }
                else
                {
                    // In single-style mode, only the first manual text of the title is checked.
                    fontSatisfy = FontHelper.VerifyFont(uintConfig.TxtTitle.ManualTxts[0], style.Fonts.Name);
                }
            }
            else if (style.Desc.StartsWith(BaseTool.LanguageHelper.Ins.GetValueFromText("列标题")))
            {
                var reses = uintConfig.RecipeColAttrs.Select(t => t.Desc).ToList();
                if (uintConfig.ColTitleStyle.MultiStyleUsed)
                {
                    // Joins the indexed string of every column description, so one font check
                    // covers all headers.
                    var index = uintConfig.ColTitleStyle.MutiStyles.IndexOf(style);
                    var str = new StringBuilder();
                    foreach (var res in reses)
                    {
                        str.Append(res.FindStringByIndex(index)[0]);
                    }
                    fontSatisfy = FontHelper.VerifyFont(str.ToString(), style.Fonts.Name);
                }
                else
                {
                    var allText = String.Concat(reses.Select(t => t.ManualTxts[0]));
                    fontSatisfy = FontHelper.VerifyFont(allText, style.Fonts.Name);
                }
            }
            else if (style == uintConfig.TextStyle)
            {
                var str = new StringBuilder();
                // Text comes from the recipe bound by RecipeId. RecipeData keys are added only for
                // the first item, values for every item, and a missing recipe adds nothing.
                var table = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(uintConfig.RecipeId);
                if (table != null)
                {
                    for (var i = 0; i < table.Count; i++)
                    {
                        var item = table.Get(i);

                        foreach (var kvp in item.RecipeData)
                        {
                            if (i == 0)
                            {
                                str.Append(kvp.Key);
                            }
                            str.Append(kvp.Value);
                        }
                    }
                }
                // Serial style 1 with serial numbers shown adds the fixed characters that style
                // displays.
                if (uintConfig.SerialNoShown && uintConfig.SerialStyle == 1)
                {
                    str.Append("第组");
                }

                fontSatisfy = FontHelper.VerifyFont(str.ToString(), style.Fonts.Name);
            }
            else
                fontSatisfy = base.VerifyControlFonts(style);

            return fontSatisfy;
        }

        /// <summary>
        /// Rebuilds the data columns from the named recipe and keeps the leading serial-number and
        /// row-title columns. If the recipe is not found, nothing changes, including RecipeId.
        /// Needs at least one existing column, because its height seeds any new columns.
        /// </summary>
        public void UpdateRecipe(string recipeName)
        {
            var recipe = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(recipeName);
            if (recipe == null)
                return;

            uintConfig.RecipeId = recipeName;
            var itemHeight = uintConfig.RecipeColAttrs[0].Height;
            var skipStep = 0;
            if (uintConfig.SerialNoShown) skipStep++;
            if (uintConfig.RowTitleShown) skipStep++;
            // ItemFlags maps item tags to flags and is created from the current columns the first
            // time it is needed.
            if (uintConfig.ItemFlags == null)
                uintConfig.ItemFlags = uintConfig.SaveItems();
            // Existing data columns are set aside so that items still present reuse their column
            // objects, keeping width, height and description.
            var oldAttrs = uintConfig.RecipeColAttrs.Select(n => n).Skip(skipStep).ToList();
            uintConfig.RecipeColAttrs.RemoveRange(skipStep, uintConfig.RecipeColAttrs.Count - skipStep);
            foreach (var item in recipe.Get())
            {
                int flag = 0;
                // A listed tag with flag 0 is hidden and skipped. A tag missing from ItemFlags
                // keeps flag 0 but is still added, so new recipe items appear by default.
                if (uintConfig.ItemFlags.ContainsKey(item.Tag))
                {
                    flag = uintConfig.ItemFlags[item.Tag];
                    if (flag == 0)
                        continue;
                }

                var colAttr = oldAttrs.Find(t => t.TitleDisplay == item.Tag);
                if (colAttr == null)
                {
                    // New columns take the first column's height and keep RecipeColAttr's defaults
                    // for everything else.
                    colAttr = new RecipeColAttr(item.Tag);
                    colAttr.Id = item.Id;
                    colAttr.Height = itemHeight;
                }
                else
                {
                    colAttr.Id = item.Id;
                    // Any flag of 2 or more makes the column editable: flag 3 gives 3>>1 = 1, so
                    // editable, while flag 1 gives 0, so read-only.
                    colAttr.Editable = (flag>>1)>0;
                }

                uintConfig.RecipeColAttrs.Add(colAttr);
            }
            // Total width and every Percent are recalculated from the column widths, and ItemFlags
            // is saved again to match the new column list.
            uintConfig.Width = uintConfig.RecipeColAttrs.Select(t=>t.Width).Sum();
            for (int i = 0; i < uintConfig.RecipeColAttrs.Count; i++)
            {
                uintConfig.RecipeColAttrs[i].Percent = (float)uintConfig.RecipeColAttrs[i].Width / uintConfig.Width;
            }
            uintConfig.ItemFlags = uintConfig.SaveItems();

            UpdateRender();
        }

        /// <summary>
        /// Compiles the title and every column description into the string label table.
        /// </summary>
        public void CompileStringRes()
        {
            ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.CompileRes(uintConfig.TxtTitle);
            foreach (var colAttr in uintConfig.RecipeColAttrs)
            {
                ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.CompileRes(colAttr.Desc);
            }
        }

        /// <summary>
        /// Returns -1 when the bound recipe is missing, -2 when any column other than those with Id
        /// -1 matches no recipe item by Title or TitleDisplay, and 0 otherwise.
        /// </summary>
        public int RecipeCompileCheck()
        {
            var r = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(uintConfig.RecipeId);
            if (r == null)
                return -1;

            var its = r.Get();


            foreach (var attr in uintConfig.RecipeColAttrs)
            {
                if (attr.Id == -1)//放过按钮ID用了-1
                    continue;
                int index = its.FindIndex(t => t.Tag == attr.Title || t.Tag == attr.TitleDisplay);
                if (index == -1)
                {
                    return -2;
                }
            }

            return 0;
        }

        /// <summary>
        /// After the base copy, registers this control's name and window as a user of its recipe;
        /// paste-from-cut and add do the same, and delete removes the registration.
        /// </summary>
        public override void OnCopyed(Hmi.OBVITEC.Core.Shape.BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(uintConfig.RecipeId, uintConfig.CtrlName, uintConfig.WinNo);
        }

        public override void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
        {
            base.OnPasteFromCut(shapeCopyClass);
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(uintConfig.RecipeId, uintConfig.CtrlName, uintConfig.WinNo);
        }

        public override void OnDeleted(bool isRelease = false)
        {
            base.OnDeleted(isRelease);
            UIHelper.Ins.Project.DataTables.XJRecipeDT.RemoveUsedCtrl(uintConfig.CtrlName, uintConfig.WinNo);
        }

        public override void OnAdd()
        {
            base.OnAdd();
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(uintConfig.RecipeId, uintConfig.CtrlName, uintConfig.WinNo);
        }

        /// <summary>
        /// Upgrades units below Ver 1 by copying Editable from matching recipe items, then sets Ver
        /// 1 and saves ItemFlags again. The rest runs on every call, so each call also refreshes
        /// null strings and the serial-number and row-title flags.
        /// </summary>
        public void VerifyControlProperty(Graphics g)
        {
            if (uintConfig.Ver < 1)
            {
                var recipe = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(uintConfig.RecipeId);

                if (recipe != null)
                {
                    foreach (var attr in uintConfig.RecipeColAttrs)
                    {
                        var item = recipe.Get().Find(t => t.Tag == attr.TitleDisplay);
                        if (item != null)
                        {
                            attr.Editable = item.Editable; 
                        }
                    }
                }
            }

            uintConfig.Ver = 1;
            uintConfig.ItemFlags = uintConfig.SaveItems();

            if (uintConfig.TxtTitle == null)
            {
                uintConfig.TxtTitle = new Project.Res.StringRes();
            }
            else if (!uintConfig.TitleUsed &&( uintConfig.TxtTitle.TableNo >= 0 || uintConfig.TxtTitle.RowNo >= 0))
            {
                uintConfig.TxtTitle.ResetDefultValue();
            }
            bool serialNoShown=false, rowTitleShown=false;
            foreach (var recipeColAttr in uintConfig.RecipeColAttrs)
            {
                if (recipeColAttr.Desc == null)
                {
                    recipeColAttr.Desc = new Project.Res.StringRes();
                }
                else
                {
                    // Applies the same reset to column descriptions when multi-language is off.
                    if (!uintConfig.IsUseMultiLan && ( recipeColAttr.Desc.TableNo >= 0 || recipeColAttr.Desc.RowNo >= 0))
                    {
                        recipeColAttr.Desc.ResetDefultValue();
                    }
                    // SerialNoShown and RowTitleShown follow whether a column with either special
                    // title exists; columns whose Desc was null are not inspected for this.
                    if (recipeColAttr.Title == "序号")
                    {
                        serialNoShown = true;
                    }
                    else if(recipeColAttr.Title == "名称")
                    {
                        rowTitleShown = true;
                    }
                }
            }
            uintConfig.SerialNoShown = serialNoShown;
            uintConfig.RowTitleShown = rowTitleShown;
            PartHelper.SetFontFixed(uintConfig.TextStyle);
        }

        /// <summary>
        /// If the recipe is gone, logs the window name, control name and recipe, then clears all
        /// columns and RecipeId. Otherwise it drops data columns whose TitleDisplay matches no
        /// recipe item, always keeping the two special columns.
        /// </summary>
        public override void OnCheck(bool isCrossProcess=false)
        {
            base.OnCheck(isCrossProcess);

            var recipe = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(uintConfig.RecipeId);

            if (recipe == null)
            {
                IWinOutput win = UIHelper.Ins.Frame.IMainForm.GetWin<IWinOutput>("");
                win.AddDescLog(string.Format("{0} - {1} : {2} {3}",
                    ProjectControl.Instance.ProjectPagesControl.GetWinNameByWinNo(this.WinNo), CtrlName, uintConfig.RecipeId, BaseTool .LanguageHelper .Ins .GetValueFromText ("配方不存在")));
                uintConfig.RecipeColAttrs.Clear();
                uintConfig.RecipeId = "";
                UpdateRender();
            }
            else
            {
                var isUpdated = false;
                // The index advances only when nothing is removed, so RemoveAt never causes the
                // next column to be skipped.
                for (int i = 0; i < uintConfig.RecipeColAttrs.Count;)
                {
                    var attr = uintConfig.RecipeColAttrs[i];
                    if (attr.Title == "序号" || attr.Title == "名称")
                    {
                        i++;
                        continue;
                    }

                    var item = recipe.Get().Find(t => t.Tag == attr.TitleDisplay);

                    if (item == null)
                    {
                        uintConfig.RecipeColAttrs.RemoveAt(i);
                        isUpdated = true;
                    }
                    else
                        i++;
                }

                // Description resources and Width are updated only after a removal; Percent values
                // are not recomputed here.
                if (isUpdated)
                {
                    PartHelper.UpdateReses(uintConfig.RecipeColAttrs.Select(t=>t.Desc).ToList(), uintConfig.CtrlName, uintConfig.WinNo);
                    uintConfig.Width = uintConfig.RecipeColAttrs.Select(t => t.Width).Sum();
                }
                uintConfig.ItemFlags = uintConfig.SaveItems();
            }

            // Resizes the image to the unit's stored Size.
            if (uintConfig.Key != null && !uintConfig.Key.IsEmpty)
            {
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(uintConfig.Key, uintConfig.Size); 
            }

            SetFontFixed();
        }

        /// <summary>
        /// Blocks a cross-process paste when the bound recipe is absent, logging the control name
        /// and the missing recipe; otherwise the base decides.
        /// </summary>
        public override bool IsAllowCrossProcessPaste()
        {
            var table = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(uintConfig.RecipeId);
            if (table == null)
            {
                IWinOutput win = UIHelper.Ins.Frame.IMainForm.GetWin<IWinOutput>("");
                win.AddDescLog(string.Format("{0}[{1}]{2} : {3} {4}",
                    BaseTool.LanguageHelper.Ins.GetValueFromText("配方表"),
                    uintConfig.CtrlName, BaseTool.LanguageHelper.Ins.GetValueFromText("复制失败"),
                    BaseTool.LanguageHelper.Ins.GetValueFromText("缺少配方"), uintConfig.RecipeId));
                return false;
            }
            return base.IsAllowCrossProcessPaste();
        }

        public override void CacuMinSize(Rectangle rectangle)
        {
            base.CacuMinSize(rectangle);
            // Replaces the base result with 1×1.
            uintConfig.MinSize = new Size(1, 1);
        }
    }
}
