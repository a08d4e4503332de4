/*
 * Tests the report control placed from the tool box, using UnitsDisplayTests helpers. Without a
 * sample group, the dialog refuses OK and shows one message. With a group of two channels, the
 * settings and typed column titles survive a save and reopen, and the dialog reopens on that
 * group. Column widths are scaled by proportion within one sample group. A second class checks
 * that typing a title replaces only its first-language text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Res;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.Component.ReportForm;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>The report kind as the tool box joins it.</summary>
    public class ReportTests
    {
        [Fact]
        public void ReportFromTheToolBoxNeedsASampleGroupAndKeepsItsColumnsInTheSavedPage()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            // The tool box name "Report" resolves to ReportCmd, and the control's config prefix is
            // "Report".
            Assert.Equal(typeof(ReportCmd), ToolBoxCommand("Report"));
            Assert.Equal("Report", ReportControl.Config.Prefix);
            var prj = NewProject(out int winNo);

            // Without a sample group OK is refused with a message; the dialog is then cancelled.
            var messages = new List<string>();
            var first = (ReportControl)Place(winNo, () => new ReportControl(new Size(400, 200)));
            // Any dialog other than ReportFrm, here the refusal message, is recorded and closed.
            // In ReportFrm, OK leaves DialogResult at None, so the form is closed by hand and
            // WithDialogs reports false.
            Assert.False(WithDialogs(() => Click(first), form =>
            {
                if (!(form is ReportFrm)) { messages.Add(form.Text); form.Close(); return; }
                OkButton(form).PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                form.Close();
            }));
            Assert.Single(messages);

            // Group 1, number 1, with two channels on word variables 1 and 2, added to the
            // project's sample config so the dialog can find it.
            var sample = new DataSimpleUnit { SimpleGroupName = 1, SimpleGroupNo = 1 };
            for (int ch = 1; ch <= 2; ch++)
                sample.ChannelSetLst.Add(new SimpleChannel { Channel = ch, ChannelName = "温度" + ch, SimpleGroupName = 1, SimpleGroupNo = 1, ChannelVarId = new DataVarIdRef { VarInfo = DataVarInfo.WordVar(ch) } });
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Add(sample);
            var report = (ReportControl)Place(winNo, () => new ReportControl(new Size(400, 200)));
            // This becomes true if any title cell stays in edit mode after the current cell moves
            // away.
            bool stuck = false;
            Assert.True(WithDialogs(() => Click(report), form =>
            {
                T Field<T>(string name) => (T)typeof(ReportFrm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Field<NumericUpDown>("nudMaxRow").Value = 50;
                Field<CheckBox>("chkAutoRowColWidth").Checked = true;
                Field<ControlDescPanel>("CtrlDesc").CtrlDesc = "rep1";
                // Two column titles typed on the 列 tab; leaving the cell ends its edit.
                Field<TabControl>("tabReport").SelectedIndex = 1;
                var titles = Field<DataGridView>("TableTitleLst");
                // Rows 3 and 4 are the two channel columns, after 序号, 时间 and 日期. Column 1 of the
                // grid holds the title text.
                foreach (int row in new[] { 3, 4 })
                {
                    titles.CurrentCell = titles[1, row];
                    titles.BeginEdit(true);
                    titles.EditingControl.Text = "col" + row;
                    titles.CurrentCell = titles[0, row];
                    stuck |= titles.IsCurrentCellInEditMode;
                }
                OkButton(form).PerformClick();
            }));
            Assert.False(stuck);

            // The report is added to the window's shapes so that SaveAndReopen writes it out.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(report);
            var reopened = SaveAndReopen(prj, winNo).shapes.OfType<ReportControl>().Single();
            var back = (ReportUnit)reopened.GetDisplayPropertyUnit();
            Assert.Equal(50, back.MaxRows);
            Assert.Equal(1, back.SimpleGroupName);
            // Three fixed columns come first, then one column per channel, named 通道 plus the
            // channel number.
            Assert.Equal(new[] { "序号", "时间", "日期", "通道1", "通道2" }, back.TableAttributes.Select(t => t.Project));
            Assert.Equal(new[] { "col3", "col4" }, back.TableAttributes.Skip(3).Select(t => t.TitleDescribe.DefaultText[0]));
            Assert.Equal("rep1", back.CtrlDescription);
            // The reopened report's dialog opens again on its group and number.
            string[] shown = null;
            // OnDoubleClick opens the dialog again. The lambda returns 0 only because WithDialogs
            // expects a result.
            WithDialogs(() => { reopened.OnDoubleClick(); return 0; }, form =>
            {
                shown = new[] { "cmbSimpleGroup", "cmbSimpleNo" }.Select(n => ((ComboBox)typeof(ReportFrm).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Text).ToArray();
                form.Close();
            });
            Assert.Equal(new[] { "第1组", "1" }, shown);
        }

        [Fact]
        public void ColumnWidthsAreSharedOutOverTheControlWidthInProportionWithinTheSampleGroup()
        {
            // Group 1 has columns of 10 and 20 (sum 30), and group 2 has one column of 20. Scaling
            // group 1 to 600 gives 10·600/30 = 200 and 20·600/30 = 400. The group 2 column is left
            // at 20.
            var unit = new ReportUnit { Width = 300 };
            foreach (int[] col in new[] { new[] { 1, 10 }, new[] { 1, 20 }, new[] { 2, 20 } })
                unit.TableAttributes.Add(new TableAttribute { SimpleGroupName = col[0], SimpleGroupNo = 1, ColSpace = col[1] });
            ReportControl.ReSetColWidthByCtrlWidth(unit, 1, 1, 600);
            Assert.Equal(new[] { 200, 400, 20 }, unit.TableAttributes.Select(t => t.ColSpace));
            // A width below 0 takes the control's own.
            ReportControl.ReSetColWidthByCtrlWidth(unit, 1, 1, -1);
            Assert.Equal(new[] { 100, 200, 20 }, unit.TableAttributes.Select(t => t.ColSpace));
        }
    }

    /// <summary>
    /// A column title typed over in the report dialog. A class of its own: a second InitConfig in
    /// one host leaves ReportControl.Config a default that the file never fills.
    /// </summary>
    public class ReportTitleTests
    {
        [Fact]
        public void TypingOverAColumnTitleKeepsItsOtherLanguagesText()
        {
            // This class loads the config in its own test, for the reason given in the class
            // summary.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            NewProject(out int winNo);
            var sample = new DataSimpleUnit { SimpleGroupName = 1, SimpleGroupNo = 1 };
            sample.ChannelSetLst.Add(new SimpleChannel { Channel = 1, ChannelName = "温度1", SimpleGroupName = 1, SimpleGroupNo = 1, ChannelVarId = new DataVarIdRef { VarInfo = DataVarInfo.WordVar(1) } });
            ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Add(sample);
            var report = (ReportControl)Place(winNo, () => new ReportControl(new Size(400, 200)));
            Assert.True(WithDialogs(() => Click(report), form =>
            {
                T Field<T>(string name) => (T)typeof(ReportFrm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                // The channel column's title has a second language's text.
                Field<ReportUnit>("reportUnit").TableAttributes[3].TitleDescribe = new StringRes(new[] { "t", "t-en" });
                Field<TabControl>("tabReport").SelectedIndex = 1;
                var titles = Field<DataGridView>("TableTitleLst");
                titles.CurrentCell = titles[1, 3];
                titles.BeginEdit(true);
                titles.EditingControl.Text = "col3";
                titles.CurrentCell = titles[0, 3];
                OkButton(form).PerformClick();
            }));
            var title = ((ReportUnit)report.GetDisplayPropertyUnit()).TableAttributes[3].TitleDescribe;
            // Typing replaced only the first text, and the second entry, "t-en", is unchanged.
            Assert.Equal(new[] { "col3", "t-en" }, title.DefaultText);
        }
    }
}
