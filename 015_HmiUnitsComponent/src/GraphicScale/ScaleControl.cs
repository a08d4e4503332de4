/*
 * Scale control whose settings live in one ScaleUnit instance. That instance is exposed both as
 * Property and as the display unit. Property editing works on a deep copy that goes through
 * ScaleForm, and the result is applied through DoUpdateProperty. Drawing, rotation, mirroring and
 * font collection are layered over BaseSelectedControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Frame.Comm;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.Core;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.GraphicScale
{
    [Serializable]
    [ControlDefConfigAttribute("ScaleControl", typeof(ScaleControl), typeof(UnitDefCtrlConfig))]
    public class ScaleControl : BaseSelectedControl
    {
        /// <summary>
        /// Backing store shared by Property, GetDisplayPropertyUnit and OnFontManager, so replacing
        /// it through the Property setter changes what all three see.
        /// </summary>
        private ScaleUnit uintConfig = new ScaleUnit();

        /// <summary>
        /// Static, so every ScaleControl returns the same object from GetConfig. It stays null
        /// until something outside this class assigns it.
        /// </summary>
        public static UnitDefCtrlConfig Config; //默认设计时配置

        public override Hmi.OBVITEC.Core.Comm.BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                // A value that is not a ScaleUnit leaves the field null, because "as" yields null
                // instead of throwing.
                uintConfig = value as ScaleUnit;
            }
        }

        public ScaleControl()
        {
        }

        public ScaleControl(System.Drawing.Size size)
            : base(size)
        {
        }

        protected override void SetDefaultConfig()
        {
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The form gets a deep copy and the DoUpdateProperty delegate. On cancel the copy is
            // discarded and false is returned without calling the base dialog, so uintConfig is
            // not replaced on that path.
            var cuintConfig = ObjectClone.DeepClone<ScaleUnit>(uintConfig);
            UpdatePropertyDel updProDel = new UpdatePropertyDel(DoUpdateProperty);
            using (ScaleForm frm = new ScaleForm(cuintConfig, updProDel, isOnCreat))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // On OK the form's ScaleUnit is applied before the base dialog logic runs.
                    DoUpdateProperty(frm.ScaleUnit);
                }
                else
                {
                    cuintConfig = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            base.OnSizeChanged(size);
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return this.uintConfig;
        }


        public override void Draw(System.Drawing.Graphics g)
        {
            // The render helper paints first, so anything base.Draw paints lands on top of it. The
            // same order is used for the device-context overload.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        public override Hmi.Units.ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void OnRoate()
        {
            // When EnableRoate returns false the call does nothing. OnMirror follows the same rule
            // with EnableMirror.
            if (EnableRoate())
            {
                base.OnRoate();
            }
        }

        public override void OnMirror()
        {
            if (EnableMirror())
            {
                base.OnMirror();
            }
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // This fixed character set is passed to FontHelper together with the fonts dictionary
            // and the mark font style from the current config.
            String fontchar = "0123456789.%+- ABCDEFabcdef*";
            FontHelper.FontManager(fonts, fontchar, uintConfig.MarkFontSytle);
        }
    }
}
