/*
 * Checks the XY line chart from the tool box through its whole path. It checks the tool box
 * command and the config prefix, then places a chart and opens its dialog with a click. Inside the
 * dialog it tries a width that must be refused, fills in the fields, saves the project and reopens
 * it. The helpers NewProject, Place, WithDialogs, Click, OkButton and SaveAndReopen come from the
 * static import of UnitsDisplayTests.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.Units.Component.XYLineChart;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>The XY line chart kind as the tool box joins it.</summary>
    public class XYLineChartTests
    {
        [Fact]
        public void XYLineChartFromTheToolBoxRefusesANarrowWidthAndKeepsItsSizeNameAndChannelsInTheSavedPage()
        {
            // The default control config is loaded from the units XML first, because the next
            // asserts read the tool box command and the control's Config.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(XYLineChartCmd), ToolBoxCommand("XYLineChart"));
            Assert.Equal("XYLineChart", XYLineChartControl.Config.Prefix);

            var prj = NewProject(out int winNo);
            var chart = (XYLineChartControl)Place(winNo, () => new XYLineChartControl(new Size(400, 200)));
            bool refused = false;
            int rows = 0;
            bool placed = WithDialogs(() => Click(chart), form =>
            {
                // Any form other than the chart dialog is taken as the refusal box. It is closed
                // so the dialog can continue.
                if (!(form is XYLineChartForm))
                {
                    refused = true;
                    form.Close();
                    return;
                }
                // Finds a control by name anywhere in the dialog's nested controls. Single throws
                // if none or several match, so a renamed control fails the test.
                T Find<T>(string name) => (T)(object)form.Controls.Find(name, true).Single();
                var width = Find<NumericUpDown>("nudchartW");
                // A chart narrower than its scales need is refused (a message box) and the dialog stays open.
                width.Value = 50;
                // This OK uses the 50 width and is expected to bring up the refusal form, not to
                // close the dialog.
                OkButton(form).PerformClick();
                width.Value = 300;
                Find<RichTextBox>("rtbName").Text = "Flow";
                // The first channel's line set before the count grows is kept with it.
                Find<ComboBox>("cmbLineSize").SelectedIndex = 2;
                // The grid row count is read right after the count becomes 3, to show that the
                // grid grows with it.
                Find<NumericUpDown>("nudChanelNum").Value = 3;
                rows = Find<DataGridView>("dgvDataChanel").RowCount;
                OkButton(form).PerformClick();
            });

            Assert.True(placed && refused);
            Assert.Equal(3, rows);
            var unit = (XYLineChartUnit)chart.GetDisplayPropertyUnit();
            Assert.Equal(300, chart.Size.Width);
            // The channels are numbered from 1, so three channels give indices 1, 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, unit.DataChanels.Select(c => c.Index));
            // SelectedIndex 2 in the line size box is stored as LineSize 3.
            Assert.Equal(3, unit.DataChanels[0].LineSize);
            // The chart is added to the page's shapes before saving, since only those shapes are
            // written.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(chart);
            // SaveAndReopen returns the page. Single requires exactly one line chart to survive
            // the round trip.
            var back = (XYLineChartUnit)SaveAndReopen(prj, winNo).shapes.OfType<XYLineChartControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(3, back.ChanelNum);
            Assert.Equal(3, back.DataChanels.Length);
            Assert.Equal(3, back.DataChanels[0].LineSize);
            Assert.Equal("Flow", back.ChartName);
        }
    }
}
