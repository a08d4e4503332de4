/*
 * Applies the font name or size picked in the tool strip to the selected shapes that carry string
 * styles. Each selected shape is matched to its stored counterpart in the project pages, and that
 * counterpart is edited through UpdateFontProperty. UpdateFontProperty also grows the control to
 * its new minimum size. Shapes marked public then have the same edit copied to their other
 * instances by UpdatePublicShapes. The selection is refreshed and the compile handler is invoked
 * once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hmi.Frame.Comm;
using System.Windows.Forms;
using Hmi.Core.UI.Menu;

using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.OBVITEC.Tool;

namespace Hmi.UI.Menu.Edit
{
    public class FontChangedCmd : IMenuCommand
    {
        public void MenuClick(object sender, EventArgs e)
        {
            // The name of the sending box decides the edit. A sender with any other name keeps the
            // default, which is a font name change.
            int changedType = 0;//0、字体修改；1、字号修改
            XJToolStripComboBox tsd = sender as XJToolStripComboBox;
            if (tsd.Name == "FontName")
            {
                changedType = 0;
            }
            else if (tsd.Name == "FontSize")
            {
                changedType = 1;
            }

            ToolStrip toolStrip = tsd.Owner;
            // Relies on the tool strip layout, where item 1 holds the font name and item 2 the
            // size. If the size text does not parse, fontSize stays 0.
            string fontName = toolStrip.Items[1].Text;
            float.TryParse(toolStrip.Items[2].Text, out float fontSize);

            // A group is kept when at least one of its children supports string styles. A single
            // shape is kept only if it supports them itself.
            List<BaseShape> shapes = HMIApp.Ins.CurObvitec.ObvitecCore.GetSelectShapes().FindAll((shape) =>
            {
                if (shape is UnionShape unionShape)
                {
                    foreach (var item in unionShape.shapes)
                    {
                        if (item is BaseSelectedControl bsc && bsc.SupportResType.HasFlag(SupportResTypes.StrStyle))
                        {
                            return true;
                        }
                    }
                }
                else if (shape is BaseSelectedControl bsc && bsc.SupportResType.HasFlag(SupportResTypes.StrStyle))
                {
                    return true;
                }

                return false;
            });//筛选出有文字的控件

            for (int i = 0; i < shapes.Count; i++)
            {
                var item = shapes[i];
                if (item is UnionShape unionShape)
                {
                    // The stored twin of a selected group is a group in the same window with the
                    // same child count, where every one of its child names also appears in the
                    // selected group.
                    var selectShapes = ProjectControl.Instance.ProjectPagesControl.GetAllWindowBaseShape(shapes[i].WinNo);
                    if (selectShapes == null)
                    {
                        continue;
                    }
                    var shape = selectShapes.Find((sp) =>
                    {
                        if (sp is UnionShape unionShape2 && unionShape.shapes.Count == unionShape2.shapes.Count)
                        {
                            foreach (var child in unionShape2.shapes)
                            {
                                if (unionShape.shapes.Find((t) => t.CtrlName == child.CtrlName) == null)
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        return false;
                    });//找到相同的组合件
                    if (shape == null || !(shape is UnionShape))
                    {
                        continue;
                    }
                    foreach (var shp in (shape as UnionShape).shapes)
                    {
                        if (UpdateFontProperty(shp, changedType, fontName, fontSize))
                        {
                            // Called with the unchanged rectangle, and only for children whose
                            // font really changed.
                            shp.OnResized(shp.Rect, shp.Rect);
                        }
                    }
                    (shape as UnionShape).ResizeNotify();
                }
                else if (shapes[i] is BaseSelectedControl selectedControl)
                {
                    // A single control is looked up by window number and control name. A missing
                    // control, or one with no change, is skipped, and so is the public propagation
                    // below.
                    BaseShape bs = ProjectControl.Instance.ProjectPagesControl.GetBaseShape(selectedControl.WinNo, selectedControl.CtrlName);

                    if (bs == null || !UpdateFontProperty(bs, changedType, fontName, fontSize))
                    {
                        continue;
                    }
                    bs.OnResized(bs.Rect, bs.Rect);
                }
                // Reached by groups and single controls alike once their own edit went through.
                if (shapes[i].IsPublic)
                {
                    UpdatePublicShapes(shapes[i], changedType, fontName, fontSize);
                }
            }
            // Done once after all shapes, not once per shape.
            HMIApp.Ins.CurObvitec.ObvitecCore.RefreshSelUpdateSSRefreshSel();
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 更改字体属性
        /// </summary>
        /// <param name="changeType">修改字体名称、还是字体大小</param>
        private bool UpdateFontProperty(BaseShape shape, int changeType, string fontName, float fontSize)
        {
            // Shapes that are not controls, or whose type lacks string styles, report no change.
            if (!(shape is BaseSelectedControl selectedControl) || !selectedControl.SupportResType.HasFlag(SupportResTypes.StrStyle))
            {
                return false;
            }
            var styles = selectedControl.GetStringStyle();
            var suc = false;
            for (int i = 0;i< styles.Count;++i)
            {
                // When multiple styles are in use, only the first entry of MutiStyles is checked
                // and edited.
                if (styles[i].MultiStyleUsed)
                {
                    // A style is left alone when it already has the target value. It is also left
                    // alone when its font is fixed (for a name change) or when it sizes itself
                    // automatically (for a size change).
                    if ((changeType == 0 && (styles[i].MutiStyles[0].Fonts.Name == fontName || styles[i].MutiStyles[0].Fonts.IsFontFixed)) ||
                        (changeType == 1 && (styles[i].MutiStyles[0].Fonts.Size == fontSize || styles[i].MutiStyles[0].Fonts.AutoSize)))
                    {
                        continue;
                    }
                    if (changeType == 0 && styles[i].MutiStyles[0].Fonts.Name != fontName)
                    {
                        styles[i].MutiStyles[0].Fonts.Name = fontName;
                        suc = true;
                    }
                    else if (changeType == 1 && styles[i].MutiStyles[0].Fonts.Size != fontSize)
                    {
                        styles[i].MutiStyles[0].Fonts.Size = fontSize;
                        suc = true;
                    }
                }
                else
                {
                    if ((changeType == 0 && (styles[i].Fonts.Name == fontName || styles[i].Fonts.IsFontFixed)) ||
                        (changeType == 1 && (styles[i].Fonts.Size == fontSize || styles[i].Fonts.AutoSize)))
                    {
                        continue;
                    }
                    if (changeType == 0 && styles[i].Fonts.Name != fontName)
                    {
                        styles[i].Fonts.Name = fontName;
                        suc = true;
                    }
                    else if (changeType == 1 && styles[i].Fonts.Size != fontSize)
                    {
                        styles[i].Fonts.Size = fontSize;
                        suc = true;
                    }
                }
            }
            if (suc)
            {
                // After a change the minimum size is recomputed, and the size is only ever grown
                // to meet it. For example, a 40×20 control whose new minimum is 60×18 becomes
                // 60×20.
                selectedControl.CacuMinSize(selectedControl.Rect);
                selectedControl.Property.Size.Width = Math.Max(selectedControl.Property.Size.Width, selectedControl.Property.MinSize.Width);
                selectedControl.Property.Size.Height = Math.Max(selectedControl.Property.Size.Height, selectedControl.Property.MinSize.Height);
            }
            // True when at least one style changed. MenuClick uses this to decide whether to send
            // the resize call.
            return suc;
        }

        /// <summary>
        /// Copies the same edit to every instance sharing the shape's PublicId, skipping only the
        /// very object passed in. Each group instance has its children edited and is then notified
        /// of the resize. Single instances are edited without a resize call.
        /// </summary>
        public void UpdatePublicShapes(BaseShape shape, int changeType, string fontName, float fontSize)
        {
            if (shape.IsPublic)
            {
                List<BaseShape> baseShape = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes(shape.PublicId);
                if (baseShape == null || baseShape.Count == 0)
                {
                    return;
                }
                foreach (var item in baseShape)
                {
                    if (item is UnionShape unionShape && item != shape)
                    {
                        foreach (var shp in unionShape.shapes)
                        {
                            UpdateFontProperty(shp, changeType, fontName, fontSize);
                        }
                        unionShape.ResizeNotify();
                    }
                    else if (item != shape)
                    {
                        UpdateFontProperty(item, changeType, fontName, fontSize);
                    }
                }
            }
        }
    }
}
