/*
 * Places a swipe input as its tool box command would and drives the dialog opened by clicking it.
 * It types a bad maximum and then a valid one, and reads private fields of the dialog and its
 * address panel. It then saves and reopens the page to check that the change-input option and the
 * maximum were kept.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI;
using Hmi.Units.Component.SwipeInput;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The swipe input as the tool box joins it.</summary>
    public class SwipeInputTests
    {
        [Fact]
        public void SwipeInputFromTheToolBoxRefusesABadMaximumAndKeepsItsSettings()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(SwipeInputCmd), UnitsDisplayTests.ToolBoxCommand("SwipeInput"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As SwipeInputCmd makes and hands it on.
            var swipe = (SwipeInputControl)UnitsDisplayTests.Place(winNo, () => new SwipeInputControl(new Size(260, 50)), OBVITECInterfaceMethod.UserDraw);
            // The first swipe input placed in a new project is named with the index 0.
            Assert.Equal("SwipeInput0", swipe.CtrlName);

            // The starting value "not run" makes Assert.Null fail if the dialog handler never ran,
            // and null means the old text came back.
            string maxAfterRefusal = "not run", maxShown = null, typeShown = null, maxTaken = null;
            bool refused = false;
            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(swipe), form =>
            {
                // A form other than the dialog is the refusal message for the bad maximum, raised
                // while focus is lost, so it is recorded and closed.
                if (!(form is SwipeInputForm))
                {
                    refused = true;
                    form.Close();
                    return;
                }
                var max = (DigitalInputBox)Field(form, "dibMax");
                string before = max.Text;
                maxShown = before;
                // The type list is a private combo box of the read address panel, which is itself
                // a private field of the dialog.
                typeShown = string.Join(",", ((ComboBox)typeof(GeneralAddrPanel).GetField("cmbType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field(form, "dvRead"))).Items.Cast<string>());
                // Not a number: refused, the loaded maximum comes back.
                max.Text = "x";
                typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(max, new object[] { System.EventArgs.Empty });
                // Lost focus is raised through reflection so the box checks the typed text, as it
                // would when focus moves.
                maxAfterRefusal = max.Text == before ? null : max.Text;
                // A new maximum above the minimum is taken.
                max.Text = "200";
                typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(max, new object[] { System.EventArgs.Empty });
                maxTaken = max.Text;
                ((CheckBox)Field(form, "chbUseChangeInput")).Checked = true;
                UnitsDisplayTests.OkButton(form).PerformClick();
            });

            Assert.True(placed);
            Assert.True(refused);
            Assert.Null(maxAfterRefusal);
            // The type list offers the address's data types; the stored maximum 100 reads at the
            // marks' two decimal places, and so does the new one.
            Assert.Equal("Byte,Word,DWord,DDWord", typeShown);
            Assert.Equal("1.00", maxShown);
            Assert.Equal("200.00", maxTaken);
            Assert.True(((SwipeInputUnit)swipe.GetDisplayPropertyUnit()).UseChangeInput);
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(swipe);
            // Any message box raised while saving or reopening is closed so the call can return.
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var back = (SwipeInputUnit)page.shapes.OfType<SwipeInputControl>().Single().GetDisplayPropertyUnit();
            Assert.True(back.UseChangeInput);
            // The shown maximum of 200.00 is stored at two decimal places as 20000, in the same
            // way that the stored 100 showed as 1.00.
            Assert.Equal(20000, back.AttrMax);
        }

        private static object Field(Form form, string name)
        {
            // Fields are looked up on SwipeInputForm itself, so the form passed in must be that
            // dialog.
            return typeof(SwipeInputForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
