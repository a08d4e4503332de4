using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Hmi.BaseTool;
using Hmi.Core.UI.Menu;
using Hmi.Frame;
using Xunit;

namespace Hmi.Tests
{
    public class StartTests
    {
        // What the start sets up behind the splash before the main window is built.
        private static void Start()
        {
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            HMIService.Resource.Init();
            MenuParser.Ins.Init();
        }

        // The main window runs its own message loop on a thread of its own, as the program's
        // main thread does, so the test runner's threads keep no window state.
        private static void RunWindow(Form form)
        {
            Exception fault = null;
            var thread = new System.Threading.Thread(() =>
            {
                try { Application.Run(form); }
                catch (Exception ex) { fault = ex; }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (fault != null) throw fault;
        }

        // MenuParser is one per program and builds the menus once, so one main window a test run.
        [Fact]
        public void MainWindowComesUpWithMenusFromUnitsConvertXmlThatRunTheirCommands()
        {
            var doc = new XmlDocument();
            doc.Load(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var menus = doc.SelectNodes("/Root/Parts/Relation/NavGroup/Group").Cast<XmlNode>().Select(n => n.Attributes["name"].Value).ToList();
            int strips = doc.SelectNodes("/Root/Parts/Relation/MainMenuToolUnitsGroup/Group").Count;
            int fileSeparator = doc.SelectNodes("/Root/Parts/Relation/NavGroup/Group[@name='文件']/Unit").Cast<XmlNode>()
                .ToList().FindIndex(n => n.Attributes["id"].Value == "#Separator");

            Start();
            var frame = new FrameWork();
            var form = (MainForm)frame.IMainForm;
            List<string> shown = null;
            string firstText = null;
            int shownStrips = 0;
            ToolStripMenuItem help = null, checkVersion = null;
            ToolStripItem fileSecond = null;
            var dialogs = new List<string>();
            frame.Events.OnMainFormStarted += (s, e) =>
            {
                shown = form.MenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).ToList();
                firstText = form.MenuStrip.Items[0].Text;
                shownStrips = form.ToolStrip.Count;
                var helpMenu = (ToolStripMenuItem)form.MenuStrip.Items["帮助"];
                help = (ToolStripMenuItem)helpMenu.DropDownItems[0];
                checkVersion = (ToolStripMenuItem)helpMenu.DropDownItems[1];
                fileSecond = ((ToolStripMenuItem)form.MenuStrip.Items["文件"]).DropDownItems[fileSeparator];

                // HelpCmd finds no manual here and says so in a message box, which the timer closes.
                var timer = new Timer { Interval = 500 };
                timer.Tick += (o, a) =>
                {
                    timer.Stop();
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        dialogs.Add(dialog.Text);
                        dialog.Close();
                    }
                };
                timer.Start();
                help.PerformClick();
                form.Close();
            };
            RunWindow(frame.IMainForm.MForm);

            Assert.Equal(menus, shown);
            Assert.Equal(LanguageHelper.Ins.GetValueFromText(menus[0]), firstText);
            Assert.True(shownStrips >= strips);
            // "#Help" names the unit "Help"; its shortkey "F1" is one key name.
            Assert.Equal("Help", help.Name);
            Assert.Equal(LanguageHelper.Ins.GetValueFromText("帮助"), help.Text);
            Assert.Equal(Keys.F1, help.ShortcutKeys);
            Assert.Equal(Keys.None, checkVersion.ShortcutKeys);
            // "#Separator" is a separator, not a unit.
            Assert.IsType<ToolStripSeparator>(fileSecond);
            Assert.Contains(LanguageHelper.Ins.GetValueFromText("提示"), dialogs);
        }

        [Fact]
        public void FaultReportListsEachInnerExceptionAfterItsOuterOne()
        {
            var report = Program.GetExceptionMsg(new InvalidOperationException("outer", new ArgumentException("inner")), "ignored");
            Assert.True(report.IndexOf("outer") < report.IndexOf("inner"));
            Assert.Contains(typeof(ArgumentException).FullName, report);
            Assert.Equal("", Program.GetExceptionMsg(null, "ignored"));
        }

        // A service with a declared default implementation resolves to an instance of its interface.
        [Fact]
        public void ToolServicesResolveToTheirDefaultImplementations()
        {
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            Assert.IsType<Hmi.Core.Tool.Files.SysFileImple>(HMIService.GetService<Hmi.Core.Tool.Files.ISysFile>());
            Assert.IsType<Hmi.Core.Tool.Storage.StorageImpl>(HMIService.GetService<Hmi.Core.Tool.Storage.IStorage>());
        }
    }
}
