/*
 * Defines a multi-state indicator lamp shape whose settings live in one MultiPilotLampUnit, which
 * both Property and GetDisplayPropertyUnit return. Each normal state is a StateConds entry holding
 * a picture key and a text style, and ErrState is kept apart. Most style lists built here append
 * the ErrState style after the StateConds styles, giving StateConds.Length + 1 entries; OnCheck
 * leaves it out. A resize clamps the unit to a minimum computed from the text and resizes every
 * stored picture. VerifyControlProperty instead grows the unit to fit the text, and OnCopyed
 * rewrites read-variable addresses according to how the variables use labels.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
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
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.MultiPilotLamp
{
    /// <summary>
    /// 多态指示灯控件
    /// </summary>
    [Serializable]
    [ControlDefConfig("MultiPilotLampControl", typeof(MultiPilotLampControl), typeof(UnitDefCtrlConfig))]
    public class MultiPilotLampControl : BaseSelectedControl, IStatusResHandler, IVerifyControlProperty
    {
        /// <summary>
        /// 静态配置
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// The setter uses an as cast, so assigning any object that is not a MultiPilotLampUnit
        /// stores null in the field.
        /// </summary>
        public override BaseProperty Property { get => multiPilotLampUnit; set => multiPilotLampUnit = value as MultiPilotLampUnit; }
        /// <summary>
        /// 属性类
        /// </summary>
        private MultiPilotLampUnit multiPilotLampUnit = new MultiPilotLampUnit();
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public MultiPilotLampControl()
        {
        }

        /// <summary>
        /// Default pictures come from the static Config, matched by index and filled only where a
        /// key is still empty. With 3 picture paths, index 0 goes to StateConds[0], index 1 to
        /// StateConds[1] and index 2, the last, to ErrState, so StateConds needs at least Count - 1
        /// entries. When Config is null, only the base constructor runs.
        /// </summary>
        public MultiPilotLampControl(Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }
                if (Config.PicPaths.Count > 0)
                {
                    for (int i = 0; i < Config.PicPaths.Count; i++)
                    {
                        //最后一张
                        if(i == Config.PicPaths.Count - 1)
                        { 
                            if (multiPilotLampUnit.ErrState.Key.IsEmpty) multiPilotLampUnit.ErrState.Key = Config.GetDefaultRes(i);
                        }
                        else
                        {
                            if (multiPilotLampUnit.StateConds[i].Key.IsEmpty) multiPilotLampUnit.StateConds[i].Key = Config.GetDefaultRes(i);
                        }
                    }
                }
                // A configured type of None is not kept; the control falls back to images.
                if (Config.SupportTypes != Hmi.OBVITEC.Core.Comm.SupportResTypes.None)
                {
                    this.SupportResType = Config.SupportTypes;
                }
                else
                {
                    this.SupportResType = Hmi.OBVITEC.Core.Comm.SupportResTypes.Image;
                }
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return multiPilotLampUnit;
        }

        public override void Draw(Graphics g)
        {
            // The lamp is rendered before base.Draw, so anything the base class draws is painted
            // on top of it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// 修改属性
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat=false)
        {
            // The dialog edits a deep clone, so Cancel leaves the live unit untouched and returns
            // false without calling the base. OK applies the form's edited object through
            // UpdateProperty and then returns the base result.
            MultiPilotLampUnit unit = multiPilotLampUnit.DeepClone();
            UpdatePropertyDel updateProperty = new UpdatePropertyDel(this.DoUpdateProperty);
            using (var form = new MultiPilotLampForm(unit, updateProperty, isOnCreat))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    unit = null;
                    return false;
                }
                else
                {
                    UpdateProperty(form.MultiPilotLampObject);
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            // MinSize is recomputed from the current text before the clamp below reads it.
            CacuMinSize(Rect);
            // The unit is never stored smaller than MinSize. For example, a requested width of 40
            // with a minimum width of 52 stores 52. The pictures below are resized to the
            // clamped size.
            multiPilotLampUnit.Width = Math.Max(size.Width, multiPilotLampUnit.MinSize.Width);
            multiPilotLampUnit.Height = Math.Max(size.Height, multiPilotLampUnit.MinSize.Height);

            // Every non-empty picture key, normal and error, is resized to the clamped size so the
            // images match the stored unit.
            for (int i = 0; i < multiPilotLampUnit.StateConds.Length; i++)
            {
                if (!multiPilotLampUnit.StateConds[i].Key.IsEmpty)
                {
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(multiPilotLampUnit.StateConds[i].Key, new Size(multiPilotLampUnit.Width, multiPilotLampUnit.Height));
                }
            }

            if (!multiPilotLampUnit.ErrState.Key.IsEmpty)
            {
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(multiPilotLampUnit.ErrState.Key, new Size(multiPilotLampUnit.Width, multiPilotLampUnit.Height));
            }
            


            // The base receives the requested size, not the clamped one.
            base.OnSizeChanged(size);
        }
        /// <summary>
        /// 最小拖动大小规则
        /// </summary>
        public override void CacuMinSize(Rectangle rectangle)
        {
            base.CacuMinSize(rectangle);

            // With the text hidden, the minimum drops to 1×1, so the lamp can be shrunk to almost
            // nothing.
            if (!multiPilotLampUnit.Txt.IsTextVisble)
            {
                multiPilotLampUnit.MinSize.Width = 1;
                multiPilotLampUnit.MinSize.Height = 1;
            }
            else
            {
                // A 1×1 bitmap only supplies a Graphics to measure with. The text is measured
                // against every state style plus the error style, and the result replaces MinSize.
                using (Bitmap bitmap = new Bitmap(1, 1))
                {
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        
                        List<StringStyle> stringStyles = multiPilotLampUnit.StateConds.Select(t => t.Css).ToList();
                        stringStyles.Add(multiPilotLampUnit.ErrState.Css);

                        multiPilotLampUnit.MinSize = PartHelper.GetTextSizeMuti(g, multiPilotLampUnit.Txt, stringStyles);
                    }
                }
            }
        }
        /// <summary>
        /// 获取配置信息
        /// </summary>
        public override BaseDefCtrlConfig GetConfig()
        {
            // Returns the shared static Config, which is null if it was never assigned.
            return Config;
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The font handling covers the error-state style as well as each normal state.
            List<StringStyle> stringStyles = multiPilotLampUnit.StateConds.Select(n => n.Css).ToList();
            stringStyles.Add(multiPilotLampUnit.ErrState.Css);
            FontHelper.FontManager(fonts, multiPilotLampUnit.Txt, stringStyles);
        }
        public override List<StringStyle> GetStringStyle()
        {
            List<StringStyle> stringStyles = multiPilotLampUnit.StateConds.Select(n => n.Css).ToList();
            stringStyles.Add(multiPilotLampUnit.ErrState.Css);
            // Each style's Desc is set to a localized label. With 3 states the list holds 4
            // styles: entries 0 to 2 become the state text plus 0, 1 and 2, and entry 3 becomes
            // the error-state text.
            for(int i = 0; i < stringStyles.Count; i++)
            {
                if(i == stringStyles.Count - 1)
                {
                    stringStyles[i].Desc = LanguageHelper.Ins.GetValueFromText("错误状态");
                }
                else
                {
                    stringStyles[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
                }
            }
            return stringStyles;
        }
        public override void SetStringStyle(List<StringStyle> styles)
        {
            // The list must have StatusCnt + 1 entries, or it is ignored with no error. The last
            // entry goes to ErrState and the others go to StateConds by index. The base is called
            // only when the list is accepted.
            if (styles == null || styles.Count != multiPilotLampUnit.StatusCnt + 1) return;
            for (int i = 0; i < styles.Count; i++)
            {
                if (i == styles.Count - 1)
                {
                    multiPilotLampUnit.ErrState.Css = styles[i];
                }
                else
                {
                    multiPilotLampUnit.StateConds[i].Css = styles[i];
                }
            }
            base.SetStringStyle(styles);
        }

        public void UpdateRes(string labelName)
        {
            // The label is replaced only if one is already set, so a lamp with no label name keeps
            // it empty and is not re-rendered.
            if (!string.IsNullOrEmpty(multiPilotLampUnit.Txt.LabelName))
            {
                multiPilotLampUnit.Txt.LabelName = labelName;
                UpdateRender();
            }
        }

        public void VerifyControlProperty(Graphics g)
        {
            // Keeps at most BitNum + 1 read references; with BitNum 2 and 5 references, only the
            // first 3 remain. This trim runs even when g is null.
            if (multiPilotLampUnit.ReadVarRefs.Length > multiPilotLampUnit.BitNum + 1)
            {
                multiPilotLampUnit.ReadVarRefs = multiPilotLampUnit.ReadVarRefs.Take(multiPilotLampUnit.BitNum + 1).ToArray();
            }

            // The text checks below need a Graphics to measure with.
            if (g == null) return;
            List<StringStyle> styles = multiPilotLampUnit.StateConds.Select(t => t.Css).ToList();
            styles.Add(multiPilotLampUnit.ErrState.Css);
            foreach (StringStyle stringStyle in styles)
            {
                PartHelper.ResetStringStyle(stringStyle);
            }
            PartHelper.UpdateStringStyles(multiPilotLampUnit.Txt, styles.ToArray());
            var size = PartHelper.GetTextSizeMuti(g, multiPilotLampUnit.Txt, styles);
            // The unit only grows, never shrinks, here, and pictures are resized only when the
            // width or the height was raised.
            if (size.Width > multiPilotLampUnit.Width || size.Height > multiPilotLampUnit.Height)
            {
                if (size.Width > multiPilotLampUnit.Width)
                {
                    multiPilotLampUnit.Width = size.Width;
                }
                if (size.Height > multiPilotLampUnit.Height)
                {
                    multiPilotLampUnit.Height = size.Height;
                }
                foreach (StateCondition stateCondition in multiPilotLampUnit.StateConds)
                {
                    if (!stateCondition.Key.IsEmpty)
                    {
                        ProjectControl.Instance.ProjectResourceControl.ResizeImage(stateCondition.Key, multiPilotLampUnit.Size);
                    }
                }
                if (!multiPilotLampUnit.ErrState.Key.IsEmpty)
                {
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(multiPilotLampUnit.ErrState.Key, multiPilotLampUnit.Size);
                }
            }
            
        }
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // The first branch is taken when any reference uses a user label. The label is looked
            // up by the first reference's label name, and a null VarInfo on that reference gives a
            // null label.
            if (multiPilotLampUnit.ReadVarRefs.Any(t => t.VarInfo?.UsedLabelType == LabelUsedType.UsedUserLabel))
            {
                var label = multiPilotLampUnit.ReadVarRefs[0].VarInfo == null ? null : ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(multiPilotLampUnit.ReadVarRefs[0].VarInfo.UsedLabelName);
                // A missing label makes this comparison false, so it takes the else branch. A
                // non-negative Addr2 makes each reference reset RawAddr to its current Addr.
                if (label?.DataVar.Addr2 >= 0)
                {
                    for (int i = 0; i < multiPilotLampUnit.ReadVarRefs.Length; i++)
                    {
                        if (multiPilotLampUnit.ReadVarRefs[i].VarInfo != null)
                        {
                            multiPilotLampUnit.ReadVarRefs[i].VarInfo.RawAddr = multiPilotLampUnit.ReadVarRefs[i].VarInfo.Addr;
                        }
                    }
                }
                else
                {
                    // A segment number of 0 only resets raw addresses; any other value copies the
                    // variables with offset and segment, passing true.
                    if (segmentNumber == 0)
                    {
                        for (int i = 0; i < multiPilotLampUnit.ReadVarRefs.Length; i++)
                        {
                            if (multiPilotLampUnit.ReadVarRefs[i].VarInfo != null)
                            {
                                multiPilotLampUnit.ReadVarRefs[i].VarInfo.RawAddr = multiPilotLampUnit.ReadVarRefs[i].VarInfo.Addr;
                            }
                        }
                    }
                    else
                    {
                        ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(multiPilotLampUnit.ReadVarRefs.ToList(), offsetNumber, segmentNumber, true);
                    }
                }
            }
            else if (multiPilotLampUnit.ReadVarRefs.Any(t => t.VarInfo?.UsedLabelType == LabelUsedType.NoUsedLabel))
            {
                // When no reference uses a user label but some use no label at all, each raw
                // address is reset to its current address.
                for (int i = 0; i < multiPilotLampUnit.ReadVarRefs.Length; i++)
                {
                    if (multiPilotLampUnit.ReadVarRefs[i].VarInfo != null)
                    {
                        multiPilotLampUnit.ReadVarRefs[i].VarInfo.RawAddr = multiPilotLampUnit.ReadVarRefs[i].VarInfo.Addr;
                    }
                }
            }
            else
            {
                // All other cases, such as every VarInfo being null, copy the variables with
                // offset and segment and without the extra flag.
                ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(multiPilotLampUnit.ReadVarRefs.ToList(), offsetNumber, segmentNumber);
            }

            
        }
        public override void OnCheck(bool isCrossProcess = false)
        {
            base.OnCheck(isCrossProcess);
            // Only the normal-state styles are updated here; the ErrState style is left out.
            PartHelper.UpdateStringStyles(multiPilotLampUnit.Txt, multiPilotLampUnit.StateConds.Select(t => t.Css).ToArray());
        }
    }
}
