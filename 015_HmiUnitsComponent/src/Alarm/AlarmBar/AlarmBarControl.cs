/*
 * Defines an alarm bar shape that keeps its settings in an AlarmBarUnit, is drawn by
 * HmiRenderHelper and is edited through the AlarmBarSub dialog. The static Config is shared by
 * every instance; it supplies the default size for new bars and is what GetConfig returns.
 */
using System;
using System.Drawing;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;

namespace Hmi.Units.Component.Alarm.AlarmBar
{
    /// <summary>
    /// 报警条控件：画面上滚动显示报警组范围内当前报警的一行
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("AlarmBarControl", typeof(AlarmBarControl), typeof(UnitDefCtrlConfig))]
    public class AlarmBarControl : BaseSelectedControl
    {
        public static UnitDefCtrlConfig Config;

        private AlarmBarUnit uintConfig = new AlarmBarUnit();
        public override BaseProperty Property
        {
            get => uintConfig;
            set => uintConfig = value as AlarmBarUnit;
        }

        public AlarmBarControl()
        {
        }

        public AlarmBarControl(Size size) : base(size)
        {
            // An empty size, as AlarmBarCmd passes for a new bar, takes the configured default
            // size once Config has been set.
            if (Config != null && size.IsEmpty)
            {
                Size = Config.Size;
            }
            SupportResType = SupportResTypes.Font;
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override void Draw(Graphics g)
        {
            // The renderer draws first, then the base draws on top.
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
            // The pages edit a deep clone, so uintConfig only changes after OK.
            using (var dlg = new AlarmBarSub(Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone<AlarmBarUnit>(uintConfig)))
            {
                // A cancelled dialog returns false without calling the base, leaving the settings
                // untouched.
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                UpdateProperty(dlg.AlarmBarProperty);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
    }
}
