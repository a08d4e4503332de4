/*
 * Designer control for an operation record display, which holds its settings in an
 * OperationRecordDisplayUnit. Given an empty size, the size constructor falls back to the shared
 * Config size, and it marks the control as supporting font resources. Edits go through a dialog
 * that works on a deep copy, and drawing renders through HmiRenderHelper before the base drawing.
 */
using System;
using System.Drawing;
using Hmi.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms.MainWin;
using Hmi.Units.ControlStyle;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// 操作记录显示控件：画面上列出操作记录的表格
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("OperationRecordDisplayControl", typeof(OperationRecordDisplayControl), typeof(UnitDefCtrlConfig))]
    public class OperationRecordDisplayControl : BaseSelectedControl
    {
        /// <summary>
        /// Shared by every instance and returned by GetConfig; when it is null, an empty size stays
        /// empty.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        private OperationRecordDisplayUnit uintConfig = new OperationRecordDisplayUnit();
        public override BaseProperty Property
        {
            get => uintConfig;
            // A value that is not an OperationRecordDisplayUnit sets the field to null.
            set => uintConfig = value as OperationRecordDisplayUnit;
        }

        /// <summary>
        /// Leaves Size and SupportResType at the base defaults.
        /// </summary>
        public OperationRecordDisplayControl()
        {
        }

        public OperationRecordDisplayControl(Size size) : base(size)
        {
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
            // The dialog edits a deep clone, so uintConfig only changes after OK.
            using (var dlg = new OperationRecordDisplayForm(Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone<OperationRecordDisplayUnit>(uintConfig), DoUpdateProperty, isOnCreat))
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                // Called without a method code argument, unlike the keypad control's update.
                UpdateProperty(dlg.OperationRecordDisplayUnit);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
    }
}
