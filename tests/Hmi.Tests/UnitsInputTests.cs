using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI;
using Hmi.Units.Component.KeyBtn;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 015, issue 8: the input, key and operation kinds as the tool box joins them.
    /// </summary>
    public class UnitsInputTests
    {
        [Fact]
        public void KeyFromTheToolBoxRefusesAnAsciiAboveFFAndKeepsItsKeyCode()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(KeyBtnCmd), UnitsDisplayTests.ToolBoxCommand("KeyBtn"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As KeyBtnCmd makes and hands it on.
            var key = (KeyBtnControl)UnitsDisplayTests.Place(winNo, () => new KeyBtnControl(new Size(60, 42)), OBVITECInterfaceMethod.MOUSE);
            Assert.Equal("Key0", key.CtrlName);

            string afterRefusal = null;
            bool refused = false;
            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(key), form =>
            {
                if (!(form is KeyBtnForm))
                {
                    refused = true;
                    form.Close();
                    return;
                }
                var ascii = (TextBox)form.Controls.Find("txtAscii", true).Single();
                var keyUp = typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // 0x100 is past the one byte a key sends: refused, the loaded value comes back.
                ascii.Text = "100";
                keyUp.Invoke(ascii, new object[] { new KeyEventArgs(Keys.Return) });
                afterRefusal = ascii.Text;
                ascii.Text = "41";
                keyUp.Invoke(ascii, new object[] { new KeyEventArgs(Keys.Return) });
                UnitsDisplayTests.OkButton(form).PerformClick();
            });

            Assert.True(placed);
            Assert.True(refused);
            Assert.NotEqual("100", afterRefusal);
            Assert.Equal(0x41, ((KeyBtnUnit)key.GetDisplayPropertyUnit()).AsciiNum);
            ProjectControlPage(winNo).shapes.Add(key);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            Assert.Equal(0x41, ((KeyBtnUnit)page.shapes.OfType<KeyBtnControl>().Single().GetDisplayPropertyUnit()).AsciiNum);
        }

        private static Hmi.Project.Units.HMIWindow ProjectControlPage(int winNo)
        {
            return Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
        }
    }
}
