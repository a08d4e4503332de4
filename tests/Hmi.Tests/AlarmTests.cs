/*
 * Tests for the alarm registration dialog, the alarm bar's settings dialog and the alarm list's
 * Excel export and import. Each test starts from UnitsDisplayTests.NewProject, which sets the
 * process-wide project that ProjectControl.Instance and ProjectManager.Ins then serve, so it has
 * to come first. Controls are driven directly by setting text or check state and calling
 * PerformClick. Private fields are read through Field and protected grid handlers are called
 * through Raise. UnitsDisplayTests.WithDialogs runs an action together with a handler that fills
 * in or closes the dialogs the action opens. Results are checked in the config objects or in a
 * project that has been saved and reopened.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.UI;
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using Hmi.Units.Component.Alarm;
using Hmi.Units.Component.Alarm.AlarmBar;
using Hmi.Units.Component.Alarm.AlrmLogin;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The alarm registration dialog (工具 → 报警登录, and the locator that finds it by name).
    /// </summary>
    public class AlarmTests
    {
        [Fact]
        public void AlarmLoginFromTheLocatorKeepsWhatOkWritesInTheSavedProject()
        {
            // prj is kept so that the same project can be saved after the dialog has written into
            // it.
            var prj = UnitsDisplayTests.NewProject(out _);
            // The folder is only stored as the storage path and is never created, so the test does
            // not touch the disk for it.
            string path = Path.Combine(Path.GetTempPath(), "halm-alarms");
            // What AlarmLoginLocator finds by name and runs; the dialog is the one it opens.
            Assert.NotNull(ReflectHelper.CreateInstance<IMenuCommand>("Hmi.Units.Component", "Hmi.Units.Component.Alarm.AlarmLoginCmd"));
            // The project's own config is edited rather than a new one, so what OK writes ends up
            // in prj.
            var config = ProjectControl.Instance.ProjectAlarmControl.GetAlarmConfig();
            config.EditAlarmGroup = new List<string> { "Group0", "Group1" };
            // Show creates the form's controls, which PerformClick and the group edits below need.
            using (var form = new AlarmLoginFrm(config))
            {
                form.Show();
                // Both groups renamed as 编辑报警组 does.
                foreach (AlarmGrp group in config.SystemAlarmLst)
                {
                    // Passing the existing group together with the form and the config makes this
                    // an edit of that group, not a new one.
                    using (var edit = new AlarmGrp(group, form, config))
                    {
                        edit.Show();
                        edit.Controls.OfType<TextBox>().Single().Text = "grp" + group.Id;
                        UnitsDisplayTests.OkButton(edit).PerformClick();
                    }
                }
                // Clearing the storage panel is expected to come back as StoragePosMode.Project.
                Field<CheckBox>(form, "StoragePosPanel").Checked = false;
                Field<TextBox>(form, "StoragePos_TB").Text = path;
                Field<CheckBox>(form, "chkSavelimit").Checked = false;
                UnitsDisplayTests.OkButton(form).PerformClick();
            }
            var pm = ProjectManager.Ins;
            // A fresh Guid in the file name keeps repeated or parallel runs from sharing a project
            // file.
            var file = Path.Combine(Path.GetTempPath(), "halm-" + System.Guid.NewGuid().ToString("N") + ".xjp");
            Assert.True(pm.Save(prj, file));
            // The module is closed and reopened, and the project is loaded from its workspace, so
            // the values are read from disk and not from memory.
            pm.FModule.Close();
            pm.FModule.Open(file);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.WorkPlacePath;
            var back = pm.Load(pm.FModule.WorkPlacePath).Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty;
            Assert.Equal(StoragePosMode.Project, back.StoragePosMode);
            Assert.Equal(path, back.StoragePos);
            Assert.False(back.IsFileSaveLimit);
            Assert.Equal(new[] { "grp0", "grp1" }, back.EditAlarmGroup);
            // A new project, whose list is empty, reopens with the default groups.
            Assert.Equal("Group254", UnitsDisplayTests.SaveAndOpen(UnitsDisplayTests.NewProject(out _)).Pages.GlobalWindow.AlarmLogin.AlarmConfigProperty.EditAlarmGroup.Last());
        }

        [Fact]
        public void GroupsAreEditedInTheDialogAndWrittenBackWithTheirEntries()
        {
            UnitsDisplayTests.NewProject(out _);
            // This config belongs to no project; its single entry is filed under group 1, which is
            // B.
            var config = new AlarmConfig { EditAlarmGroup = new List<string> { "A", "B" } };
            config.ConfigInfoLst.Add(new ConfigInfo { AlarmGroupNo = 1 });
            using (var frm = new AlarmLoginFrm(config))
            {
                Assert.Equal(2, Field<ComboBox>(frm, "cmbAlarmGroup").Items.Count);
                // Delete is called with null sender and args. Removing A moves B to index 0, so
                // the entry is expected to be renumbered 0 once SaveConfigToFile runs.
                frm.Delete(null, null); // the first group, A

            }
            // An empty name is refused, a named one is added after the last group.
            using (var add = new AlarmGrp(null, config))
            {
                add.Show();
                // OK with an empty name raises a refusal box that the handler closes. Single then
                // shows that only B is left.
                UnitsDisplayTests.WithDialogs(() => { UnitsDisplayTests.OkButton(add).PerformClick(); return 0; }, box => box.Close());
                Assert.Single(config.SystemAlarmLst);
                add.Controls.OfType<TextBox>().Single().Text = "C";
                UnitsDisplayTests.OkButton(add).PerformClick();
            }
            config.SaveConfigToFile();
            Assert.Equal(new[] { "B", "C" }, config.EditAlarmGroup);
            Assert.Equal(0, config.ConfigInfoLst[0].AlarmGroupNo);
            // With no group yet, 添加 in the group menu adds the first one, shown in the list.
            var none = new AlarmConfig();
            using (var frm = new AlarmLoginFrm(none))
            {
                frm.Show();
                // The first item of the group context menu is 添加. Its add dialog is filled with
                // "A" and confirmed inside the handler.
                UnitsDisplayTests.WithDialogs(() => { Field<ContextMenuStrip>(frm, "cmstAlarmGrp").Items[0].PerformClick(); return 0; }, add =>
                {
                    add.Controls.OfType<TextBox>().Single().Text = "A";
                    UnitsDisplayTests.OkButton(add).PerformClick();
                });
                Assert.Equal("A", (Field<ComboBox>(frm, "cmbAlarmGroup").SelectedItem as AlarmGrp)?.Grpdes);
            }
        }

        [Fact]
        public void AlarmGridOffersNoNewRowSortsOnlyOnAColumnHeaderClickAndMovesAnEntryInItsGroup()
        {
            UnitsDisplayTests.NewProject(out _);
            var config = new AlarmConfig { EditAlarmGroup = new List<string> { "A", "B" } };
            // Each pair is a group number and a variable id: A holds 5 and 3, and B holds 4.
            foreach (int[] alarm in new[] { new[] { 0, 5 }, new[] { 0, 3 }, new[] { 1, 4 } })
                config.ConfigInfoLst.Add(new ConfigInfo { AlarmGroupNo = alarm[0], AlarmVarID = alarm[1] });
            using (var frm = new AlarmLoginFrm(config))
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "Alarmdgv");
                // Only the shown group's entries are rows, which gives two rows for group A. The
                // grid offers no extra new row.
                Assert.Equal(2, grid.RowCount);
                int col = grid.Columns["AlarmVarID"].Index;
                // A plain click on a cell must not sort, so the list keeps its order 5, 3, 4.
                grid.CurrentCell = grid[col, 1];
                Raise(grid, "OnClick", System.EventArgs.Empty);
                Assert.Equal(new[] { 5, 3, 4 }, config.ConfigInfoLst.Select(c => c.AlarmVarID));
                // Row index -1 marks a header click. It sorts the whole list by AlarmVarID, giving
                // 3, 4, 5.
                Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(col, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { 3, 4, 5 }, config.ConfigInfoLst.Select(c => c.AlarmVarID));
                // 上移 and 下移 swap the entry with its neighbour in the shown group A (3, 5), in the
                // grid and in the list; B's entry 4, numbered 0 as A's first, stays where it is.
                grid.CurrentCell = grid[col, 1];
                // Row 1 is A's 5. Moving it up swaps the list positions of 3 and 5, while B's 4
                // stays in the middle.
                Field<Button>(frm, "btnUpMove").PerformClick();
                Assert.Equal(new[] { 5, 4, 3 }, config.ConfigInfoLst.Select(c => c.AlarmVarID));
                Assert.Equal(new[] { 5, 3 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[col].Value));
                grid.CurrentCell = grid[col, 0];
                // Row 0 is now 5. Moving it down swaps it back, giving 3, 4, 5.
                Field<Button>(frm, "btnDownMove").PerformClick();
                Assert.Equal(new[] { 3, 4, 5 }, config.ConfigInfoLst.Select(c => c.AlarmVarID));
                Assert.Equal(new[] { 3, 5 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[col].Value));
            }
        }

        private static void Raise(Control control, string on, System.EventArgs e)
        {
            // The handler is looked up on DataGridView by name and by the exact type of e. If no
            // method matches, GetMethod returns null and Invoke throws.
            typeof(DataGridView).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void AlarmBarFromTheToolBoxKeepsItsPagesSettingsInTheSavedPage()
        {
            // Loads the default control settings from the units XML before the toolbox is asked
            // for its AlarmBar command.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(AlarmBarCmd), UnitsDisplayTests.ToolBoxCommand("AlarmBar"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var bar = UnitsDisplayTests.Place(winNo, () => new AlarmBarControl(System.Drawing.Size.Empty));
            string idShown = null;
            // Click opens the bar's settings dialog, which the handler edits and closes with OK.
            // WithDialogs passes back Click's result, which is asserted true.
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(bar), form =>
            {
                var basic = Find<AlarmBar_BasicPage>(form);
                Field<RadioButton>(basic, "rdoTimeSort").Checked = false;
                // Choosing reverse time order is expected to read back as SortMode 1.
                Field<RadioButton>(basic, "rdoTimeReverse").Checked = true;
                // The control ID panel shows the new control's name; its description and a column title are set.
                var desc = Field<ControlDescPanel>(basic, "controlDescPanel1");
                idShown = Field<TextBox>(desc, "txtCtrlId").Text;
                desc.CtrlDesc = "bar one";
                // The cell in the 标题 column of the first row becomes MultiLanConfig[0].Describe
                // after the reopen.
                Field<DataGridView>(basic, "dgvPros").Rows[0].Cells["标题"].Value = "No";
                UnitsDisplayTests.OkButton(form).PerformClick();
            }));
            Assert.Equal(bar.CtrlName, idShown);
            // The bar is added to the window's shapes so that saving the page writes it.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(bar);
            var back = (AlarmBarUnit)UnitsDisplayTests.SaveAndReopen(prj, winNo).shapes.OfType<AlarmBarControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(1, back.SortMode);
            Assert.Equal("bar one", back.CtrlDescription);
            Assert.Equal("No", back.MultiLanConfig[0].Describe);
        }

        [Fact]
        public void AlarmListExportedToExcelImportsBackWithItsGroupAndCondition()
        {
            // Device 1 is registered so that the bit variable's DevId 1 names a device of the
            // project.
            UnitsDisplayTests.NewProject(out _).projectDevice.Devs[1] = new PrjDev { ID = 1, DbID = 10, DevName = "PLC1", ProtocolId = "ModbusRtu" };
            var info = DataVarInfo.BitVar(0, 7, -1, true);
            info.DevId = 1;
            var alarm = new ConfigInfo { AlarmGroupNo = 3, AlarmGroupName = "G3", RegisterType = 0, TriCondition = 1, ReadAddress = new DataVarIdRef(info) };
            alarm.Res.DefaultText[0] = "过温";
            string file = Path.Combine(Path.GetTempPath(), "halm-" + System.Guid.NewGuid().ToString("N") + ".xlsx");
            // The handler closes any message box the export shows, so the test does not block.
            UnitsDisplayTests.WithDialogs(() => { AlarmExportExcel.ExportAlarmInfo(new List<ConfigInfo> { alarm }, file); return 0; }, box => box.Close());
            // Single requires that exactly one row comes back from the file.
            var back = AlarmExportExcel.ImportAlarmConfig(file).Single();
            Assert.Equal(3, back.AlarmGroupNo);
            Assert.Equal("G3", back.AlarmGroupName);
            Assert.Equal(1, back.TriCondition);
            Assert.Equal("过温", back.Res.DefaultText[0]);
            // The address 7 given to BitVar is what the import has to keep.
            Assert.Equal(7, back.ReadAddress.VarInfo.Addr);
        }

        [Fact]
        public void ImportingAFileThatRepeatsAGroupNumberIsRefusedWithAMessage()
        {
            UnitsDisplayTests.NewProject(out _);
            var alarm = new ConfigInfo { AlarmGroupNo = 3, AlarmGroupName = "G3", TriCondition = 1, ReadAddress = new DataVarIdRef(DataVarInfo.BitVar(0, 7, -1, true)) };
            string file = Path.Combine(Path.GetTempPath(), "halm-" + System.Guid.NewGuid().ToString("N") + ".xlsx");
            // The same alarm is written twice, so group number 3 appears twice in the file.
            UnitsDisplayTests.WithDialogs(() => { AlarmExportExcel.ExportAlarmInfo(new List<ConfigInfo> { alarm, alarm }, file); return 0; }, box => box.Close());
            var config = new AlarmConfig();
            var messages = new List<string>();
            using (var frm = new AlarmLoginFrm(config))
            {
                frm.Show();
                // 导入: the file dialog gets the file's name; the message box that follows is read and closed.
                UnitsDisplayTests.WithDialogs(() => typeof(AlarmLoginFrm).GetMethod("ImportAlarmLst", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, null }), dialog =>
                {
                    // The file dialog is told apart by a plain, editable ComboBox; the exact type
                    // check leaves out subclasses. Any other dialog is taken for the message box.
                    var name = dialog.Controls.OfType<ComboBox>().SingleOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null)
                    {
                        // The message box keeps its text in the private field msgbox_text.
                        messages.Add(Field<string>(dialog, "msgbox_text"));
                        dialog.Close();
                        return;
                    }
                    name.Text = file;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
            }
            // The repeat is refused with a message about the repeated number, and nothing is added
            // to the config.
            Assert.Contains("序号重复", messages.Single());
            Assert.Empty(config.ConfigInfoLst);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            // Searches depth first: the parent itself if it is a T, otherwise the first match
            // among its children in order, or null when there is none.
            return parent as T ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        private static T Field<T>(object form, string name)
        {
            // Only the runtime type is searched, so a private field declared in a base class is
            // not found. A missing field makes GetValue throw on null.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
