/*
 * Draws a data table on the HMI screen and keeps its settings in a DataTableUnit that serves as
 * both its property and its display unit. Both drawing overloads render through HmiRenderHelper
 * before the base drawing. The property dialog works on a deep clone, and only an OK result passes
 * the edited object to UpdateProperty.
 */
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataTables
{
    /// <summary>
    /// 数据表格控件
    /// </summary>
    [ControlDefConfig("DataTableControl", typeof(DataTableControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class DataTableControl : BaseSelectedControl
    {
        public static UnitDefCtrlConfig Config = null;

        private DataTableUnit unit = new DataTableUnit();

        public override BaseProperty Property
        {
            get { return unit; }
            // A value of any other type becomes null through the as cast.
            set { unit = value as DataTableUnit; }
        }

        public DataTableControl() : base() { }

        public DataTableControl(Size size) : base(size)
        {
            // The shared Config size is used only when no size is given and Config has been set.
            if (Config != null && size.IsEmpty)
                this.Size = Config.Size;
            // The unit's width and height copy the control's final size.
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
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// The dialog edits a deep copy; cancelling leaves the unit as it was and drops a new table.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            using (DataTableForm frm = new DataTableForm(ObjectClone.DeepClone(unit), new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                UpdateProperty(frm.DataTableObject);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
    }
}
