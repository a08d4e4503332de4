/*
 * Checks the XY trend chart from the tool box. It checks the tool box command and the config
 * prefix, then places a chart and opens its dialog. Deleting the only channel must be refused and
 * leave one row. The sample point count is set to 20 and must survive saving and reopening the
 * project. Helpers come from the static import of UnitsDisplayTests.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.Units.Component.XYTrendChart;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>The XY trend chart kind as the tool box joins it.</summary>
    public class XYTrendChartTests
    {
        [Fact]
        public void XYTrendChartFromTheToolBoxKeepsItsLastChannelAndItsPointCountInTheSavedPage()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(XYTrendChartCmd), ToolBoxCommand("XYTrendChart"));
            Assert.Equal("XYTrendChart", XYTrendChartControl.Config.Prefix);

            var prj = NewProject(out int winNo);
            var chart = (XYTrendChartControl)Place(winNo, () => new XYTrendChartControl(new Size(400, 200)));
            bool refused = false;
            int channels = 0;
            bool placed = WithDialogs(() => Click(chart), form =>
            {
                if (!(form is XYTrendChartForm))
                {
                    // Only a form with exactly this title counts as the refusal. Other unexpected
                    // forms are closed without setting the flag.
                    refused |= form.Text == "警告";
                    form.Close();
                    return;
                }
                // Single makes the test fail if the named control is missing or duplicated.
                Control Find(string name) => form.Controls.Find(name, true).Single();
                // The one channel a chart must keep is not deleted.
                var del = (Button)Find("btnDelChannel");
                // The loop walks up from the delete button to its enclosing TabPage and selects
                // it. PerformClick only raises the click when the button can be selected, so the
                // button's tab has to be showing.
                var page = del.Parent;
                while (!(page is TabPage)) page = page.Parent;
                ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                del.PerformClick();
                // Read after the delete, so 1 here means the last channel was kept.
                channels = ((DataGridView)Find("dgvChannel")).RowCount;
                ((NumericUpDown)Find("nudPoints")).Value = 20;
                OkButton(form).PerformClick();
            });

            Assert.True(placed && refused);
            Assert.Equal(1, channels);
            // The point count set in the dialog is stored as TrendPointsUnit.SamplePointNum on the
            // display unit.
            Assert.Equal(20, ((XYTrendChartUnit)chart.GetDisplayPropertyUnit()).TrendPointsUnit.SamplePointNum);
            // The page view hands its shapes to the page when the project is saved.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(chart);
            // Single requires exactly one trend chart on the reopened page.
            var back = SaveAndReopen(prj, winNo).shapes.OfType<XYTrendChartControl>().Single();
            Assert.Equal(20, ((XYTrendChartUnit)back.GetDisplayPropertyUnit()).TrendPointsUnit.SamplePointNum);
        }
    }
}
