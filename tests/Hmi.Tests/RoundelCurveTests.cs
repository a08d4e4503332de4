/*
 * Places a round chart on a new page whose project holds one sampling group with channels 1 and 2.
 * The tests then drive the chart's dialog through its private fields and save and reopen the
 * project. They check the listed channels, the refused range, the kept settings and descriptions,
 * and a cross-project copy of a chart with no group. WithDialogs hands each form opened by the
 * action to the handler, which must close it or press OK.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units.Data;
using Hmi.UI;
using Hmi.Units.Component.RoundelCurve;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>
    /// The round chart's channel tab lists the chosen sampling group's channels.
    /// </summary>
    public class RoundelCurveTests
    {
        [Fact]
        public void TheChannelTabListsTheChosenGroupsChannelsAndTheirSettingsAreKept()
        {
            var ctrl = PlaceWithTwoChannelGroup(out var prj, out int winNo);

            // The refused flag is set only from a form other than the chart's dialog, so it proves
            // a message came up and was still visible when the handler saw it.
            bool refused = false, stayedOpen = false;
            object[] channels = null;
            System.Exception error = null;
            // The handler closes any form that is not the chart's dialog, which includes the
            // refusal message raised while OK is pressed.
            Assert.True(WithDialogs(() => Click(ctrl), form =>
            {
                if (!(form is RoundelCurveForm))
                {
                    refused = form.Visible;
                    form.Close();
                    return;
                }
                try
                {
                    // Choosing group 1 and number 1 fills the grid with that group's channels,
                    // read back as 1 and 2.
                    Field<NumericUpDown>(form, "nudSimpleGroup").Value = 1;
                    Field<NumericUpDown>(form, "nudSimpleNo").Value = 1;
                    var grid = Field<DataGridView>(form, "dgvChannels");
                    channels = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Channel"].Value).ToArray();
                    // A used channel whose maximum is not above its minimum is refused.
                    grid.Rows[1].Cells["IsUse"].Value = true;
                    grid.Rows[1].Cells["MaxValue"].Value = 0d;
                    OkButton(form).PerformClick();
                    // After the refused OK the dialog has no result, so it is still open for the
                    // corrected maximum of 50.
                    stayedOpen = form.DialogResult == DialogResult.None;
                    grid.Rows[1].Cells["MaxValue"].Value = 50d;
                    OkButton(form).PerformClick();
                }
                catch (System.Exception ex)
                {
                    // The dialog is closed on a fault so that WithDialogs returns, and Assert.Null
                    // then reports the exception.
                    error = ex;
                    form.Close();
                }
            }));
            Assert.Null(error);
            Assert.Equal(new object[] { 1, 2 }, channels);
            Assert.True(refused && stayedOpen);

            // The dialog edits the control but does not add it to the page, so it is added here
            // before saving.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(ctrl);
            var back = (RoundelCurveUnit)SaveAndReopen(prj, winNo).shapes.OfType<RoundelCurveControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(2, back.ViewList.Length);
            Assert.True(back.ViewList[1].IsUse);
            Assert.Equal(50d, back.ViewList[1].MaxValue);
        }

        [Fact]
        public void NumbersTypedOverTheSampleBoxesAndTheChannelsDescriptionsAreKept()
        {
            var ctrl = PlaceWithTwoChannelGroup(out var prj, out int winNo);
            Assert.True(WithDialogs(() => Click(ctrl), form =>
            {
                // 1 typed over each box's first 0, which Mono's box takes for its own refresh; the focus then leaves.
                foreach (var name in new[] { "nudSimpleGroup", "nudSimpleNo" })
                {
                    Field<NumericUpDown>(form, name).Text = "1";
                    // The lost-focus handler is protected, so it is raised through reflection to
                    // make each box take the typed 1.
                    FunctionKeyTests.Raise(Field<NumericUpDown>(form, name), "OnLostFocus", System.EventArgs.Empty);
                }
                var grid = Field<DataGridView>(form, "dgvChannels");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells["Describe"].Value = "ch" + row.Cells["Channel"].Value;
                OkButton(form).PerformClick();
            }));
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(ctrl);
            var reopened = SaveAndReopen(prj, winNo).shapes.OfType<RoundelCurveControl>().Single();
            Assert.Equal(1, ((RoundelCurveUnit)reopened.GetDisplayPropertyUnit()).SimpleNo);
            // The reopened chart's dialog shows the descriptions typed.
            object[] shown = null;
            // Double-clicking the reopened chart opens its dialog, which is read and then closed
            // without OK.
            WithDialogs(() => { reopened.OnDoubleClick(); return 0; }, form =>
            {
                shown = Field<DataGridView>(form, "dgvChannels").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Describe"].Value).ToArray();
                form.Close();
            });
            Assert.Equal(new object[] { "ch1", "ch2" }, shown);
        }

        [Fact]
        public void AChartWhoseSampleGroupIsGoneIsCopiedAndPastedIntoAnotherProject()
        {
            // Unlike the other tests, no sampling group is added, so the placed chart has none.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            NewProject(out int winNo);
            var ctrl = Place(winNo, () => new RoundelCurveControl(new Size(230, 230)), Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.AttachMouse);
            var copy = ctrl.CreatCopyClass();
            // Copying for another project must leave the copy's sample key null rather than fail
            // on the missing group.
            copy.BaseShape.OnCrossProcessCopyed(copy);
            Assert.Null(copy.DataSamples.Key);
        }

        /// <summary>A new project with sampling group 1/1 of channels 1 and 2, and a chart placed.</summary>
        private static BaseSelectedControl PlaceWithTwoChannelGroup(out HMIProject prj, out int winNo)
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            prj = NewProject(out winNo);
            var group = new DataSimpleUnit { SimpleGroupName = 1, SimpleGroupNo = 1 };
            group.ChannelSetLst.Add(new SimpleChannel { Channel = 1 });
            group.ChannelSetLst.Add(new SimpleChannel { Channel = 2 });
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Add(group);
            var ctrl = Place(winNo, () => new RoundelCurveControl(new Size(230, 230)), Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.AttachMouse);
            return ctrl;
        }

        private static T Field<T>(object form, string name)
        {
            // A private instance field is read by name; a wrong name makes GetField return null,
            // and the GetValue call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
