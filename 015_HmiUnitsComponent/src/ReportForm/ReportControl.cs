using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.ReportForm
{
    /// <summary>
    /// 报表控件
    /// </summary>
    [ControlDefConfig("ReportControl", typeof(ReportControl), typeof(UnitDefCtrlConfig))]
    [Serializable]
    public class ReportControl : BaseSelectedControl
    {
        public static UnitDefCtrlConfig Config = null;

        private ReportUnit unit = new ReportUnit();

        public override BaseProperty Property
        {
            get { return unit; }
            set { unit = value as ReportUnit; }
        }

        public ReportControl() : base() { }

        public ReportControl(Size size) : base(size)
        {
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
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// The dialog edits a deep copy; cancelling leaves the unit as it was and drops a new report.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            using (ReportFrm frm = new ReportFrm(ObjectClone.DeepClone(unit), new UpdatePropertyDel(DoUpdateProperty), isOnCreat))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                UpdateProperty(frm.ReportUnit);
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// Shares the control width out over the columns of the sample group and number, in
        /// proportion to their widths (evenly while they are all 0). A width below 0 takes the
        /// unit's own width.
        /// </summary>
        public static void ReSetColWidthByCtrlWidth(ReportUnit reportUnit, int name, int no, int ctrlWidth)
        {
            if (ctrlWidth < 0) ctrlWidth = reportUnit.Width;
            List<TableAttribute> cols = reportUnit.TableAttributes.FindAll(t => t.SimpleGroupName == name && t.SimpleGroupNo == no);
            int sum = cols.Sum(t => Math.Max(t.ColSpace, 0));
            foreach (TableAttribute col in cols)
                col.ColSpace = sum == 0 ? ctrlWidth / cols.Count : Math.Max(col.ColSpace, 0) * ctrlWidth / sum;
        }

        /// <summary>
        /// The project loader's call after it renamed the channels: the widths are shared out again
        /// over the control's width.
        /// </summary>
        public void CaculateColumnSizeByRatio(ReportUnit reportUnit)
        {
            ReSetColWidthByCtrlWidth(reportUnit, reportUnit.SimpleGroupName, reportUnit.SimpleGroupNo, reportUnit.Width);
        }

        /// <summary>
        /// The project loader's call for each shown fixed column ("序号", "日期" or "时间"): the
        /// column moves to the sample group and number, and a selected one missing from the shown
        /// columns is shown again.
        /// </summary>
        public void HandleSerialOrDateOrTuime(string project, int name, int no)
        {
            foreach (TableAttribute col in unit.AllSimplechanel.Concat(unit.TableAttributes).Where(t => t.Project == project))
            {
                col.SimpleGroupName = name;
                col.SimpleGroupNo = no;
            }
            TableAttribute fixedCol = unit.AllSimplechanel.Find(t => t.Project == project && t.IsSelect);
            if (fixedCol != null && !unit.TableAttributes.Exists(t => t.Project == project))
                unit.TableAttributes.Insert(0, fixedCol);
        }
    }
}
