/*
 * Tests the editor's commands and the rules beneath them: which locator each global setting named
 * in a compile message opens, the permission table's add, edit and verify results, the macro
 * editor's Replace All, the toolbox menu's groups and camera/video visibility, the Edit menu's
 * Grid toggle and where it is saved, and Help's update check, which starts a separate process. The
 * tests touch process-wide state such as the service provider, the XDG_CONFIG_HOME variable and a
 * file beside the program folder, and the assembly runs its tests one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.BaseTool.Services.Config;
using Hmi.Core;
using Hmi.Core.Config;
using Hmi.Core.UI.Menu;
using Hmi.Core.Comm.BuildContent;
using Hmi.Project.Permission;
using Hmi.UI.Locators;
using Hmi.UI.Widget.Control.SettingForms.Macros;
using Hmi.UI.Widget.DrawPic;
using ICSharpCode.TextEditor;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The editor's windows and commands (014) and the rules they rest on.
    /// </summary>
    public class UiCommandTests
    {
        [Fact]
        public void CompileMessagesLocateTheGlobalSettingTheyName()
        {
            // A message about a global setting opens that setting; print settings and the
            // network time (TimeDateSet) have theirs, the page settings (WinSet) none.
            Assert.IsType<SystemSetLocator>(LocatorFactory.GetGolobalSetLocator(GolobalSetType.SystemSet));
            Assert.IsType<AlarmLoginLocator>(LocatorFactory.GetGolobalSetLocator(GolobalSetType.AlarmLogin));
            Assert.IsType<OperationRecordPrintLocator>(LocatorFactory.GetGolobalSetLocator(GolobalSetType.OperationRecordPrint));
            Assert.IsType<PrintSetLocatorL>(LocatorFactory.GetGolobalSetLocator(GolobalSetType.PrintSet));
            Assert.IsType<SystemSetLocator>(LocatorFactory.GetGolobalSetLocator(GolobalSetType.TimeDateSet));
            Assert.Null(LocatorFactory.GetGolobalSetLocator(GolobalSetType.WinSet));
        }

        [Fact]
        public void PermissionTableRefusesEmptyAndRepeatedNamesAndKeepsBitsPerUser()
        {
            // AddPermissionUser returns the new user's index, -1 for a blank name (a lone space
            // counts as blank) and -2 for a name already taken. The two refused calls add nothing,
            // so the list ends with 2 users.
            var table = new UserPermissionManager();
            Assert.Equal(0, table.AddPermissionUser("admin", "1", 1));
            Assert.Equal(1, table.AddPermissionUser("user2", "", 0));
            Assert.Equal(-1, table.AddPermissionUser(" ", "", 0));
            Assert.Equal(-2, table.AddPermissionUser("admin", "2", 0));
            Assert.Equal(2, table.PermissionList.Count);

            // Bits 0 to 31 belong to user index 1: setting bit 3 and then clearing it leaves only
            // bit 31. The calls with an unknown user or bit 32 change nothing, so user 0's mask
            // stays 0. VerifyPermission answers 1 or 0, and 0 for an unknown user such as 7.
            table.EditPermission(1, 31, true);
            table.EditPermission(1, 3, true);
            table.EditPermission(1, 3, false);
            table.EditPermission(5, 0, true);   // no such user: ignored
            table.EditPermission(0, 32, true);  // no such bit: ignored
            Assert.Equal(1, table.VerifyPermission(1, 31));
            Assert.Equal(0, table.VerifyPermission(1, 3));
            Assert.Equal(0u, table.PermissionList[0]._permissionRange);
            Assert.Equal(0, table.VerifyPermission(7, 0));
        }

        [Fact]
        public void ReplaceAllInTheMacroEditorReplacesEveryMatchOnce()
        {
            // The text holds "Read", "read" and the "Read" inside "ReadX". A search that ignores
            // case and also matches inside words finds all three, and ReplaceAll returns that
            // count. The second search finds nothing, so it returns 0 and leaves the text
            // unchanged.
            using (var editor = new TextEditorControl { Text = "Read(a);\nread(b);\nReadX" })
            using (var form = new ReplaceForm(editor))
            {
                // SetText picks boxes by order: index 0 is the search text and index 1 the
                // replacement.
                SetText(form, 0, "read");
                SetText(form, 1, "Write");
                Assert.Equal(3, form.ReplaceAll());   // not case-sensitive by default
                Assert.Equal("Write(a);\nWrite(b);\nWriteX", editor.Text);
                SetText(form, 0, "Missing");
                Assert.Equal(0, form.ReplaceAll());
                Assert.Equal("Write(a);\nWrite(b);\nWriteX", editor.Text);
            }
        }

        [Fact]
        public void ToolboxGroupsAreReplacedByTitleAndCameraAndVideoFollowThePanel()
        {
            using (var form = new System.Windows.Forms.Form())
            using (var menu = new VMenu())
            {
                form.Controls.Add(menu);
                form.Show();
                var items = new List<VMenuItem> { new VMenuItem { Text = "摄像头播放" }, new VMenuItem { Text = "视频播放" }, new VMenuItem { Text = "按钮" } };
                menu.SetMenu(new List<VMenuItem> { new VMenuItem { Text = "常用", HasSubMenuItem = true } }, items);
                // Adding a group under an existing title replaces that group instead of adding a
                // second one. Read in reverse of Controls order, the menu therefore has just the
                // recent group above the common one.
                menu.AddMenuItem("最近使用", new List<VMenuItem> { items[2] });
                menu.AddMenuItem("最近使用", new List<VMenuItem> { items[0], items[2] });
                Assert.Equal(new[] { "最近使用", "常用" }, menu.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text).Reverse().ToArray());

                // UpdateMenus(false, true) hides the camera button and shows the video button.
                // Buttons are gathered from every group's FlowLayoutPanel because the same item
                // can sit in more than one group.
                menu.UpdateMenus(false, true);
                var buttons = menu.Controls.Cast<System.Windows.Forms.Control>()
                    .SelectMany(g => g.Controls.OfType<System.Windows.Forms.FlowLayoutPanel>().SelectMany(f => f.Controls.OfType<ImageButton>())).ToList();
                Assert.All(buttons.Where(b => b.PicDesc == "摄像头播放"), b => Assert.False(b.Visible));
                Assert.All(buttons.Where(b => b.PicDesc == "视频播放"), b => Assert.True(b.Visible));
            }
        }

        [Fact]
        public void GridFromTheEditMenuTogglesTheGridAndKeepsItAsTheUsersPreference()
        {
            // XDG_CONFIG_HOME is pointed at a fresh temp folder, so the preference read back at
            // the end can only come from this run. The finally block restores the variable and
            // deletes the folder.
            string home = Path.Combine(Path.GetTempPath(), "hmi-grid-" + Guid.NewGuid().ToString("N"));
            string before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                // The Edit menu as the start (Init) and the main window build it from UnitsConvert.xml.
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
                MenuParser.Ins.Init();
                var edit = MenuParser.Ins.ParseNavGroup()["编辑"];
                var grid = edit.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "Grid");
                var canvas = Hmi.UI.UIHelper.Ins.CurObvitec.ObvitecCore.CanvasConfig;
                bool had = canvas.HasGrid;

                // The item's Click, as a click on the open menu raises it.
                typeof(ToolStripItem).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { EventArgs.Empty });

                // One click flips the canvas grid, the in-memory preference and the serialized
                // "hmiConfig" user entry, each to the opposite of the starting value. The test
                // therefore holds whichever grid state it starts from.
                Assert.Equal(!had, canvas.HasGrid);
                Assert.Equal(!had, HMICore.Ins.Config.PreferCfg.documentConfig.Isgrid);
                var read = new HmiSysConfig();
                SerializableHelper.BinaryDeserialize(ref read, new XConfigImple().GetUser<string>("hmiConfig", ""));
                Assert.Equal(!had, read.documentConfig.Isgrid);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }

        [Fact]
        public void CheckForUpdatesStartsTheUpdaterBesideTheProgramFolder()
        {
            // Help → Check for updates starts Updata/UpdateApp.exe in the folder above the program's.
            string updater = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')), "Updata", "UpdateApp.exe");
            // Walks up from the output folder until it reaches the folder holding stubs/UpdateApp,
            // where the updater's source is kept.
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "stubs", "UpdateApp", "UpdateAppStandIn.cs")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(updater));
            // mcs compiles that source, with UPDATEAPP_STANDIN defined, into the exact path the
            // command launches. The test waits for the compile so the file exists before the
            // click.
            using (var mcs = System.Diagnostics.Process.Start("mcs", "-define:UPDATEAPP_STANDIN -r:System.Windows.Forms -r:System.Drawing -out:" + updater + " " + Path.Combine(repo, "stubs", "UpdateApp", "UpdateAppStandIn.cs")))
                mcs.WaitForExit();

            new Hmi.UI.Menu.Setting.CheckVersionCmd().MenuClick(null, EventArgs.Empty);
            string[] running = null;
            // The command returns before the new process shows up, so /proc is polled up to 50
            // times, 100 ms apart (about 5 s), for any process whose cmdline contains the updater
            // path. Exactly one must match, and it is killed by the pid taken from its /proc
            // folder name.
            for (int i = 0; i < 50 && (running = Directory.GetDirectories("/proc").Where(d => File.Exists(d + "/cmdline") && File.ReadAllText(d + "/cmdline").Contains(updater)).ToArray()).Length == 0; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Single(running);
            System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(running[0]))).Kill();
        }

        /// <summary>
        /// Picks a box by its position among the form's direct TextBox children, so it depends on
        /// their order in Controls.
        /// </summary>
        private static void SetText(System.Windows.Forms.Form form, int index, string text)
        {
            form.Controls.OfType<System.Windows.Forms.TextBox>().ElementAt(index).Text = text;
        }
    }
}
