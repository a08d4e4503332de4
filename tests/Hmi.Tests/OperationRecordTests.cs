/*
 * Sets up the operation record through its settings form and its print form by reaching their
 * non-public controls with reflection and clicking OK. It then places an operation record display
 * in a new project window, chooses reverse sort in the display's dialog, saves and reopens the
 * project, and checks what the display unit kept. The display is placed only after the settings
 * are switched on.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.Units.Component.OperationRecord;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The operation record settings (工具 → 操作记录, 操作记录打印) and its display kind.
    /// </summary>
    public class OperationRecordTests
    {
        [Fact]
        public void SettingsPrintAndADisplayPlacedFromTheToolBoxKeepWhatOkWrites()
        {
            // Control configs are loaded from the units XML before any project or control is
            // created.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var pages = ProjectControl.Instance.ProjectPagesControl;
            using (var set = new OperationRecordSetForm())
            {
                set.Show();
                // The checks that follow show that the fixed radio button is stored as
                // FileNameMode 1.
                Field<CheckBox>(set, "chkEnable").Checked = true;
                Field<RadioButton>(set, "rdoFixed").Checked = true;
                Field<Button>(set, "btnOk").PerformClick();
            }
            Assert.True(pages.GetOperationRecordSetUnit().Enable);
            Assert.Equal(1, pages.GetOperationRecordSetUnit().FileNameMode);

            using (var print = new OperationRecordPrintForm())
            {
                print.Show();
                var enable = Field<Control>(print, "xjGroupBoxEnablePrint");
                // The group box is only known as Control here, so its Checked property is set
                // through reflection.
                enable.GetType().GetProperty("Checked").SetValue(enable, true);
                Field<Button>(print, "btnOk").PerformClick();
            }
            Assert.True(pages.GetOperationRecordSetPrint().IsEnableRecordSetPrint);

            // With the settings on, the display's dialog opens on placement without its notice.
            var display = UnitsDisplayTests.Place(winNo, () => new OperationRecordDisplayControl(Size.Empty));
            // WithDialogs runs the click and passes each dialog that opens to the handler, which
            // picks reverse order (saved as SortMode 1) and presses OK.
            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(display), form =>
            {
                Field<RadioButton>(form, "rdbSortReserveOrder").Checked = true;
                UnitsDisplayTests.OkButton(form).PerformClick();
            });
            Assert.True(placed);
            pages.GetWindowByNo(winNo).shapes.Add(display);
            var back = (OperationRecordDisplayUnit)UnitsDisplayTests.SaveAndReopen(prj, winNo).shapes.OfType<OperationRecordDisplayControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(1, back.SortMode);
            // The reopened display lists every item in allSaveItemList.
            Assert.Equal(OperationStaticValue.allSaveItemList.Count, back.DisplayItems.Count);
        }

        private static T Field<T>(object form, string name)
        {
            // The field is looked up by name, public or not, on the form's runtime type. A wrong
            // name makes GetField return null, and GetValue then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }
    }
}
