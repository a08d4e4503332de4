/*
 * UI tests for data sampling. Each test opens the real forms, reaches their private controls by
 * reflection through Field, and clicks buttons or edits grid cells as a user would. Modal dialogs
 * opened by those clicks are handled from a WinForms Timer, which still ticks inside the modal
 * message loop. The first test then saves the project to a temporary .xjp, reopens it and checks
 * the stored group. The other tests cover the group dialog, adjustment of channel types on an
 * address change, and the time-unit helpers.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units.Data;
using Hmi.UI;
using Hmi.Units.Component.DataHandle;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// Data sampling (工具 → 数据采样, DataSimpleCmd): the group list and the sampling dialog.
    /// </summary>
    public class DataSimpleTests
    {
        [Fact]
        public void AGroupWithAChannelIsKeptByOkSaveAndReopen()
        {
            HMIProject prj = UnitsDisplayTests.NewProject(out _);
            // Device 0 is replaced by the local device before any sampling dialog opens.
            prj.projectDevice.Devs[0] = Hmi.Project.Modules.PrjDev.LocalDev();
            // -1 marks "not set". A value still at -1 means the dialog handler never reached that
            // step.
            int refused = -1, modifyRows = -1;
            Exception error = null;
            var messages = new List<string>();
            using (var list = new DataSimpleFrm(ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig(), -1, null))
            {
                list.Show();
                // A WinForms Timer runs on the UI thread, so its ticks fire while
                // btnAddVar/btnModifyVar sit in a modal dialog's loop. It checks every 300 ms.
                var closer = new Timer { Interval = 300 };
                // Records each config dialog already acted on, so a dialog seen again on a later
                // tick is skipped.
                var handled = new HashSet<Form>();
                closer.Tick += (s, e) =>
                {
                    // ToList copies the modal forms first, because closing one inside the loop
                    // changes Application.OpenForms.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var cfg = open as DataSimpleConfigFrm;
                        if (cfg != null && !handled.Add(cfg)) continue;
                        if (cfg == null)
                        {
                            // The refusal's message box (and any other).
                            messages.Add(open.Text); 
                            open.Close();
                            continue;
                        }
                        // The first config dialog (from 添加) takes the add steps; the second (from
                        // 修改) only counts its channel rows.
                        bool modify = handled.Count > 1;
                        // Run outside the tick, so that the tick can close the refusal's message box.
                        cfg.BeginInvoke((Action)(() =>
                        {
                        try
                        {
                            if (modify)
                            {
                                // 修改 shows the group's channels.
                                modifyRows = Field<DataGridView>(cfg, "SimpleChanelSetdgv").RowCount;
                                cfg.Close();
                                return;
                            }
                            // OK without a channel is refused; with two it closes.
                            Field<Button>(cfg, "btnOk").PerformClick();
                            // The refused OK leaves DialogResult at None (0); the assertion after
                            // the using block checks that.
                            refused = (int)cfg.DialogResult;
                            // Tab 1 holds the channel grid and btnAddChanel; two channels are
                            // added before the second OK.
                            Field<TabControl>(cfg, "tabControl1").SelectedIndex = 1;
                            Field<Button>(cfg, "btnAddChanel").PerformClick();
                            Field<Button>(cfg, "btnAddChanel").PerformClick();
                            Field<Button>(cfg, "btnOk").PerformClick();
                        }
                        catch (Exception ex)
                        {
                            // The exception is kept for Assert.Null, and the dialog is closed so
                            // the modal call returns instead of hanging.
                            error = ex;
                            cfg.Close();
                        }
                        }));
                    }
                };
                closer.Start();
                // With no group name yet, 添加 makes the first one.
                Field<Button>(list, "btnAddVar").PerformClick();
                // Opens the config dialog a second time for the group just added; the tick handles
                // it as the modify case.
                Field<Button>(list, "btnModifyVar").PerformClick();
                Field<Button>(list, "btnOk").PerformClick();
                // Stopped before the form is disposed, so no later tick touches closed dialogs.
                closer.Stop();
            }
            Assert.Null(error);
            Assert.Equal((int)DialogResult.None, refused);
            Assert.Equal(2, modifyRows);
            // Exactly one non-config modal form appeared: the box shown when OK was pressed
            // without a channel.
            Assert.Single(messages);

            var file = Path.Combine(Path.GetTempPath(), "hmi-simple-" + Guid.NewGuid().ToString("N") + ".xjp");
            // On failure the assertion message shows ProjectManager's last exceptions.
            Assert.True(ProjectManager.Ins.Save(prj, file), ProjectManager.Ins.GetLastExceptions());
            ProjectManager.Ins.FModule.Close();
            ProjectManager.Ins.FModule.Open(file);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = ProjectManager.Ins.FModule.WorkPlacePath;
            // Loads the project again from the reopened workspace, so the values below come from
            // the saved file.
            SimpleConfig back = ProjectManager.Ins.Load(ProjectManager.Ins.FModule.WorkPlacePath).Pages.GlobalWindow.DataSimple.SimpleConfigProperty;
            DataSimpleUnit unit = back.DataSimpleUintsLst.Single();
            Assert.Equal("第1组", back.EditGroupNames.Single().FixNo);
            Assert.Equal(1, unit.SimpleGroupName);
            Assert.Equal(1, unit.SimpleGroupNo);
            // Both channels added in the dialog belong to group 1.
            Assert.Equal(new[] { 1, 1 }, unit.ChannelSetLst.Select(c => c.SimpleGroupName));
        }

        [Fact]
        public void GroupDialogWritesItsRowsBackAndRefusesARowWithoutText()
        {
            var config = new SimpleConfig { IsAdd = true };
            config.EditGroupNames.Add(new SimpleGroupEdit("第3组", "Line"));
            using (var frm = new SimpleGroupFrm(config))
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dgvSimpleGroup");
                Assert.Equal("Line", grid.Rows[0].Cells["clGroupText"].Value);
                // Editing the cell writes straight into the config's EditName.
                grid.Rows[0].Cells["clGroupText"].Value = "Flow";
                Assert.Equal("Flow", config.EditGroupNames[0].EditName);

                // A row with a group value and no text is refused with a message; the dialog stays open.
                grid.Rows[0].Cells["clGroupText"].Value = "";
                var messages = new List<string>();
                // WithDialogs runs the OK click and closes every other form it reports, recording
                // its title. An empty text must raise exactly one message.
                UnitsDisplayTests.WithDialogs(() => { UnitsDisplayTests.OkButton(frm).PerformClick(); return 0; }, f => { if (f != frm) { messages.Add(f.Text); f.Close(); } });
                Assert.Single(messages);
                Assert.Equal(DialogResult.None, frm.DialogResult);

                // With the text back, OK fills the missing symbol from the group value and closes.
                grid.Rows[0].Cells["clGroupText"].Value = "Flow";
                UnitsDisplayTests.OkButton(frm).PerformClick();
                // With Symbol empty, OK sets it to "equal" followed by the group value "第3组".
                Assert.Equal("equal第3组", config.EditGroupNames.Single().Symbol);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
        }

        [Fact]
        public void FirstContinuousChannelWithATypeTheRegisterLacksTakesASupportedOneWhenTheAddressChanges()
        {
            UnitsDisplayTests.NewProject(out _);
            ProjectControl.Instance.Project.projectDevice.Devs[0] = Hmi.Project.Modules.PrjDev.LocalDev();
            using (var cfg = new DataSimpleConfigFrm(ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig(), null))
            {
                cfg.Show();
                // Continuous addresses are switched on before the channels are added.
                Field<CheckBox>(cfg, "chkContinueAddr").Checked = true;
                Field<TabControl>(cfg, "tabControl1").SelectedIndex = 1;
                Field<Button>(cfg, "btnAddChanel").PerformClick();
                Field<Button>(cfg, "btnAddChanel").PerformClick();
                // Byte, as chosen on a register that offers it; LW offers Word, DWord and DDWord.
                List<SimpleChannel> channels = Field<DataSimpleUnit>(cfg, "dataSimpleUnit").ChannelSetLst.ToList();
                channels[0].DataStyle = "Byte";
                // Byte counts as half a word.
                channels[0].WordNum = 0.5f;
                channels[1].DataStyle = "DDWord";
                channels[1].WordNum = 4;

                // A DWord address picked in the address dialog.
                var addr = Field<GeneralAddrPanel>(cfg, "gapReadAddr");
                var dword = addr.GetAddrInfo();
                dword.DataType = (short)Hmi.Project.Enums.VarDataTypes.DWord;
                addr.SetAddrPanel(dword);
                // The private RaiseTypeChanged is invoked by reflection, as if the address dialog
                // had reported the new DWord type.
                typeof(GeneralAddrPanel).GetMethod("RaiseTypeChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(addr, null);

                // The first channel's Byte is not among LW's types, so it becomes Word with 1
                // word; DDWord, which LW offers, keeps its 4 words.
                Assert.Equal("Word", channels[0].DataStyle);
                Assert.Equal(1, channels[0].WordNum);
                Assert.Equal("DDWord", channels[1].DataStyle);
                Assert.Equal(4, channels[1].WordNum);
                // Cancel, so the changed channels are not kept.
                cfg.DialogResult = DialogResult.Cancel;
                cfg.Close();
            }
        }

        [Fact]
        public void SamplingTimesAreKeptInMillisecondsOfTheChosenUnit()
        {
            // 90 s × 1000 = 90000 ms. The reverse call gives 120000 ms ÷ 60000 = 2 minutes, and
            // 500 ms stays 500.
            Assert.Equal(90000, ConvertHelper.GetMilliSecond(90, "秒"));
            Assert.Equal(2, ConvertHelper.GetRealTimeValue(120000, "分钟"));
            Assert.Equal(500, ConvertHelper.GetRealTimeValue(500, "毫秒"));
            // GetTimeStamp followed by GetTime must give back the same DateTime.
            long stamp = ConvertHelper.GetTimeStamp(new DateTime(2024, 5, 6, 7, 8, 9));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), ConvertHelper.GetTime(stamp));
        }

        private static T Field<T>(object form, string name)
        {
            // Looks the field up among both non-public and public instance fields. A wrong name
            // returns null from GetField and throws on GetValue.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }
    }
}
