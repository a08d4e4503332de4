/*
 * Editor control for the Chinese input. It owns a ChineseInputUnit, keeps that unit's size in step
 * with its own, and draws through HmiRenderHelper. The static Config is set by
 * ControlDefConfigAttribute.RegisterAll and gives a default size for empty-size construction. The
 * property dialog edits a deep copy, and copying the control copies both its read and write
 * variables.
 */
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ChineseInput
{
    /// <summary>
    /// 中文输入控件
    /// </summary>
    [ControlDefConfig("ChineseInputControl", typeof(ChineseInputControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class ChineseInputControl : BaseSelectedControl
    {
        /// <summary>
        /// 配置对象
        /// </summary>
        public static UnitDefCtrlConfig Config = null;

        private ChineseInputUnit unit = new ChineseInputUnit();

        public override BaseProperty Property
        {
            get { return unit; }
            // A value of any other type than ChineseInputUnit leaves unit null.
            set { unit = value as ChineseInputUnit; }
        }

        public ChineseInputControl() : base() { }

        public ChineseInputControl(Size size) : base(size)
        {
            // Config's size applies only to an empty requested size; the menu command passes 80 by
            // 30, so that default is not used there.
            if (Config != null && size.IsEmpty)
                this.Size = Config.Size;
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
            // The render happens first and the base drawing is painted over it.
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
            ChineseInputUnit dlgObj = ObjectClone.DeepClone(unit);
            using (ChineseInputForm frm = new ChineseInputForm(dlgObj, new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                // The form's ChineseInputObject is applied here, after OK only; a cancel returns
                // false before this line.
                UpdateProperty(frm.ChineseInputObject);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            // The size is clamped to at least MinSize: a 20 by 10 resize with a MinSize of 40 by
            // 20 stores 40 by 20 on the unit.
            unit.Width = Math.Max(size.Width, unit.MinSize.Width);
            unit.Height = Math.Max(size.Height, unit.MinSize.Height);
            base.OnSizeChanged(size);
        }

        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // Both variables go through one call with the same offset and segment numbers, after
            // the base copy has run.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef>() { unit.ReadVar, unit.WriteVar },
                offsetNumber, segmentNumber, false);
        }
    }
}
