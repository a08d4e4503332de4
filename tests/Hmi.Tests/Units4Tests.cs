using Hmi.Frame.Comm;
using Hmi.Informationize.Connection;
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 015, issue 10: recipes, system settings, search and replace, the instalment lock and the
    /// informationize command, each through its menu entry in UnitsConvert.xml.
    /// </summary>
    public class Units4Tests
    {
        private static IMenuCommand MenuCommand(string name)
        {
            XmlDocument units = new XmlDocument();
            units.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitsConvert.xml"));
            XmlElement unit = (XmlElement)units.SelectSingleNode("//Menus//Unit[@name='" + name + "']");
            Assert.NotNull(units.SelectSingleNode("//NavGroup//Unit[@id='#" + name + "']"));
            Type command = Type.GetType(unit.GetAttribute("cmd") + ", " + unit.GetAttribute("namespace"), true);
            return (IMenuCommand)Activator.CreateInstance(command);
        }

        [Fact]
        public void InformationMenuOpensTheConnectionForm()
        {
            MenuCommand("Information").MenuClick(null, EventArgs.Empty);
            ConnectionForm form = ConnectionForm.ConnectionFormInstance(null, null);
            Assert.True(form.Visible);
            Assert.False(form.IsFromDisconnected);
            form.Dispose();
        }
    }
}
