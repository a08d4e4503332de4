/*
 * Places a drop-down menu on a new project's page, answers the dialogs its click opens by setting
 * the dialog's private controls through reflection, and then checks what the DropDownMenuUnit
 * kept. The first test also checks that the tool box maps the kind to DropDownMenuCmd, and it
 * saves and reopens the project to read the unit back. The second test reads the unit straight
 * from the placed control after OK.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI;
using Hmi.Units.Component.DropDownMenu;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The drop-down menu as the tool box joins it.</summary>
    public class DropDownMenuTests
    {
        [Fact]
        public void DropDownMenuFromTheToolBoxRefusesANonNumberCountAndKeepsItsItems()
        {
            // The units configuration is loaded before any control is made, as at start, so the
            // kinds have their configs when Place builds the menu.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(DropDownMenuCmd), UnitsDisplayTests.ToolBoxCommand("DropDownMenu"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As DropDownMenuCmd makes and hands it on.
            var menu = (DropDownMenuControl)UnitsDisplayTests.Place(winNo, () => new DropDownMenuControl(new Size(216, 133)), default(OBVITECInterfaceMethod));
            // The first menu placed on a fresh project gets number 0 after its kind's name.
            Assert.Equal("DropDownMenu0", menu.CtrlName);

            string countAfterRefusal = null;
            bool refused = false;
            // Each form that the click opens goes through this step. A form other than the menu
            // dialog is the refusal message raised from inside the OnLeave call below, so it is
            // recorded and closed there instead of blocking.
            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(menu), form =>
            {
                if (!(form is DropDownMenuForm))
                {
                    refused = true;
                    form.Close();
                    return;
                }
                var count = (ComboBox)Field(form, "cmbMenuNum");
                // Not a number: refused, the count goes back to 1.
                count.Text = "x";
                // OnLeave is protected on Control, so it is invoked by reflection to run the count
                // box's leave check without real focus. The text "x" fails that check, a message
                // box opens and closes through the branch above, and the text falls back to "1".
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(count, new object[] { System.EventArgs.Empty });
                countAfterRefusal = count.Text;
                // Five items: the new ones take the next free values after the last one.
                count.SelectedItem = 5;
                // OK with five items. The saved unit then has MenuNum 5 and the values 0 to 4.
                UnitsDisplayTests.OkButton(form).PerformClick();
            });

            Assert.True(placed);
            Assert.True(refused);
            Assert.Equal("1", countAfterRefusal);
            // Only shapes in the window's list reach the saved page, so the menu is added before
            // saving.
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(menu);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var unit = (DropDownMenuUnit)page.shapes.OfType<DropDownMenuControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(5, unit.MenuNum);
            // Only the first MenuNum entries are in use. Here they carry the values 0, 1, 2, 3 and
            // 4.
            Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, unit.MenuInfo.Take(5).Select(m => (double)m.Value));
            // The entry just past the last used one shows the count followed by "(error)". The
            // style array holds six entries, one more than the count.
            Assert.Equal("5(error)", (string)unit.MenuInfo[5].Index);
            Assert.Equal(6, unit.MenuStyle.Length);
        }

        [Fact]
        public void CommandModeKeepsThreeItemsAndTheLocalDeviceWhateverTheCountWas()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            UnitsDisplayTests.NewProject(out int winNo);
            var menu = (DropDownMenuControl)UnitsDisplayTests.Place(winNo, () => new DropDownMenuControl(new Size(216, 133)), default(OBVITECInterfaceMethod));
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(menu), form =>
            {
                // The font check on OK asks about a font that lacks the items' texts (none of 微软雅黑 here).
                if (!(form is DropDownMenuForm)) { form.Close(); return; }
                ((ComboBox)Field(form, "cmbMenuNum")).SelectedItem = 7;
                ((RadioButton)Field(form, "rbCmd")).Checked = true;
                UnitsDisplayTests.OkButton(form).PerformClick();
            }));
            // The unit is read from the placed control itself, without a save.
            var unit = (DropDownMenuUnit)menu.GetDisplayPropertyUnit();
            Assert.Equal(1, unit.ContentMode);
            // Although 7 was chosen, command mode (ContentMode 1, from rbCmd) leaves three items
            // with the texts "0", "1" and "2", then one empty entry marked "3(error)".
            Assert.Equal(3, unit.MenuNum);
            Assert.Equal(new[] { "0", "1", "2", "" }, unit.MenuInfo.Select(m => m.DefaultTexts0));
            Assert.Equal("3(error)", (string)unit.MenuInfo[3].Index);
            Assert.Equal(0, unit.Device.ID);
        }

        /// <summary>
        /// The field is looked up on DropDownMenuForm itself, so it must be a private instance
        /// field declared there. A wrong name makes GetField return null, and the call then throws.
        /// </summary>
        private static object Field(Form form, string name)
        {
            return typeof(DropDownMenuForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
