using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Frame;
using Hmi.Frame.Comm;
using Hmi.UI.General.NewProject;
using Hmi.UI.Window;
using Hmi.Units.CommUI.SettingForms.PagePropertyShow;
using Xunit;

namespace Hmi.Tests
{
    // The main window runs its own message loop: alone, so that no other test's clipboard or
    // window is touched meanwhile.
    [CollectionDefinition("main window", DisableParallelization = true)]
    public class MainWindowCollection { }

    [Collection("main window")]
    public class UiWindowsTests
    {
        [Fact]
        public void ProjectTreeDocksWhenTheMainWindowShows()
        {
            var saved = HMICore.Ins.Frame;
            HMICore.Ins.Frame = new FrameWork();
            try
            {
                // What the start runs behind the splash, joins included.
                typeof(Program).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new DoWorkEventArgs(null) });
                var main = HMICore.Ins.Frame.IMainForm;
                BDockContent tree = null;
                bool viewChecked = false;
                HMICore.Ins.Frame.Events.OnMainFormStarted += (s, e) =>
                {
                    tree = main.FindToolWin("工程树");
                    viewChecked = MenuParser.Ins.ViewMenu[LanguageHelper.Ins.GetValueFromText("工程树")].Checked;
                    main.MForm.Close();
                };
                Application.Run(main.MForm);

                Assert.IsType<ProjectWindowFrm>(tree);
                Assert.Equal(LanguageHelper.Ins.GetValueFromText("工程树"), tree.Text);
                Assert.True(viewChecked);
            }
            finally
            {
                HMICore.Ins.Frame = saved;
            }
        }

        /// <summary>
        /// The start's own setup and main window. One timer answers the modal dialog that is open
        /// (not the busy form); the other, with none open, takes the next step; the window closes
        /// after the last one. A step's fault is thrown here.
        /// </summary>
        private static void RunMain(Action<Form> answer, params Action<MainForm>[] steps)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProjectTests).TypeHandle);
            var saved = HMICore.Ins.Frame;
            HMICore.Ins.Frame = new FrameWork();
            Exception fault = null;
            try
            {
                typeof(Program).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new DoWorkEventArgs(null) });
                var main = (MainForm)HMICore.Ins.Frame.IMainForm;
                var dialogs = new Timer { Interval = 300 };
                var stepper = new Timer { Interval = 500 };
                int next = 0;
                dialogs.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !(f is Hmi.UI.Forms.FrmWaiting));
                    if (dialog != null) answer(dialog);
                };
                stepper.Tick += (s, e) =>
                {
                    if (Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
                    stepper.Stop();
                    try { steps[next++](main); }
                    catch (Exception ex) { fault = ex; next = steps.Length; }
                    if (next < steps.Length) stepper.Start();
                    else main.Close();
                };
                HMICore.Ins.Frame.Events.OnMainFormStarted += (s, e) => { dialogs.Start(); stepper.Start(); };
                Application.Run(main);
            }
            finally
            {
                HMICore.Ins.Frame = saved;
            }
            if (fault != null) throw new Exception("step failed", fault);
        }

        private static void Click(MainForm main, string menu, string item)
        {
            ((ToolStripMenuItem)main.MenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        private static TreeView Tree(MainForm main)
        {
            return main.FindToolWin("工程树").Controls.Cast<Control>()
                .SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<TreeView>().First();
        }

        /// <summary>The project tree's user screens (the first page category).</summary>
        private static List<string> Pages(MainForm main)
        {
            var tree = Tree(main);
            return tree.Nodes.Count == 0 ? new List<string>() : tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
        }

        [Fact]
        public void NewProjectShowsItsPagesAndSavedClosedAndOpenedFromTheMenusKeepsThem()
        {
            var dir = Path.Combine(Path.GetTempPath(), "hmi-ui-" + Guid.NewGuid().ToString("N"));
            string pageName = "[00001]Start";
            List<string> created = null, closed = null, reopened = null;
            string doc = null, reopenedDoc = null;
            RunMain(dialog =>
            {
                var boxes = dialog.Controls.OfType<TextBox>().ToList();
                if (dialog is NewProjectFrm) { boxes[0].Text = "demo"; boxes[1].Text = dir; }
                else if (dialog is PageProperty) boxes[0].Text = pageName.Substring(7);
                else if (dialog.Controls.OfType<Button>().Any(b => b.Text == "Open"))
                {
                    dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = Path.Combine(dir, "demo.xjp");
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    return;
                }
                ((Button)dialog.AcceptButton).PerformClick();
            },
            main => Click(main, "文件", "NewProject"),
            main => { created = Pages(main); doc = main.CurActiveDoc?.Text; pageName = "[00002]Second";
                var tree = Tree(main); tree.SelectedNode = tree.Nodes[0].Nodes[0];
                tree.SelectedNode.ContextMenuStrip.Items["添加ToolStripMenuItem"].PerformClick(); },
            main => Click(main, "文件", "SaveProject"),
            main => { Click(main, "编辑", "Close"); closed = Pages(main); },
            main => Click(main, "文件", "OpenProject"),
            main => { reopened = Pages(main); reopenedDoc = main.CurActiveDoc?.Text; });

            // A new project has no page: the tree asks for the first and opens it.
            Assert.Equal(new[] { "[00001]Start" }, created);
            Assert.Equal("[00001]Start", doc);
            Assert.Empty(closed);
            Assert.Equal(new[] { "[00001]Start", "[00002]Second" }, reopened);
            Assert.Equal("[00001]Start", reopenedDoc);
        }
    }
}
