/*
 * Drives the program's real main window end to end. Each run swaps in a fresh core frame, runs the
 * start-up work through reflection and shows the main window under Application.Run. It then feeds
 * the window a list of steps on one timer while a second timer answers whatever modal dialog is
 * open. UiMain holds this driver and helpers that click menus, place tool box controls and read
 * the project tree, plus User, the default answerer that fills dialogs and records their type
 * names. Steps only capture values into locals; the asserts run after the window has closed and
 * the frame has been restored. Every class joins the one collection with parallel runs off,
 * because all of them share the core singleton, Application.OpenForms and the message loop.
 */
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

    /// <summary>
    /// Checks start-up alone: no steps are driven, only the state seen once the main window has
    /// started.
    /// </summary>
    [Collection("main window")]
    public class UiWindowsTests
    {
        [Fact]
        public void ProjectTreeDocksWhenTheMainWindowShows()
        {
            // HMICore.Ins.Frame is one shared instance; the previous frame is kept here and put
            // back in finally, so later tests find the frame they had even if this one fails.
            var saved = HMICore.Ins.Frame;
            // DoWork runs against this new FrameWork, and IMainForm is read from it only after
            // DoWork has returned.
            HMICore.Ins.Frame = new FrameWork();
            try
            {
                // What the start runs behind the splash, joins included.
                typeof(Program).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new DoWorkEventArgs(null) });
                // DoWork is invoked with a null sender and empty DoWorkEventArgs, as a
                // BackgroundWorker would call its handler, so the start-up runs synchronously on
                // this thread.
                var main = HMICore.Ins.Frame.IMainForm;
                BDockContent tree = null;
                bool viewChecked = false;
                // The checks run in OnMainFormStarted, while the message loop is running and the
                // window is up; reading the tree any earlier would find it not yet docked.
                HMICore.Ins.Frame.Events.OnMainFormStarted += (s, e) =>
                {
                    // The tool window is looked up by its name as written, while the View menu
                    // entry below is keyed by that name's translated text.
                    tree = main.FindToolWin("工程树");
                    viewChecked = MenuParser.Ins.ViewMenu[LanguageHelper.Ins.GetValueFromText("工程树")].Checked;
                    // Closing the form from inside the handler is what makes Application.Run
                    // return, so the test cannot hang once the checks are taken.
                    main.MForm.Close();
                };
                // Blocks until the main form closes; everything after it runs with the message
                // loop finished.
                Application.Run(main.MForm);

                // Asserted after the loop rather than in the event handler, so a failure is thrown
                // on the test's own call stack and not inside a window message.
                Assert.IsType<ProjectWindowFrm>(tree);
                Assert.Equal(LanguageHelper.Ins.GetValueFromText("工程树"), tree.Text);
                Assert.True(viewChecked);
            }
            finally
            {
                HMICore.Ins.Frame = saved;
            }
        }
    }

    /// <summary>The start's main window driven through its menus, as a user would.</summary>
    internal static class UiMain
    {
        /// <summary>
        /// The start's own setup and main window. One timer answers the modal dialog that is open
        /// (not the busy form); the other, with none open, takes the next step; the window closes
        /// after the last one. A step's fault is thrown here.
        /// </summary>
        internal static void RunMain(Action<Form> answer, params Action<MainForm>[] steps)
        {
            // Forces ProjectTests' static constructor to have run, whatever shared setup it holds,
            // even when no test of that class has run yet in this host.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProjectTests).TypeHandle);
            var saved = HMICore.Ins.Frame;
            HMICore.Ins.Frame = new FrameWork();
            // A step runs inside a timer tick on the message loop; its exception is kept here and
            // thrown only after Application.Run has returned and the frame is restored.
            Exception fault = null;
            try
            {
                // Same start-up as the main window gets when the program starts, run synchronously
                // here with a null sender.
                typeof(Program).GetMethod("DoWork", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new DoWorkEventArgs(null) });
                // The cast fixes IMainForm to the concrete MainForm, whose menus, tool windows and
                // dock panel the steps use.
                var main = (MainForm)HMICore.Ins.Frame.IMainForm;
                // Answers dialogs every 300 ms; it keeps ticking inside a modal dialog's nested
                // loop, which is how a dialog opened by a step gets answered while that step is
                // still blocked in it.
                var dialogs = new Timer { Interval = 300 };
                // Takes the next step every 500 ms, but only when no modal form is open, so each
                // step starts after the previous step's dialogs have closed.
                var stepper = new Timer { Interval = 500 };
                // Index of the next step; it is advanced before the step runs, so a step that
                // throws is never run a second time.
                int next = 0;
                dialogs.Tick += (s, e) =>
                {
                    // OpenForms keeps forms in the order they opened, so the last modal one is the
                    // innermost dialog; a FrmWaiting is skipped and left to the code that showed
                    // it.
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !(f is Hmi.UI.Forms.FrmWaiting));
                    // The answer is called again at every tick for as long as the dialog stays
                    // open, so an answerer must cope with seeing the same dialog several times.
                    if (dialog != null) answer(dialog);
                };
                stepper.Tick += (s, e) =>
                {
                    // Any modal form counts here, the busy form included, so no step starts while
                    // work is still showing its wait form.
                    if (Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
                    // Stopped before the step runs: a step that opens a modal dialog blocks inside
                    // it while the nested loop still dispatches ticks, and without the stop this
                    // handler would re-enter and start the next step under the dialog.
                    stepper.Stop();
                    try { steps[next++](main); }
                    catch (Exception ex) { fault = ex; next = steps.Length; }
                    // Restarted only when steps remain; after the last step, or after a fault, the
                    // main window is closed, which ends Application.Run.
                    if (next < steps.Length) stepper.Start();
                    else main.Close();
                };
                // Both timers start only once the main form has started, so no step or answer ever
                // runs against a window that is still being built.
                HMICore.Ins.Frame.Events.OnMainFormStarted += (s, e) => { dialogs.Start(); stepper.Start(); };
                Application.Run(main);
                // Stopped, or they would answer the dialogs of the tests run after this one.
                dialogs.Dispose();
                // Disposing stops the timers, so their ticks cannot reach a later test's message
                // loop.
                stepper.Dispose();
            }
            finally
            {
                // The saved frame is restored whether Application.Run ended normally or threw.
                HMICore.Ins.Frame = saved;
            }
            // The step's exception is kept as the inner exception, so its own type and stack trace
            // stay visible in the test result.
            if (fault != null) throw new Exception("step failed", fault);
        }

        /// <summary>
        /// Both keys are item Names in the ToolStripItemCollection, for example the menu 文件 and its
        /// item NewProject; a name that is not found returns null and the call throws. PerformClick
        /// raises the item's Click without opening the drop-down.
        /// </summary>
        internal static void Click(MainForm main, string menu, string item)
        {
            ((ToolStripMenuItem)main.MenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        /// <summary>A tool box command, then a click on the page view where the control goes.</summary>
        internal static void Place(IMenuCommand cmd, int x, int y)
        {
            // The command runs first, with a null sender, so that the click that follows on the
            // canvas is taken as placing its control.
            cmd.MenuClick(null, EventArgs.Empty);
            // The canvas of the page that is current now, which after NewProject is the first page
            // the tree opened.
            var canvas = Hmi.UI.UIHelper.Ins.CurObvitec.GetCurCvs();
            // The protected handlers are reached through reflection, in the order move, down, up,
            // all at one point in canvas coordinates; the move carries no button and the other two
            // the left one. Place(cmd, 300, 200) therefore sends three events at (300, 200).
            foreach (var on in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(canvas, new object[] { new MouseEventArgs(on == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Searches only the tool window's direct children and their own children for the first
        /// TreeView; a tree nested any deeper is not found, and First throws.
        /// </summary>
        internal static TreeView Tree(MainForm main)
        {
            return main.FindToolWin("工程树").Controls.Cast<Control>()
                .SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<TreeView>().First();
        }

        /// <summary>The project tree's user screens (the first page category).</summary>
        internal static List<string> Pages(MainForm main)
        {
            // Reads the project tree found by Tree: root, then its first category, then that
            // category's page nodes.
            var tree = Tree(main);
            // An empty tree, as after Close, gives an empty list rather than throwing; otherwise
            // the node texts are returned in tree order, such as "[00001]Start".
            return tree.Nodes.Count == 0 ? new List<string>() : tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
        }

        /// <summary>
        /// What the user types into the dialogs: a new project "demo" in Dir, the page name, the
        /// password (twice), the file named in a file dialog; message boxes get their default
        /// button, any other dialog is closed. Seen lists the dialogs' types.
        /// </summary>
        internal class User
        {
            /// <summary>
            /// A new folder name under the temp directory for each User, made unique by a GUID
            /// without dashes, so the projects of different runs never share files.
            /// </summary>
            public string Dir = Path.Combine(Path.GetTempPath(), "hmi-ui-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// A null PageName leaves the page dialog's own name and just confirms it; Pwd goes
            /// into every text box of the password dialog, and File is joined to Dir in a file
            /// dialog.
            /// </summary>
            public string PageName, Pwd, File;
            /// <summary>
            /// One entry for each call, so a dialog that stays open across several ticks is listed
            /// several times; tests that compare lists use Distinct or slice by count.
            /// </summary>
            public List<string> Seen = new List<string>();

            /// <summary>
            /// The dialog is matched in a fixed order: new project, page properties, password, any
            /// form with an Open or Save button, and finally everything else.
            /// </summary>
            public void Answer(Form dialog)
            {
                Seen.Add(dialog.GetType().Name);
                // Only direct children are taken, in the order of the Controls collection, which
                // is the order the first and second box below rely on.
                var boxes = dialog.Controls.OfType<TextBox>().ToList();
                // A file dialog is recognised by an Open or Save button among its direct children,
                // not by its type.
                var fileButton = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                // The first box gets the project name and the second the folder, so the project is
                // made inside this User's Dir.
                if (dialog is NewProjectFrm) { boxes[0].Text = "demo"; boxes[1].Text = Dir; }
                else if (dialog is PageProperty && PageName != null) boxes[0].Text = PageName;
                else if (dialog is Hmi.UI.Forms.PwdFrm) boxes.ForEach(b => b.Text = Pwd);
                else if (fileButton != null)
                {
                    // The last ComboBox of exactly the ComboBox type, not a subclass, takes the
                    // full path; with File "demo.xjp" that is Dir joined with demo.xjp.
                    dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = Path.Combine(Dir, File);
                    // The file dialog is confirmed with its own button, and the return keeps the
                    // AcceptButton click below from running on a dialog that is already closing.
                    fileButton.PerformClick();
                    return;
                }
                else if (!(dialog is PageProperty) && dialog.GetType().Name != "MessageBoxForm") { dialog.Close(); return; }
                ((Button)dialog.AcceptButton).PerformClick();
            }
        }
    }

    /// <summary>New, Save, Close and Open from the File and Edit menus. Each class here runs one main window in a test host of its own: MenuParser builds the menus of one main window a program.</summary>
    [Collection("main window")]
    public class UiProjectFileTests
    {
        /// <summary>
        /// One main window runs the whole sequence, so each step starts from the state the step
        /// before it left.
        /// </summary>
        [Fact]
        public void NewProjectShowsItsPagesAndSavedOrSavedAsClosedAndOpenedFromTheMenusKeepsThemAndADeletedPageStaysGone()
        {
            // PageName answers the page dialog that NewProject raises for the first page; File
            // names the project both when it is saved and when it is opened.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            List<string> created = null, closed = null, reopened = null, savedAs = null, docs = null, deleted = null;
            string doc = null, reopenedDoc = null, uuid = null;
            // Steps in order: new, add a page, save, save as, close, open demo.xjp, open a page
            // and open other.xjp, delete a page, save, close, open, read the pages.
            UiMain.RunMain(user.Answer,
            main => UiMain.Click(main, "文件", "NewProject"),
            main => { created = UiMain.Pages(main); doc = main.CurActiveDoc?.Text; user.PageName = "Second";
                // The id of this opening is kept, to be compared with the one current after the
                // later openings.
                uuid = Hmi.OBVITEC.Core.OpenProjectUUIDStorer.OpenProjectUUID;
                // The node is selected first, so that its context menu acts on the page category.
                var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0].Nodes[0];
                tree.SelectedNode.ContextMenuStrip.Items["添加ToolStripMenuItem"].PerformClick(); },
            main => UiMain.Click(main, "文件", "SaveProject"),
            main => { user.File = "other.xjp"; UiMain.Click(main, "文件", "SaveProjectAs"); },
            main => { UiMain.Click(main, "编辑", "Close"); closed = UiMain.Pages(main); },
            main => { user.File = "demo.xjp"; UiMain.Click(main, "文件", "OpenProject"); },
            main => { reopened = UiMain.Pages(main); reopenedDoc = main.CurActiveDoc?.Text;
                // A click on a page's node opens its document.
                main.FindToolWin("工程树").Activate();
                // The second page of the first category, "[00002]Second" once demo.xjp is open
                // again.
                var tree = UiMain.Tree(main); var node = tree.Nodes[0].Nodes[0].Nodes[1];
                // A left press 5 pixels inside the node's bounds, sent through the protected
                // handler as a user's click on the node.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 5, node.Bounds.Y + 5, 0) });
                // The texts of every document open in the dock panel, which should now be both
                // pages.
                docs = main.DockPanel.Documents.Cast<Form>().Select(d => d.Text).ToList();
                UiMain.Click(main, "编辑", "Close");
                // other.xjp was written by save-as after "Second" was added, so it is expected to
                // hold the same two pages.
                user.File = "other.xjp"; UiMain.Click(main, "文件", "OpenProject"); },
            main => { savedAs = UiMain.Pages(main);
                // A page with no open tab, deleted from its node's menu, stays gone.
                var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[1];
                // Makes sure the page has no open document, which is the case this part tests; the
                // step fails here if it does.
                Assert.Null(main.FindDoc(tree.SelectedNode.Text));
                // The deletion is saved and the project reopened in the steps that follow, so the
                // final list shows what the saved file holds.
                tree.SelectedNode.ContextMenuStrip.Items["btndelPage"].PerformClick(); },
            main => UiMain.Click(main, "文件", "SaveProject"),
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => deleted = UiMain.Pages(main));

            // A new project has no page: the tree asks for the first and opens it.
            Assert.Equal(new[] { "[00001]Start" }, created);
            // The first page was opened as the active document right after NewProject.
            Assert.Equal("[00001]Start", doc);
            // Close leaves an empty tree, which Pages returns as an empty list.
            Assert.Empty(closed);
            // Saved with both pages, reopened with both, in the order of their numbers.
            Assert.Equal(new[] { "[00001]Start", "[00002]Second" }, reopened);
            Assert.Equal("[00001]Start", reopenedDoc);
            // After the node click, the second page's document is open beside the first.
            Assert.Equal(new[] { "[00001]Start", "[00002]Second" }, docs);
            // The copy saved with save-as holds the same pages as the project it was saved from.
            Assert.Equal(reopened, savedAs);
            // Only the first page is left after the deletion was saved and the file opened again.
            Assert.Equal(new[] { "[00001]Start" }, deleted);
            // Each opening has an id of its own, which copied shapes carry.
            Assert.NotNull(uuid);
            // The id read after the last opening differs from the one read after NewProject.
            Assert.NotEqual(uuid, Hmi.OBVITEC.Core.OpenProjectUUIDStorer.OpenProjectUUID);
        }
    }

    /// <summary>Save right after New, with no other edit: the first page, which the tree asks for, is written.</summary>
    [Collection("main window")]
    public class UiFirstPageSaveTests
    {
        /// <summary>
        /// Save follows NewProject directly, with the first page as the only change.
        /// </summary>
        [Fact]
        public void FirstPageOfANewProjectIsSavedAndOpenedAgain()
        {
            // "Start" names the first page when NewProject asks for it.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            List<string> reopened = null;
            // The page name is changed after Close, so a page dialog raised on opening would give
            // a different name.
            UiMain.RunMain(user.Answer,
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Click(main, "文件", "SaveProject"),
            main => { UiMain.Click(main, "编辑", "Close"); user.PageName = "Asked again"; },
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => reopened = UiMain.Pages(main));

            // Had opening asked for a first page again, the list would hold "Asked again" rather
            // than the saved "Start".
            Assert.Equal(new[] { "[00001]Start" }, reopened);
        }
    }

    /// <summary>An edit in the properties window marks its control's page changed, so the next save writes it.</summary>
    [Collection("main window")]
    public class UiPropertiesWindowTests
    {
        /// <summary>
        /// Save, then one edit made only through the properties window, then save again, close and
        /// open.
        /// </summary>
        [Fact]
        public void ControlEditedInThePropertiesWindowAfterASaveIsSavedAgain()
        {
            // Only PageName and File are used; the other dialogs go to the custom answer below.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            // The rectangle's object is kept across steps, to reach its Property and to look it up
            // again by window number and name after reopening.
            Hmi.UI.BaseSelectedControl rect = null;
            // -1 is only a start value; the final assert expects 7.
            int diameter = -1;
            // Calls a protected mouse handler by name, always at (300, 200) with one click.
            Action<System.Windows.Forms.Control, string, MouseButtons> raise = (c, on, b) => typeof(System.Windows.Forms.Control)
                .GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(b, 1, 300, 200, 0) });
            // HMIBaseForm dialogs other than PageProperty are confirmed through their private
            // btnOk; the control dialog that placing opens is answered this way.
            UiMain.RunMain(dialog =>
            {
                if (dialog is Hmi.UI.Forms.HMIBaseForm && !(dialog is PageProperty))
                    ((Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                else user.Answer(dialog);
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main =>
            {
                // The tool box's rectangle, placed with a click on the page and saved; then an edit
                // in the properties window and another save.
                new Hmi.Units.Component.GraphicRect.GraphicRectCmd().MenuClick(null, EventArgs.Empty);
                // Current canvas of the first page, where the rectangle goes.
                var canvas = Hmi.UI.UIHelper.Ins.CurObvitec.GetCurCvs();
                // Move, down and up at the one point, as Place does, making the click that puts
                // the rectangle on the page.
                raise(canvas, "OnMouseMove", MouseButtons.None);
                raise(canvas, "OnMouseDown", MouseButtons.Left);
                raise(canvas, "OnMouseUp", MouseButtons.Left);
            },
            main =>
            {
                // Single requires exactly one selected shape after placing; anything else throws
                // and the step fails.
                rect = (Hmi.UI.BaseSelectedControl)Hmi.UI.UIHelper.Ins.CurObvitec.ObvitecCore.GetSelectShapes().Single();
                // This save is the one the later edit must come after.
                UiMain.Click(main, "文件", "SaveProject");
            },
            main =>
            {
                // The PropertyGrid is the private grid field of the properties tool window.
                var grid = (PropertyGrid)typeof(PropertyFrm).GetField("grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main.FindToolWin("属性"));
                // The grid shows the rectangle's property object, so its selected item belongs to
                // that object.
                grid.SelectedObject = rect.Property;
                // The value is set through TypeDescriptor, as the grid itself sets it, before the
                // change event is raised.
                TypeDescriptor.GetProperties(rect.Property)["CirDiameter"].SetValue(rect.Property, 7);
                // The grid's change event is raised with an old value of 0, so the window's
                // handler sees an edit just as if it had been typed.
                typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, 0) });
                // The second save, which should now write the changed page.
                UiMain.Click(main, "文件", "SaveProject");
            },
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => diameter = ((Hmi.Units.Component.GraphicRect.GRectangle)Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl
                .GetBaseShape(rect.WinNo, rect.CtrlName).Property).CirDiameter);

            // 7 only if the second save wrote the edited page and opening read it back.
            Assert.Equal(7, diameter);
        }
    }

    /// <summary>A device (工程 → 属性, 设备 tab) and a label (地址标签库) defined from the project tree, then saved, closed and opened.</summary>
    [Collection("main window")]
    public class UiProjectModelTests
    {
        /// <summary>
        /// Depth first: the control itself, then each child's subtree in the order of Controls;
        /// null when nothing matches.
        /// </summary>
        internal static Control Find(Control c, Func<Control, bool> f) =>
            f(c) ? c : c.Controls.Cast<Control>().Select(x => Find(x, f)).FirstOrDefault(x => x != null);

        /// <summary>
        /// Reads the private btnOk of HMIBaseForm and clicks it; a form of another type makes the
        /// call throw.
        /// </summary>
        internal static void Ok(Form f) => ((Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();

        /// <summary>
        /// Defines both items through dialogs, saves as, closes, opens and reads the project
        /// object.
        /// </summary>
        [Fact]
        public void DeviceAndLabelDefinedFromTheProjectTreeComeBackAfterSaveAndOpen()
        {
            // No PageName, so the first page keeps the name its dialog offers; File gives the
            // save-as and open target.
            var user = new UiMain.User { File = "model.xjp" };
            // clicked marks that 新增 was sent, and labelAdded that the address dialog was answered;
            // together they keep the store from being worked on again at later ticks.
            bool clicked = false, labelAdded = false;
            List<string> devs = null, labels = null;
            string model = null;
            // Answers system settings, the label store and its address dialog, and hands
            // everything else to User.
            Action<Form> answer = f =>
            {
                if (f is Hmi.Units.Component.SystemSetFrm)
                {
                    // The model the settings dialog shows in its cmbModel combo box, checked in
                    // the asserts.
                    model = ((ComboBox)Find(f, c => c.Name == "cmbModel")).Text; // 显示器 → 型号
                    // The device page sits in a TabPage within a TabControl, and that tab is
                    // selected before the page is used.
                    var page = Find(f, c => c is Hmi.UI.Forms.General.NewProject.Prj.DeviceSelectPage);
                    ((TabControl)page.Parent.Parent).SelectedTab = (TabPage)page.Parent;
                    var ports = (TreeView)Find(page, c => c is TreeView);
                    // The first port node is selected, so that 添加设备 adds a device on that port.
                    ports.SelectedNode = ports.Nodes[0];
                    ((Button)Find(page, c => c is Button && c.Text == "添加设备")).PerformClick();
                    // Confirming the settings keeps the added device in the project.
                    Ok(f);
                }
                else if (f is Hmi.Units.CommUI.SettingForms.SetAddress.LabelForm.VarLabelStore)
                {
                    // Once the label is in, the store is closed; it becomes the innermost modal
                    // form again after the address dialog closes.
                    if (labelAdded) { f.Close(); return; }
                    // Between the BeginInvoke below and its address dialog opening, more ticks can
                    // see this store; this flag keeps them from typing or clicking a second time.
                    if (clicked) return;
                    clicked = true;
                    // The store's first text box takes the label name Speed.
                    Find(f, c => c is TextBox).Text = "Speed";
                    // Its address dialog opens after this answer returns, so that it is answered too.
                    f.BeginInvoke((Action)((Button)Find(f, c => c is Button && c.Text == "新增")).PerformClick);
                }
                else if (f is Hmi.Units.CommUI.SettingForms.SetAddress.SetAddressInfo) { labelAdded = true; Ok(f); }
                else user.Answer(f);
            };
            // After NewProject: open the project properties, open the label store, save as
            // model.xjp, close, open and read.
            UiMain.RunMain(answer,
            main => UiMain.Click(main, "文件", "NewProject"),
            main => { var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0];
                tree.Nodes[0].ContextMenuStrip.Items["tsProjectProperty"].PerformClick(); },
            main => { var tree = UiMain.Tree(main);
                // The label store node is searched for among the root's grandchildren by its text.
                var node = tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "地址标签库");
                // The tree's protected double-click handler receives the node, as a double click
                // on it would.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) }); },
            main => UiMain.Click(main, "文件", "SaveProjectAs"),
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => { var prj = (Hmi.Project.HMIProject_V3)Hmi.UI.UIHelper.Ins.Project;
                // Each device as its port and name joined by a colon; the assert expects one on
                // COM1.
                devs = prj.projectDevice.Devs.Values.Select(d => d.CommName + ":" + d.DevName).ToList();
                // The keys of the user-defined labels.
                labels = prj.PortVarsInfo.UserDefineDatavarLabels.Keys.ToList(); });

            // The address dialog was reached and confirmed.
            Assert.True(labelAdded);
            Assert.Equal("TS3-700-E", model);
            // Only the prefix is checked, so the device name itself is free.
            Assert.Contains(devs, d => d.StartsWith("COM1:"));
            // Exactly one label, Speed, came back after the save and open.
            Assert.Equal(new[] { "Speed" }, labels);
        }
    }

    /// <summary>The bar code scanner's settings (工程 → 属性) confirmed as they were shown.</summary>
    [Collection("main window")]
    public class UiScannerSettingsTests
    {
        /// <summary>
        /// The settings are opened and confirmed without any change, and the scanner config is read
        /// back afterwards.
        /// </summary>
        [Fact]
        public void ScannerWithAFixedReadLengthKeepsItWhenTheSettingsAreConfirmed()
        {
            // User answers the page dialog of NewProject with its default.
            var user = new UiMain.User();
            Hmi.Project.Units.ScannerConfig kept = null;
            // System settings are confirmed just as they were shown; all other dialogs go to User.
            UiMain.RunMain(f => { if (f is Hmi.Units.Component.SystemSetFrm) UiProjectModelTests.Ok(f); else user.Answer(f); },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => Hmi.Project.Control.ProjectControl.Instance.ProjectScannerControl.SetScannerConfig(new Hmi.Project.Units.ScannerConfig
                { ScannerUsed = true, UsedCom = "COM1", MaxReciveLength = 100, ReciveLengthAddr = -1 }),
            main => { var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0];
                // Project properties from the root node's context menu, the same way a user opens
                // system settings.
                tree.Nodes[0].ContextMenuStrip.Items["tsProjectProperty"].PerformClick(); },
            main => kept = Hmi.Project.Control.ProjectControl.Instance.ProjectScannerControl.GetScannerConfig());

            // The config is read after the settings were confirmed; both values must be the ones
            // set before the dialog opened.
            Assert.Equal(100, kept.MaxReciveLength);
            Assert.Equal(-1, kept.ReciveLengthAddr);
        }

        /// <summary>
        /// The codes are read as the settings dialog shows them, and the config is read after OK.
        /// </summary>
        [Fact]
        public void ScannerStartAndEndCodesOfTwoBytesAreShownAndKept()
        {
            var user = new UiMain.User();
            Hmi.Project.Units.ScannerConfig kept = null;
            // The two text boxes joined with a bar, as the dialog showed them.
            string shown = null;
            UiMain.RunMain(f =>
            {
                // Non-settings dialogs go to User; a settings dialog seen a second time was left
                // open after its OK and is closed.
                if (!(f is Hmi.Units.Component.SystemSetFrm)) user.Answer(f);
                else if (shown != null) f.Close(); // its OK was refused
                else
                {
                    // Read from the named text boxes before OK is clicked.
                    shown = UiProjectModelTests.Find(f, c => c.Name == "tbxStartCode").Text + "|" + UiProjectModelTests.Find(f, c => c.Name == "tbxEndCode").Text;
                    // After this tick returns, so that the timer answers a message box it opens too.
                    f.BeginInvoke((Action)(() => UiProjectModelTests.Ok(f)));
                }
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => Hmi.Project.Control.ProjectControl.Instance.ProjectScannerControl.SetScannerConfig(new Hmi.Project.Units.ScannerConfig
                { ScannerUsed = true, UsedCom = "COM1", MaxReciveLength = 100, ReciveLengthAddr = -1,
                  UseStartCode = true, StartCode = new[] { 2, 3 }, UseEndCode = true, EndCode = new[] { 13, 10 } }),
            main => { var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0];
                // Opens system settings, where the codes set in the step before are shown.
                tree.Nodes[0].ContextMenuStrip.Items["tsProjectProperty"].PerformClick(); },
            main => kept = Hmi.Project.Control.ProjectControl.Instance.ProjectScannerControl.GetScannerConfig());

            // Each byte as two upper-case hex digits separated by a space: 2 and 3 become "02 03",
            // 13 and 10 become "0D 0A".
            Assert.Equal("02 03|0D 0A", shown);
            // The codes are kept byte for byte after OK.
            Assert.Equal(new[] { 2, 3 }, kept.StartCode);
            Assert.Equal(new[] { 13, 10 }, kept.EndCode);
        }
    }

    /// <summary>A version-2 project, made by hand and packed as the program packs one, opened from the File menu.</summary>
    [Collection("main window")]
    public class UiOldVersionTests
    {
        /// <summary>
        /// Builds the project by hand in a folder, zips it and opens the zip from the menu.
        /// </summary>
        [Fact]
        public void VersionTwoProjectOpensFromTheFileMenu()
        {
            // The zip is written into Dir as old.xjp, which is the name the file dialog is given.
            var user = new UiMain.User { File = "old.xjp" };
            // The unpacked files go in a subfolder of Dir, so the zip written next to it is not
            // inside the folder it packs.
            var dir = Path.Combine(user.Dir, "v2");
            // Each part of the project lives in its own folder.
            foreach (var sub in new[] { "ContextGroup", "PagesGroup", "PageScreens" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            // The context part, marked version 2, with the project name Old and a screen of 800 by
            // 480.
            File.WriteAllText(Path.Combine(dir, "ContextGroup", "Context"),
                "{\"Ver\":2,\"Info\":{\"PrjName\":\"Old\"},\"DataTables\":{},\"Macros\":{},\"Setting\":{\"ScreenWidth\":800,\"ScreenHeight\":480," +
                "\"SelSeries\":{\"ID\":1,\"ScreenModel\":\"TS3-700-E\",\"HmiPortDesc\":{\"ComDesc\":{\"COM1\":{\"IsEmpty\":false}},\"NetDesc\":{\"Net1\":{\"IsEmpty\":false}}}}}," +
                "\"PortVarsInfo\":{},\"projectDevice\":{},\"SystemSet\":{},\"Resources\":{}}");
            // The page group part, marked version 2, with no screen list.
            File.WriteAllText(Path.Combine(dir, "PagesGroup", "Pages"), "{\"Ver\":2,\"Pages\":{\"Screens\":null}}");
            // One page file named 1, for window 1, titled "Old page".
            File.WriteAllText(Path.Combine(dir, "PageScreens", "1"), "{\"WinId\":1,\"WinName\":\"Old page\",\"WinType\":0,\"Size\":{\"W\":800,\"H\":480}," +
                "\"pageConfig\":{\"cfg\":{\"Width\":1100,\"Height\":780,\"CtxLocation\":\"150, 150\",\"CtxWidth\":800,\"CtxHeight\":480}}}");
            // CreateFromDirectory packs the folder's contents without the folder itself, so the
            // three subfolders sit at the zip's root.
            System.IO.Compression.ZipFile.CreateFromDirectory(dir, Path.Combine(user.Dir, user.File));
            List<string> pages = null;
            string name = null;
            // Only two steps: open the zip and read the tree and the project name.
            UiMain.RunMain(user.Answer,
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => { pages = UiMain.Pages(main); name = ((Hmi.Project.HMIProject_V3)Hmi.UI.UIHelper.Ins.Project).Info.PrjName; });

            // The page is listed by its name alone, without a bracketed number in front.
            Assert.Equal(new[] { "Old page" }, pages);
            // The project name from the context part.
            Assert.Equal("Old", name);
        }
    }

    /// <summary>Encrypt and Decrypt from the File menu.</summary>
    [Collection("main window")]
    public class UiEncryptTests
    {
        /// <summary>
        /// Encrypt, open the encrypted file, a wrong password, the right one, then the decrypted
        /// copy opened.
        /// </summary>
        [Fact]
        public void EncryptedProjectOpensWithoutItsTreeAndDecryptsOnlyWithItsPassword()
        {
            // "123" is the password set when encrypting; File names the encrypted copy.
            var user = new UiMain.User { Pwd = "123", File = "demo.xep" };
            List<string> encrypted = null, decrypted = null;
            // Counts of Seen around the first decrypt mark out the dialogs that the wrong password
            // brought up.
            int seenBeforeWrongPwd = 0, seenAfterWrongPwd = 0;
            // After a close, OpenProject uses the current File, which is demo.xep the first time
            // and plain.xjp the second.
            UiMain.RunMain(user.Answer,
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Click(main, "文件", "EncryptPrj"),
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => { encrypted = UiMain.Pages(main); user.Pwd = "124"; user.File = "plain.xjp"; seenBeforeWrongPwd = user.Seen.Count;
                // This decrypt, with "124", should not write plain.xjp.
                UiMain.Click(main, "文件", "DecryptPrj"); },
            main => { seenAfterWrongPwd = user.Seen.Count; user.Pwd = "123"; UiMain.Click(main, "文件", "DecryptPrj"); },
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => decrypted = UiMain.Pages(main));

            // The encrypted copy was written under the name given in the file dialog.
            Assert.True(File.Exists(Path.Combine(user.Dir, "demo.xep")));
            // The encrypted project opens with an empty tree.
            Assert.Empty(encrypted);
            // The wrong password: its dialog, then the message, and nothing saved.
            Assert.Equal(new[] { "PwdFrm", "MessageBoxForm" }, user.Seen.Skip(seenBeforeWrongPwd).Take(seenAfterWrongPwd - seenBeforeWrongPwd));
            // The decrypted copy holds the first page under the name its dialog offered, since
            // PageName was never set.
            Assert.Equal(new[] { "[00001]页面1" }, decrypted);
        }
    }

    /// <summary>The Font strip's state and language combos.</summary>
    [Collection("main window")]
    public class UiStateLangTests
    {
        /// <summary>
        /// Reads the combos before and after a project exists, then sets both and reads the project
        /// info.
        /// </summary>
        [Fact]
        public void StateAndLanguageCombosSetTheProjectsStateAndLanguage()
        {
            var user = new UiMain.User();
            int state = -1, lang = -1;
            // Starts as true, so the false expected below shows the value really was read.
            bool enabledBeforeProject = true;
            UiMain.RunMain(user.Answer,
            main =>
            {
                // Without a project the combos are off: their commands set the open project.
                enabledBeforeProject = main.ToolStrip.First(t => t.Name == "Font").Items["State"].Enabled;
                // The project that the combos then act on.
                UiMain.Click(main, "文件", "NewProject");
            },
            main =>
            {
                // The combos run their command when their list closes.
                var raise = typeof(ToolStripComboBox).GetMethod("OnDropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance);
                // The tool strip named Font holds both combos.
                var font = main.ToolStrip.First(t => t.Name == "Font");
                ((ToolStripComboBox)font.Items["State"]).SelectedItem = 3;
                // Closing its list makes the state combo run its command with the selected item 3.
                raise.Invoke(font.Items["State"], new object[] { EventArgs.Empty });
                ((ToolStripComboBox)font.Items["Langs"]).SelectedItem = 2;
                // Closing its list makes the language combo run its command with the selected item
                // 2.
                raise.Invoke(font.Items["Langs"], new object[] { EventArgs.Empty });
                // Both numbers are read from the current project's info right after the combos
                // ran.
                var info = ((Hmi.Project.HMIProject_V3)Hmi.UI.UIHelper.Ins.Project).Info;
                state = info.CurrentStateNo;
                lang = info.CurrentLangNo;
            });

            // Off while no project was open.
            Assert.False(enabledBeforeProject);
            // The project took the selected items as its state and language numbers.
            Assert.Equal(3, state);
            Assert.Equal(2, lang);
        }
    }

    /// <summary>About, Preferences and user permissions from their menus.</summary>
    [Collection("main window")]
    public class UiMenuDialogTests
    {
        /// <summary>
        /// Each menu's dialog is recorded by User and then closed, the new project's dialogs aside.
        /// </summary>
        [Fact]
        public void AboutPreferencesAndUserPermissionsOpenFromTheirMenus()
        {
            // Plain User: About and Preferences are closed, the new project is made in Dir, and
            // the page dialog is confirmed with its default.
            var user = new UiMain.User();
            // usrpms is reached only after NewProject, so there is a project for the permission
            // dialog.
            UiMain.RunMain(user.Answer,
            main => UiMain.Click(main, "帮助", "About"),
            main => UiMain.Click(main, "文件", "Preference"),
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Click(main, "工具", "usrpms"));

            // Distinct drops the repeats from dialogs seen over several ticks and keeps the order
            // in which they were first seen; PageProperty follows NewProjectFrm because the new
            // project asks for its first page.
            Assert.Equal(new[] { "AboutWin", "PerferenceSetFrm", "NewProjectFrm", "PageProperty", "UserPermissionFrm" }, user.Seen.Distinct());
        }
    }

    /// <summary>A picture and a buzzer placed from the tool box: their position tab shows where they went, and save and open keep it.</summary>
    [Collection("main window")]
    public class UiPlacedPositionTests
    {
        /// <summary>
        /// Places a picture and a buzzer, reads the position each control dialog shows, then saves,
        /// closes, opens and compares.
        /// </summary>
        [Fact]
        public void PictureAndBuzzerKeepWhereTheyWerePlacedAfterSaveAndOpen()
        {
            // PageName and File answer the page dialog and name the project that is saved and
            // opened.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            // One point for each control dialog, in the order the controls were placed.
            var shown = new List<System.Drawing.Point>();
            // Positions keyed by control name, read from the page before saving.
            var placed = new Dictionary<string, System.Drawing.Point>();
            var reopened = new Dictionary<string, System.Drawing.Point>();
            // The page's window number, needed after opening to look the shapes up.
            int winNo = 0;
            // Control dialogs are read and confirmed; the page dialog and all forms that are not
            // HMIBaseForm go to User.
            UiMain.RunMain(dialog =>
            {
                // Only a placed control's dialog goes past this line.
                if (!(dialog is Hmi.UI.Forms.HMIBaseForm) || dialog is PageProperty) { user.Answer(dialog); return; }
                // The position tab as the dialog opens on the newly placed control.
                var panel = dialog.Controls.Cast<Control>().SelectMany(All).OfType<Hmi.UI.UserControls.LocationPanel>().Single();
                // Reads one private NumericUpDown of the position panel, such as nudXpos, as an
                // int.
                Func<string, int> value = name => (int)((NumericUpDown)typeof(Hmi.UI.UserControls.LocationPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).Value;
                // X and Y as the dialog shows them on opening.
                shown.Add(new System.Drawing.Point(value("nudXpos"), value("nudYpos")));
                ((Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Place(new Hmi.Units.Component.GraphicGifPic.GraphicGifPicCmd(), 300, 200),
            main => UiMain.Place(new Hmi.Units.Component.Buzzer.BuzzerCmd(), 500, 260),
            main =>
            {
                // Read while the page is current, before Close.
                winNo = Hmi.UI.UIHelper.Ins.CurObvitec.ObvitecId;
                // Each shape's position on the canvas at the moment it is saved.
                foreach (var shape in Hmi.UI.UIHelper.Ins.CurObvitec.ObvitecCore.GetAllShapes()) placed[shape.CtrlName] = shape.Position;
                UiMain.Click(main, "文件", "SaveProject");
            },
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main =>
            {
                // Each saved shape is looked up again by window number and name in the reopened
                // project.
                foreach (var name in placed.Keys)
                    reopened[name] = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetBaseShape(winNo, name).Position;
            });

            // The canvas margin, taken once for X and once for Y.
            var ctx = new System.Drawing.Point(Hmi.OBVITEC.Core.Comm.CanvasConfig.Margin, Hmi.OBVITEC.Core.Comm.CanvasConfig.Margin);
            // Sorted, because dictionary keys have no order of their own.
            Assert.Equal(new[] { "Buzzer0", "Pic0" }, placed.Keys.OrderBy(k => k));
            // The dialog shows a position relative to the page: a shape at (x, y) on the canvas is
            // shown as (x − Margin, y − Margin); the order is Pic0 and then Buzzer0, as they were
            // placed.
            Assert.Equal(new[] { placed["Pic0"], placed["Buzzer0"] }.Select(p => new System.Drawing.Point(p.X - ctx.X, p.Y - ctx.Y)), shown);
            // The same names with the same positions after save and open.
            Assert.Equal(placed, reopened);
        }

        /// <summary>
        /// The control and all its descendants, depth first; the search for the position panel uses
        /// it.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
    }

    /// <summary>The outline (视图 → 大纲), an auto-hide window: slid out, it lists the page's shapes, and a click on one selects it on the page.</summary>
    [Collection("main window")]
    public class UiOutlineTests
    {
        /// <summary>
        /// Two buzzers, then the outline slid out, read and clicked while the steps are still
        /// running.
        /// </summary>
        [Fact]
        public void OutlineSlidOutShowsThePageAndSelectsTheShapeClickedInIt()
        {
            // PageName is "Start", so the outline's root is expected to read "[00001]Start".
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            System.Drawing.Size size = System.Drawing.Size.Empty;
            List<string> nodes = null, selected = null;
            string root = null;
            // Control dialogs are confirmed through the private btnOk, so both buzzers stay on the
            // page.
            UiMain.RunMain(dialog =>
            {
                if (dialog is Hmi.UI.Forms.HMIBaseForm && !(dialog is PageProperty))
                    ((Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                else user.Answer(dialog);
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Place(new Hmi.Units.Component.Buzzer.BuzzerCmd(), 300, 200),
            main => UiMain.Place(new Hmi.Units.Component.Buzzer.BuzzerCmd(), 500, 260),
            main =>
            {
                // What its tab does when the mouse rests on it.
                var outline = main.FindToolWin("大纲");
                // Making it the active auto-hide content slides the window out, just as resting
                // the mouse on its tab does.
                main.DockPanel.ActiveAutoHideContent = outline;
                // The size after sliding out; the assert wants more than 100 pixels each way.
                size = outline.Size;
                // The tree sits among the window's children or their children, and exactly one is
                // allowed.
                var tree = outline.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<TreeView>().Single();
                // The root node stands for the page.
                root = tree.Nodes[0].Text;
                // One child node for each shape on the page.
                nodes = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                // The first shape node, which is the first buzzer.
                var node = tree.Nodes[0].Nodes[0];
                // Press and release 5 pixels inside that node's bounds.
                foreach (var on in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 5, node.Bounds.Y + 5, 0) });
                // Names of the shapes selected on the page after the click.
                selected = Hmi.UI.UIHelper.Ins.CurObvitec.ObvitecCore.GetSelectShapes().Select(s => s.CtrlName).ToList();
            });

            // The size is put in the message, so a failure shows what it was.
            Assert.True(size.Width > 100 && size.Height > 100, size.ToString());
            Assert.Equal("[00001]Start", root);
            Assert.Equal(2, nodes.Count);
            // Only the end of the text is fixed, so anything before the dash is free.
            Assert.EndsWith("-Buzzer0", nodes[0]);
            // The click selected just that buzzer on the page.
            Assert.Equal(new[] { "Buzzer0" }, selected);
        }
    }

    /// <summary>A macro added from the project tree opens in its editor; the project holding it is saved, closed and opened again.</summary>
    [Collection("main window")]
    public class UiMacroTests
    {
        /// <summary>
        /// Adds a macro from the tree, opens it, saves, closes, opens, and compares its text.
        /// </summary>
        [Fact]
        public void MacroAddedFromTheTreeOpensInItsEditorAndItsProjectOpensAgain()
        {
            // PageName and File answer the first page dialog and name the saved project.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            // The 源文件 node is searched for among the root's grandchildren by its text, and found
            // again after each reload.
            Func<MainForm, TreeNode> sources = main => UiMain.Tree(main).Nodes[0].Nodes.Cast<TreeNode>()
                .SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "源文件");
            List<string> macros = null;
            string context = null, reopenedContext = null;
            // The text of macro Add1 as the macros control holds it.
            Func<string> add1 = () => Hmi.Project.Control.ProjectControl.Instance.ProjectMacrosControl.GetMacro("Add1", 1).Context;
            // The macro dialog gets the name Add1, and the editor is recorded and closed; User
            // handles every other dialog.
            UiMain.RunMain(dialog =>
            {
                if (dialog is Hmi.UI.Widget.Control.SettingForms.Macros.MacrosPropertyFrm)
                {
                    // The first text box of the macro dialog takes the name.
                    dialog.Controls.OfType<TextBox>().First().Text = "Add1";
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                else if (dialog is Hmi.UI.Forms.Macros.FunctionBlockForm) { user.Seen.Add(dialog.GetType().Name); dialog.Close(); }
                else user.Answer(dialog);
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => { var tree = UiMain.Tree(main); tree.SelectedNode = sources(main);
                // The context menu of the selected 源文件 node adds the macro.
                tree.SelectedNode.ContextMenuStrip.Items["btnMacroAdd"].PerformClick(); },
            main => { var node = sources(main).Nodes[0]; context = add1();
                // The tree's protected double-click handler with two clicks, 5 pixels inside the
                // new macro's node.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(UiMain.Tree(main), new object[] { new MouseEventArgs(MouseButtons.Left, 2, node.Bounds.X + 5, node.Bounds.Y + 5, 0) }); },
            main => UiMain.Click(main, "文件", "SaveProject"),
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => { macros = sources(main).Nodes.Cast<TreeNode>().Select(n => n.Text).ToList(); reopenedContext = add1(); });

            // The editor did open from the double click.
            Assert.Contains("FunctionBlockForm", user.Seen);
            // One macro node after reopening, named Add1.
            Assert.Equal(new[] { "Add1" }, macros);
            // The new macro starts from the template; a project of this version is not converted again when opened.
            Assert.Contains("int Add1()", context);
            // Reopening left the macro text unchanged.
            Assert.Equal(context, reopenedContext);
        }
    }

    /// <summary>A page with a control copied and pasted in the project tree of a new project (no user window), then saved, closed and opened.</summary>
    [Collection("main window")]
    public class UiPagePasteTests
    {
        /// <summary>
        /// Copies a page that holds a control, pastes it into the page category, saves, closes and
        /// opens.
        /// </summary>
        [Fact]
        public void PagePastedInANewProjectIsSavedAndOpenedWithItsControl()
        {
            // "Start" names the first page; PageName changes to "Copy" for the paste.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            List<string> reopened = null;
            int shapes = -1;
            // Control dialogs are confirmed; User handles the rest.
            UiMain.RunMain(dialog =>
            {
                if (dialog is Hmi.UI.Forms.HMIBaseForm && !(dialog is PageProperty)) UiProjectModelTests.Ok(dialog);
                else user.Answer(dialog);
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Place(new Hmi.Units.Component.GraphicRect.GraphicRectCmd(), 300, 200),
            main => { var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                // Copies the first page, the one the rectangle was placed on.
                tree.SelectedNode.ContextMenuStrip.Items["btnCopyPage"].PerformClick();
                // The paste asks for a page name, which is given as "Copy"; the category node is
                // selected to paste into.
                user.PageName = "Copy"; tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // Pastes the copied page as a new page in the category.
                tree.SelectedNode.ContextMenuStrip.Items["btnPastePage"].PerformClick(); },
            main => UiMain.Click(main, "文件", "SaveProject"),
            main => UiMain.Click(main, "编辑", "Close"),
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => { reopened = UiMain.Pages(main);
                // Window number 2 is the pasted page, the second one in the list.
                shapes = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindow(2).shapes.Count; });

            // Both pages came back after the save and the open.
            Assert.Equal(new[] { "[00001]Start", "[00002]Copy" }, reopened);
            // The pasted page kept the one control it was copied with.
            Assert.Equal(1, shapes);
        }
    }

    /// <summary>User permissions (工具 → 用户权限管理): users added, shown and added to in system settings (工程 → 属性), saved with the project, read again after it is opened, one removed.</summary>
    [Collection("main window")]
    public class UiUserPermissionTests
    {
        /// <summary>
        /// Users are added in the permission window and in system settings, saved, changed, closed
        /// without saving, opened and one removed; the custom answer decides what happens at each
        /// stage.
        /// </summary>
        [Fact]
        public void UsersAddedRemovedOrSwitchedOnAreKeptInTheProjectAndAClosedProjectIsNotAskedAboutAgain()
        {
            // PageName and File answer the first page dialog and name the project.
            var user = new UiMain.User { PageName = "Start", File = "demo.xjp" };
            // Each permission window is handled once; its OK is sent by BeginInvoke and it may be
            // seen again before that runs.
            var answered = new List<Form>();
            // -1 until the third permission window is read; saveQuestions counts the answers of
            // No.
            int rowsAfterOpen = -1, saveQuestions = 0;
            // One flag for each of four buttons: whether dark pixels, its text, were drawn.
            var textsShown = new List<bool>();
            List<bool> enabled = null;
            List<string> firstShown = null, inSettings = null, afterSettings = null;
            // Opens system settings from the root node's context menu; used twice below.
            Action<MainForm> settings = main => { var tree = UiMain.Tree(main); tree.SelectedNode = tree.Nodes[0];
                tree.Nodes[0].ContextMenuStrip.Items["tsProjectProperty"].PerformClick(); };
            UiMain.RunMain(dialog =>
            {
                // A dialog with a No button is taken as the question whether to save; it is
                // counted and answered No.
                var no = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "No");
                if (no != null) { saveQuestions++; no.PerformClick(); return; }
                // The new-user dialog from system settings is given the name op5 and accepted.
                if (dialog is Hmi.Units.Component.UserPermissionSetFrm) { dialog.Controls.OfType<TextBox>().First().Text = "op5"; ((Button)dialog.AcceptButton).PerformClick(); return; }
                if (dialog is Hmi.Units.Component.SystemSetFrm)
                {
                    // The users grid of system settings is found by name.
                    var users = (DataGridView)UiProjectModelTests.Find(dialog, c => c.Name == "dgvPermission");
                    // The names come from the grid's BindingSource, as UserPermit items.
                    var rows = ((BindingSource)users.DataSource).Cast<Hmi.Project.Units.UserPermit>().Select(u => u.UserName).ToList();
                    // When settings are seen again, OK is clicked only once they hold more users
                    // than were first read, that is after op5 was added; until then this tick
                    // waits.
                    if (inSettings != null) { if (rows.Count > inSettings.Count) UiProjectModelTests.Ok(dialog); return; }
                    // The names present when settings first open.
                    inSettings = rows;
                    ((TabControl)users.Parent.Parent.Parent).SelectedTab = (TabPage)users.Parent.Parent;
                    // Its user dialog opens after this answer returns, so that it is answered too.
                    dialog.BeginInvoke((Action)((Button)UiProjectModelTests.Find(dialog, c => c.Name == "btnAdd")).PerformClick);
                    // Returns at once, so the user dialog opens from the message loop and the
                    // dialog timer answers it.
                    return;
                }
                // Anything that is not the permission window, or handled above, goes to User.
                if (!(dialog is Hmi.UI.General.Permission.UserPermissionFrm)) { user.Answer(dialog); return; }
                // A window already handled waits for its queued OK.
                if (answered.Contains(dialog)) return;
                answered.Add(dialog);
                // The window's only grid; its column 1 holds names.
                var grid = (DataGridView)UiProjectModelTests.Find(dialog, c => c is DataGridView);
                // Finds a button of this window by its text.
                Func<string, Button> button = text => (Button)UiProjectModelTests.Find(dialog, c => c is Button && c.Text == text);
                // Names as the grid shows them when the window is answered.
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList();
                // First window, in the new project: its names are kept, three users added and the
                // buttons' text checked.
                if (answered.Count == 1)
                {
                    firstShown = names;
                    // Three new rows, which appear as user2, user3 and user4 in the later reads.
                    for (int i = 0; i < 3; i++) button("添加").PerformClick();
                    // Dark pixels inside a button's border are its text.
                    foreach (var b in new[] { "添加", "删除", "保存到数据库", "从数据库还原" }.Select(button))
                        using (var image = new System.Drawing.Bitmap(b.Width, b.Height))
                        {
                            // The button is drawn as it looks into a bitmap of its own size.
                            b.DrawToBitmap(image, new System.Drawing.Rectangle(0, 0, b.Width, b.Height));
                            // Only pixels 4 or more inside each edge count, which leaves the
                            // border out: an 80×30 button is checked at x 4 to 75 and y 4 to 25,
                            // and one pixel with brightness under 0.4 counts as text.
                            textsShown.Add(Enumerable.Range(4, b.Width - 8).Any(x => Enumerable.Range(4, b.Height - 8).Any(y => image.GetPixel(x, y).GetBrightness() < 0.4)));
                        }
                }
                else if (answered.Count == 2)
                {
                    // Second window, after settings added op5.
                    afterSettings = names;
                    // Only user2's status, chosen in its combo box.
                    grid.CurrentCell = grid.Rows[1].Cells[2];
                    // Editing starts in the status cell of the second row, so its combo box
                    // becomes the editing control.
                    grid.BeginEdit(true);
                    // Only set when the editing control really is a ComboBox; the status becomes
                    // "on".
                    if (grid.EditingControl is ComboBox status) status.SelectedItem = "on";
                }
                else if (answered.Count == 3)
                {
                    // Third window, after reopening: five rows are expected.
                    rowsAfterOpen = grid.Rows.Count;
                    // With five rows, the third row, user3, is selected and removed.
                    if (rowsAfterOpen == 5) { grid.CurrentCell = grid.Rows[2].Cells[1]; button("删除").PerformClick(); }
                }
                // OK asks to confirm after this answer returns, so that its message box is answered too.
                dialog.BeginInvoke((Action)(() => UiProjectModelTests.Ok(dialog)));
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => UiMain.Click(main, "工具", "usrpms"),
            settings,
            main => UiMain.Click(main, "文件", "SaveProject"),
            main => UiMain.Click(main, "工具", "usrpms"),
            // System settings' OK again keeps the users and their status.
            settings,
            // The status is kept in the project, which is changed: closing asks to save it (No), opening asks no more.
            main => { enabled = ((Hmi.Project.HMIProject_V3)Hmi.UI.UIHelper.Ins.Project).DataTables.UserDT.Users.Select(u => u.Enable).ToList();
                // The status change marked the project changed, so this Close asks to save, and it
                // is answered No.
                UiMain.Click(main, "编辑", "Close"); },
            main => UiMain.Click(main, "文件", "OpenProject"),
            main => UiMain.Click(main, "工具", "usrpms"));

            // Each of the four buttons showed text.
            Assert.Equal(new[] { true, true, true, true }, textsShown);
            // A new project shows system settings' default user in both dialogs; both edit one list.
            Assert.Equal(new[] { "admin" }, firstShown);
            // Both dialogs share one user list, so settings show the three users added in the
            // permission window.
            Assert.Equal(new[] { "admin", "user2", "user3", "user4" }, inSettings);
            // The permission window shows op5 added in settings.
            Assert.Equal(new[] { "admin", "user2", "user3", "user4", "op5" }, afterSettings);
            // Only user2 was switched on.
            Assert.Equal(new[] { false, true, false, false, false }, enabled);
            // Only the Close asked about saving; opening after it did not.
            Assert.Equal(1, saveQuestions);
            // The saved project came back with all five users.
            Assert.Equal(5, rowsAfterOpen);
            // user3 is gone from the project's user table.
            Assert.Equal(new[] { "admin", "user2", "user4", "op5" }, ((Hmi.Project.HMIProject_V3)Hmi.UI.UIHelper.Ins.Project).DataTables.UserDT.Users.Select(u => u.Uname));
            // And from the global window's system settings, which hold the same list.
            Assert.Equal(new[] { "admin", "user2", "user4", "op5" }, Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits.Select(u => u.UserName));
        }

        /// <summary>The permission window of a new project whose users are those named.</summary>
        static Hmi.UI.General.Permission.UserPermissionFrm PermissionWindow(params string[] names)
        {
            // The provider is wrapped only once, so repeated calls do not nest wrappers.
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            // A new project becomes the current one, giving each window a fresh list.
            Hmi.Project.Control.ProjectControl.SetInstance(Hmi.Project.ProjectManager.Ins.NewProject());
            var permits = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits;
            // The new project's default user is removed first, so the list is exactly the names
            // given.
            permits.Clear();
            foreach (var name in names)
                permits.Add(new Hmi.Project.Units.UserPermit { UserName = name });
            // The window is shown without being modal, so the test can drive it directly; the
            // caller disposes it.
            var form = new Hmi.UI.General.Permission.UserPermissionFrm();
            form.Show();
            return form;
        }

        // A new project's list holds one user, admin.
        [Theory]
        [InlineData("admin,op")]
        [InlineData("admin")]
        public void UserAddedInThePermissionWindowCanBeClickedAndRemovedBeforeSaving(string users)
        {
            // "admin,op" gives two users, so the new row has index 2.
            var names = users.Split(',');
            // Using disposes the window at the end of the test.
            using (var form = PermissionWindow(names))
            {
                var grid = (DataGridView)UiProjectModelTests.Find(form, c => c is DataGridView);
                ((Button)UiProjectModelTests.Find(form, c => c is Button && c.Text == "添加")).PerformClick();
                // The row just added is the one after the given users.
                grid.CurrentCell = grid.Rows[names.Length].Cells[1];
                // A click on its name, as to rename it.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, names.Length) });
                ((Button)UiProjectModelTests.Find(form, c => c is Button && c.Text == "删除")).PerformClick();

                // The list is back to the users it started with.
                Assert.Equal(names, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            }
        }

        /// <summary>
        /// The save to the database is cancelled first, and a remove follows.
        /// </summary>
        [Fact]
        public void UserCanBeRemovedAfterASaveToTheDatabaseWasCancelled()
        {
            // Three users, so the middle one, op, can be removed.
            using (var form = PermissionWindow("admin", "op", "op2"))
            using (var cancel = new Timer { Interval = 200 })
            {
                var grid = (DataGridView)UiProjectModelTests.Find(form, c => c is DataGridView);
                // The confirmation of 保存到数据库 is answered 取消.
                cancel.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
                // Started before the click, because the confirmation box blocks the click; the
                // timer runs in its loop and setting DialogResult closes the box.
                cancel.Start();
                ((Button)UiProjectModelTests.Find(form, c => c is Button && c.Text == "保存到数据库")).PerformClick();
                // Row 1 is op.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                ((Button)UiProjectModelTests.Find(form, c => c is Button && c.Text == "删除")).PerformClick();

                // op is gone and the other two remain.
                Assert.Equal(new[] { "admin", "op2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            }
        }

        // The confirmation of OK answered 取消 saves nothing either.
        [Theory]
        [InlineData(DialogResult.OK)]
        [InlineData(DialogResult.Cancel)]
        public void OkOnARepeatedUserNameKeepsThePermissionWindowOpen(DialogResult confirmation)
        {
            // Two users, the second of which is renamed to repeat the first.
            using (var form = PermissionWindow("admin", "op"))
            using (var answer = new Timer { Interval = 200 })
            {
                var grid = (DataGridView)UiProjectModelTests.Find(form, c => c is DataGridView);
                // Row 1's name becomes admin, the name of row 0 as well.
                grid.Rows[1].Cells[1].Value = "admin";
                // The confirmation of OK is answered as given, and the message on the repeated name 确定.
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = f.Controls.OfType<Button>().Count() > 1 ? confirmation : DialogResult.OK);
                // Started before OK, whose message boxes would block it.
                answer.Start();
                // OK on the permission window itself.
                UiProjectModelTests.Ok(form);

                // DialogResult is still None, so OK did not close the window.
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }
    }
}
