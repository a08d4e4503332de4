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
        [Fact]
        public void MainWindowComesUpWithMenusAndToolStripsFromUnitsConvertXml()
        {
            var doc = new XmlDocument();
            doc.Load(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var menus = doc.SelectNodes("/Root/Parts/Relation/NavGroup/Group").Cast<XmlNode>().Select(n => n.Attributes["name"].Value).ToList();
            int strips = doc.SelectNodes("/Root/Parts/Relation/MainMenuToolUnitsGroup/Group").Count;

            // As the start sets up its services before the main window is built.
            HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            var frame = new FrameWork();
            var form = (MainForm)frame.IMainForm;
            List<string> shown = null;
            string firstText = null;
            int shownStrips = 0;
            frame.Events.OnMainFormStarted += (s, e) =>
            {
                shown = form.MenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).ToList();
                firstText = form.MenuStrip.Items[0].Text;
                shownStrips = form.ToolStrip.Count;
                form.Close();
            };
            Application.Run(frame.IMainForm.MForm);

            Assert.Equal(menus, shown);
            Assert.Equal(LanguageHelper.Ins.GetValueFromText(menus[0]), firstText);
            Assert.True(shownStrips >= strips);
        }

        [Fact]
        public void FaultReportListsEachInnerExceptionAfterItsOuterOne()
        {
            var report = Program.GetExceptionMsg(new InvalidOperationException("outer", new ArgumentException("inner")), "ignored");
            Assert.True(report.IndexOf("outer") < report.IndexOf("inner"));
            Assert.Contains(typeof(ArgumentException).FullName, report);
            Assert.Equal("", Program.GetExceptionMsg(null, "ignored"));
        }
    }
}
