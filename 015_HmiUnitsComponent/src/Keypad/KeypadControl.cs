/*
 * Designer control for a keypad key whose data lives in a KeypadUnit. When the shared Config is
 * set, the size constructor takes its defaults from it, and it always mirrors the control size
 * into the unit. OnSizeChanged keeps that mirror in step, clamped to the unit's minimum size, and
 * rescales the key images. Each Draw overload renders through HmiRenderHelper before calling the
 * base drawing.
 */
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.Keypad
{
    /// <summary>
    /// 键盘按键控件
    /// </summary>
    [ControlDefConfig("KeypadControl", typeof(KeypadControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class KeypadControl : BaseSelectedControl
    {
        /// <summary>
        /// 配置对象
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        /// <summary>
        /// Exposed both as Property and as the display unit. Setting Property to anything that is
        /// not a KeypadUnit leaves this field null.
        /// </summary>
        private KeypadUnit keypadUnit = new KeypadUnit();

        public override BaseProperty Property
        {
            get { return keypadUnit; }
            set { keypadUnit = value as KeypadUnit; }
        }

        public KeypadControl() : base() { }

        public KeypadControl(Size size) : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                    this.Size = Config.Size;
                // Only empty slots take the configured default pictures.
                for (int i = 0; i < Config.PicPaths.Count && i < keypadUnit.Keys.Length; i++)
                {
                    // The loop stops at the shorter of Config.PicPaths and Keys: three configured
                    // pictures and two key slots fill only slots 0 and 1.
                    if (keypadUnit.Keys[i].IsEmpty)
                        keypadUnit.Keys[i] = Config.GetDefaultRes(i);
                }
                // A SupportTypes value of 0 in the configuration falls back to image resources.
                SupportResType = Config.SupportTypes != 0 ? Config.SupportTypes : SupportResTypes.ImageRes;
            }
            // Copied after the possible resize, so an empty size ends up as Config.Size in the
            // unit.
            keypadUnit.Width = this.Size.Width;
            keypadUnit.Height = this.Size.Height;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return keypadUnit;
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

        /// <summary>
        /// The dialog edits a deep copy; cancelling leaves the unit as it was and drops a new key.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            KeypadUnit dlgObj = ObjectClone.DeepClone(keypadUnit);
            using (KeypadForm frm = new KeypadForm(dlgObj, new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                // Applies the edited copy returned by the dialog; Apply inside the dialog goes
                // through DoUpdateProperty instead.
                base.UpdateProperty(frm.KeypadObject, (int)OBVITECInterfaceMethod.ShowPropertyDialog);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            // The unit never goes below MinSize: a 20x10 resize with a MinSize of 40x30 stores
            // 40x30, and the images below are scaled to that clamped size.
            keypadUnit.Width = Math.Max(size.Width, keypadUnit.MinSize.Width);
            keypadUnit.Height = Math.Max(size.Height, keypadUnit.MinSize.Height);
            foreach (var key in keypadUnit.Keys)
            {
                if (!key.IsEmpty)
                    ProjectControl.Instance.ProjectResourceControl.ResizeImage(key, new Size(keypadUnit.Width, keypadUnit.Height));
            }
            base.OnSizeChanged(size);
        }
    }
}
