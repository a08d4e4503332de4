using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.Component.TrendChart;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>
    /// The trend chart as the tool box joins it; its dialog needs a data sampling group.
    /// </summary>
    public class TrendChartTests
    {
        [Fact]
        public void TrendChartNeedsASamplingGroupAndKeepsItsGridSettingInTheSavedPage()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(TrendChartCmd), ToolBoxCommand("TrendChart"));
            Assert.Equal("TrendChart", TrendChartControl.Config.Prefix);
            var prj = NewProject(out int winNo);

            // With no sampling group, OK is refused (and says so): the chart is not placed.
            var boxes = new List<string>();
            var first = Place(winNo, () => new TrendChartControl(new Size(450, 200)));
            Assert.False(WithDialogs(() => Click(first), form =>
            {
                if (!(form is TrendChartFrm)) { boxes.Add(form.Text); form.Close(); return; }
                OkButton(form).PerformClick();
                if (form.Visible) form.Close();
            }));
            Assert.NotEmpty(boxes);

            var word = new DataVarIdRef { VarInfo = DataVarInfo.WordVar(0) };
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Add(new DataSimpleUnit
            {
                SimpleGroupName = 1, SimpleGroupNo = 1,
                ChannelSetLst = { new SimpleChannel { Channel = 1, SimpleGroupName = 1, SimpleGroupNo = 1, ChannelVarId = word, ChannelName = "c1" } }
            });
            // A chart set to the group (as one saved with it) opens on it without a warning.
            var chart = Place(winNo, () =>
            {
                var made = new TrendChartControl(new Size(450, 200));
                ((TrendChartUnit)made.GetDisplayPropertyUnit()).SimpleGroup = 1;
                return made;
            });
            Assert.True(WithDialogs(() => Click(chart), form =>
            {
                if (!(form is TrendChartFrm)) { form.Close(); return; }
                ((CheckBox)form.Controls.Find("chkGriddisplay", true).Single()).Checked = false;
                OkButton(form).PerformClick();
            }));
            Assert.False(((TrendChartUnit)chart.GetDisplayPropertyUnit()).IsGriddisplay);
            // The chart's channels follow its sampling group's: a renamed channel no longer matches.
            var check = (Hmi.Units.Component.DataSimple.ICheckSampleHandler)chart;
            Assert.True(check.CheckSampleChannel());
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst[0].ChannelSetLst[0].ChannelName = "c2";
            Assert.False(check.CheckSampleChannel());
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst[0].ChannelSetLst[0].ChannelName = "c1";

            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(chart);
            var page = SaveAndReopen(prj, winNo);
            var back = (TrendChartUnit)page.shapes.OfType<TrendChartControl>().Single().GetDisplayPropertyUnit();
            Assert.False(back.IsGriddisplay);
            Assert.Equal(1, back.SimpleGroup);
        }
    }

    /// <summary>
    /// The trend chart copied (Ctrl+C) and pasted in another editor. A class of its own: a second
    /// InitConfig in one host leaves TrendChartControl.Config a default that the file never fills.
    /// </summary>
    public class TrendChartCopyTests
    {
        [Fact]
        public void TrendChartIsCopiedAndPastedInAnotherEditorWithOrWithoutItsSamplingGroup()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            NewProject(out int winNo);
            var chart = Place(winNo, () =>
            {
                var made = new TrendChartControl(new Size(450, 200));
                var unit = (TrendChartUnit)made.GetDisplayPropertyUnit();
                unit.SimpleGroup = unit.SimpleNo = 1;
                return made;
            });
            // Its sampling group was deleted: the copy carries none.
            var copy = chart.CreatCopyClass();
            Assert.Null(copy.DataSamples.Key);
            copy.BaseShape.OnCrossProcessCopyed(copy);

            // With the group (named as the sampling dialog names it), the copy carries it.
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Add(new DataSimpleUnit
            {
                SimpleGroupName = 1, SimpleGroupNo = 1, SimpleGroup = "G1:Pumps"
            });
            copy = chart.CreatCopyClass();
            Assert.Equal("G1:Pumps:1", copy.DataSamples.Key);
            copy.BaseShape.OnCrossProcessCopyed(copy);
            Assert.Equal(1, ((TrendChartUnit)chart.GetDisplayPropertyUnit()).SimpleGroup);
        }
    }
}
