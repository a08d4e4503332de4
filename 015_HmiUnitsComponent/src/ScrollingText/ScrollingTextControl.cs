/*
 * Screen control for scrolling text whose settings live in a ScrollingTextUnit. That one unit
 * serves as both Property and display unit. Drawing goes through HmiRenderHelper, and editing goes
 * through ScrollingTextForm working on a deep clone of the unit.
 */
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ScrollingText
{
    /// <summary>
    /// 滚动文字控件
    /// </summary>
    [ControlDefConfig("ScrollingTextControl", typeof(ScrollingTextControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class ScrollingTextControl : BaseSelectedControl
    {
        /// <summary>
        /// 配置对象
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        /// <summary>
        /// Property's setter assigns with "as", so a value of any other type leaves this null.
        /// </summary>
        private ScrollingTextUnit unit = new ScrollingTextUnit();

        public override BaseProperty Property
        {
            get { return unit; }
            set { unit = value as ScrollingTextUnit; }
        }

        public ScrollingTextControl() : base() { }

        public ScrollingTextControl(Size size) : base(size)
        {
            // Config's size replaces only an empty size such as Size(0,0); the 160x30 that
            // ScrollingTextCmd passes is kept as given.
            if (Config != null && size.IsEmpty)
                this.Size = Config.Size;
            // The unit's stored size follows the control's final size, whichever source it came
            // from.
            unit.Width = this.Size.Width;
            unit.Height = this.Size.Height;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return unit;
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void Draw(Graphics g)
        {
            // The content is rendered first, so the base drawing lands on top of it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// The dialog edits a deep copy; cancelling leaves the unit as it was and drops a new control.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            ScrollingTextUnit dlgObj = ObjectClone.DeepClone(unit);
            // DoUpdateProperty is handed to the form for its apply step, and the using block
            // disposes the form on every exit path, including the early return.
            using (ScrollingTextForm frm = new ScrollingTextForm(dlgObj, new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                // On OK, the form's edited object is copied back through UpdateProperty before the
                // base step runs.
                UpdateProperty(frm.ScrollingTextObject);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
    }
}
