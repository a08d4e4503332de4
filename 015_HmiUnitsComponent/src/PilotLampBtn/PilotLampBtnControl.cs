/*
 * Implements the drawable, selectable editor control for a status button whose settings all live
 * in one PilotLampBtnUnit, exposed through Property and GetDisplayPropertyUnit. When the static
 * Config is set, the constructor takes the default size, default status images and supported
 * resource types from it. Resizing and property checks keep the unit at least as large as its text
 * needs and resize each non-empty status image to the new size. The property dialog edits a deep
 * clone, so the live unit changes only when the dialog returns OK. Copying the control also copies
 * its write and status variables, using the given offsets.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using Hmi.Project.Control;

namespace Hmi.Units.Component.PilotLampBtn
{
    [ControlDefConfig("PilotLampBtnControl", typeof(PilotLampBtnControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class PilotLampBtnControl : BaseSelectedControl, IStatusResHandler, IVerifyControlProperty
    {
        /// <summary>
        /// 配置对象
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        private PilotLampBtnUnit pilotLampBtnUnit = new PilotLampBtnUnit();

        /// <summary>
        /// 属性参数
        /// </summary>
        public override BaseProperty Property
        {
            get { return pilotLampBtnUnit; }
            // The as-cast means assigning any other property type leaves the field null.
            set { pilotLampBtnUnit = value as PilotLampBtnUnit; }
        }


        public PilotLampBtnControl() :base() { }
        public PilotLampBtnControl(Size size) : base(size)
        {
            // With Config unset, only the base constructor's work applies and no default images or
            // resource types are set.
            if (Config != null)
            {
                // An empty size, such as the one from the parameterless path, falls back to the
                // configured default size.
                if (size.IsEmpty)
                {
                   this.Size = Config.Size;
                }

                if (Config.PicPaths.Count > 0)
                {
                    //Update resource
                    for (int i = 0; i < Config.PicPaths.Count; i++)
                    {
                        // Only empty keys are filled, so a key already chosen is kept and
                        // configured picture i supplies the default for status i.
                        if (pilotLampBtnUnit.StatusKeys[i].IsEmpty)
                            pilotLampBtnUnit.StatusKeys[i] = Config.GetDefaultRes(i);
                    }
                }
                // A zero SupportTypes is treated as unset, and image resources are used instead.
                if (Config.SupportTypes != 0)
                {
                    SupportResType = Config.SupportTypes;
                }
                else
                {
                    SupportResType = OBVITEC.Core.Comm.SupportResTypes.ImageRes;
                }
            }
            
        }

        public override Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return pilotLampBtnUnit;
        }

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

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form works on a deep clone, so a cancel leaves the live unit untouched and the
            // clone is simply dropped.
            PilotLampBtnUnit dlgObj = ObjectClone.DeepClone(pilotLampBtnUnit);
            var doupdate = new UpdatePropertyDel(DoUpdateProperty);
            using (PilotLampBtnFrm frm = new PilotLampBtnFrm(dlgObj, doupdate, isOnCreat))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // On OK the edited object from the form replaces the properties before the
                    // base dialog step runs; a cancel returns false and skips that step.
                    base.UpdateProperty(frm.PilotLampBtnObject, (int)OBVITECInterfaceMethod.ShowPropertyDialog);
                }
                else
                {
                    dlgObj = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            // The minimum size is worked out first so the clamp below uses the current text. For
            // example, a new size of 40x20 with a minimum of 50x18 gives a unit of 50x20.
            CacuMinSize(Rect);
            pilotLampBtnUnit.Width = Math.Max(size.Width, pilotLampBtnUnit.MinSize.Width);
            pilotLampBtnUnit.Height = Math.Max(size.Height, pilotLampBtnUnit.MinSize.Height);
            for (int i = 0; i < pilotLampBtnUnit.StatusKeys.Length; i++)
            {
                if (pilotLampBtnUnit.StatusKeys[i].IsEmpty)
                {
                    continue;
                }
                // Each non-empty status image is resized to the clamped size.
                ProjectControl.Instance.ProjectResourceControl.ResizeImage(pilotLampBtnUnit.StatusKeys[i], new Size(pilotLampBtnUnit.Width, pilotLampBtnUnit.Height));
            }
            base.OnSizeChanged(size);
        }

        public override void CacuMinSize(Rectangle rectangle)
        {
            // Without visible text the minimum is 1x1; otherwise it is measured on a throwaway 1x1
            // bitmap, which is there only to provide a Graphics for text measurement.
            base.CacuMinSize(rectangle);
            if (!pilotLampBtnUnit.Txt.IsTextVisble)
            {
                pilotLampBtnUnit.MinSize.Width = 1;
                pilotLampBtnUnit.MinSize.Height = 1;
                return;
            }
            using (Bitmap bit = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bit))
                {
                    pilotLampBtnUnit.MinSize = PartHelper.GetTextSizeMuti(g, pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses);
                }
            }
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnFontManager(System.Collections.Generic.Dictionary<string, string> fonts)
        {
            FontHelper.FontManager(fonts, pilotLampBtnUnit.Txt, System.Linq.Enumerable.ToList(pilotLampBtnUnit.Csses));
        }

        public override System.Collections.Generic.List<StringStyle> GetStringStyle()
        {
            // The list holds the same style objects as the unit, so setting Desc here also labels
            // the unit's own styles. Index 2 gets the localized text for the key 状态 followed by 2.
            var stringStyles = System.Linq.Enumerable.ToList(pilotLampBtnUnit.Csses);
            for (int i = 0; i < stringStyles.Count; i++)
            {
                stringStyles[i].Desc = BaseTool.LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
            }
            return stringStyles;
        }

        public override void SetStringStyle(System.Collections.Generic.List<StringStyle> styles)
        {
            // A null list, or one whose count differs from the style array, is ignored, so the
            // array never changes length here.
            if (styles == null || styles.Count != pilotLampBtnUnit.Csses.Length)
            {
                return;
            }
            for (int i = 0; i < styles.Count; i++)
            {
                pilotLampBtnUnit.Csses[i] = styles[i];
            }

            base.SetStringStyle(styles);
        }

        public void UpdateRes(string labelName)
        {
            // The label is replaced and the control redrawn only when a label name is already set;
            // texts without one are left alone.
            if (!string.IsNullOrEmpty(pilotLampBtnUnit.Txt.LabelName))
            {
                pilotLampBtnUnit.Txt.LabelName = labelName;
                UpdateRender();
            }
        }

        public void VerifyControlProperty(Graphics g)
        {
            // Does nothing without a Graphics, since text cannot be measured.
            if (g == null) return;

            for (int i = 0; i < pilotLampBtnUnit.Csses.Length; i++)
            {
                PartHelper.ResetStringStyle(pilotLampBtnUnit.Csses[i]);
            }
            PartHelper.UpdateStringStyles(pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses);
            var textSize = PartHelper.GetTextSizeMuti(g, pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses);
            // Size only grows, never shrinks. A text of 80x30 on a 60x40 unit gives 80x40, and
            // then every non-empty status image is resized to the new unit size.
            if (textSize.Width > pilotLampBtnUnit.Width || textSize.Height > pilotLampBtnUnit.Height)
            {
                if (textSize.Width > pilotLampBtnUnit.Width)
                {
                    pilotLampBtnUnit.Width = textSize.Width;
                }
                if (textSize.Height > pilotLampBtnUnit.Height)
                {
                    pilotLampBtnUnit.Height = textSize.Height;
                }
                //设置围图
                foreach (var key in pilotLampBtnUnit.StatusKeys)
                {
                    if (key == null || key.IsEmpty)
                    {
                        continue;
                    }
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(key, pilotLampBtnUnit.Size);
                }
            }
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // The write and status variables are copied together with the offset and segment
            // numbers passed in.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new System.Collections.Generic.List<Hmi.Project.Var.DataVarIdRef>() { pilotLampBtnUnit.WriteVar, pilotLampBtnUnit.StatusVar }, offsetNumber, segmentNumber, false);
        }

        public override void OnCheck(bool isCrossProcess = false)
        {
            base.OnCheck(isCrossProcess);
            // After the base check, the string styles are brought back in line with the text
            // resource.
            PartHelper.UpdateStringStyles(pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses);
        }
    }
}
