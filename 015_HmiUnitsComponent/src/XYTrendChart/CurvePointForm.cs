/*
 * Lets the user edit reference points in a grid, one row per point; new rows start at (0, 0). The
 * BindingList wraps the caller's list, so edits land in that list too, and Pts copies the rows
 * into a new list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.XYTrendChart
{
    /// <summary>
    /// 参考线的点：一行一点（X, Y），确定后由 Pts 交回
    /// </summary>
    public class CurvePointForm : HMIBaseForm
    {
        private readonly BindingList<ReferencePoint> points;

        public List<ReferencePoint> Pts => points.ToList();

        public CurvePointForm(List<ReferencePoint> pts)
        {
            Text = "参考点";
            points = new BindingList<ReferencePoint>(pts) { AllowNew = true };
            points.AddingNew += (s, e) => e.NewObject = new ReferencePoint(0, 0);
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = points, Name = "dgvPoints" };
            Controls.Add(grid);
            grid.BringToFront();
        }
    }
}
