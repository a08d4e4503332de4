/*
 * An indicator lamp control whose settings live in a PilotLampUnit, which Property and
 * GetDisplayPropertyUnit both return. Drawing is done by HmiRenderHelper before the base class
 * draws. The property dialog edits a deep clone, and the result is applied only on OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.PilotLamp
{
    /// <summary>
    /// 指示灯：按状态地址显示各状态的图片与文字，可闪烁
    /// </summary>
    [Serializable]
    [ControlDefConfig("PilotLampControl", typeof(PilotLampControl), typeof(UnitDefCtrlConfig))]
    public class PilotLampControl : BaseSelectedControl, IStatusResHandler
    {
        /// <summary>
        /// Shared by every lamp; when null, the sized constructor keeps the given size and sets no
        /// default status images.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        private PilotLampUnit pilotLampUnit = new PilotLampUnit();

        public override BaseProperty Property { get => pilotLampUnit; set => pilotLampUnit = value as PilotLampUnit; }

        public PilotLampControl()
        {
        }

        /// <summary>
        /// An empty size takes Config.Size. Empty status keys take Config defaults only for indexes
        /// below both the PicPaths count and the StatusKeys length: with 3 paths and 2 keys,
        /// indexes 0 and 1 are filled.
        /// </summary>
        public PilotLampControl(Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }
                for (int i = 0; i < Config.PicPaths.Count && i < pilotLampUnit.StatusKeys.Length; i++)
                {
                    if (pilotLampUnit.StatusKeys[i].IsEmpty) pilotLampUnit.StatusKeys[i] = Config.GetDefaultRes(i);
                }
                // A config that supports no resource type still gets Image.
                SupportResType = Config.SupportTypes != SupportResTypes.None ? Config.SupportTypes : SupportResTypes.Image;
            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return pilotLampUnit;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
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
            // The dialog works on a clone, so Cancel leaves the lamp's unit unchanged;
            // DoUpdateProperty is handed over for Apply.
            PilotLampUnit unit = pilotLampUnit.DeepClone<PilotLampUnit>();
            UpdatePropertyDel updateProperty = new UpdatePropertyDel(this.DoUpdateProperty);
            using (var form = new PilotLampFrm(unit, updateProperty, isOnCreat))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                UpdateProperty(form.PilotLampObject);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            foreach (var key in pilotLampUnit.StatusKeys)
            {
                if (!key.IsEmpty)
                {
                    // Each status image that is set is resized to the new size before the base
                    // class handles the change.
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(key, size);
                }
            }
            base.OnSizeChanged(size);
        }

        public override List<StringStyle> GetStringStyle()
        {
            List<StringStyle> styles = pilotLampUnit.Csses.ToList();
            for (int i = 0; i < styles.Count; i++)
            {
                // Each style is labeled with the translated word for status plus its zero-based
                // index.
                styles[i].Desc = LanguageHelper.Ins.GetValueFromText("状态") + i.ToString();
            }
            return styles;
        }

        public override void SetStringStyle(List<StringStyle> styles)
        {
            // 每个状态一个风格，个数不符时不改
            if (styles == null || styles.Count != pilotLampUnit.Csses.Length) return;
            pilotLampUnit.Csses = styles.ToArray();
            base.SetStringStyle(styles);
        }

        public void UpdateRes(string labelName)
        {
            // Only a text that already has a label name is renamed and re-rendered; an empty one
            // is left alone.
            if (!string.IsNullOrEmpty(pilotLampUnit.Txt.LabelName))
            {
                pilotLampUnit.Txt.LabelName = labelName;
                UpdateRender();
            }
        }
    }
}
