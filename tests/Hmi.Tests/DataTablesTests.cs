/*
 * Tests the data table kind: placing it from the tool box with its dialogs and a save round trip,
 * and the names its content items give their data types. The helpers NewProject, Place,
 * WithDialogs, Click, OkButton and SaveAndReopen come from UnitsDisplayTests through the static
 * import.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.UI;
using Hmi.Units.Component.DataTables;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>The data table kind as the tool box joins it.</summary>
    public class DataTablesTests
    {
        [Fact]
        public void DataTableFromTheToolBoxRefusesMoreLinesPerPageThanRowsAndKeepsItsRowsInTheSavedPage()
        {
            // Loads the kinds' default configs from the app's units XML before anything is placed.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(DataTableCmd), ToolBoxCommand("DataTable"));
            Assert.Equal("DataTable", DataTableControl.Config.Prefix);

            var prj = NewProject(out int winNo);
            var table = (DataTableControl)Place(winNo, () => new DataTableControl(new Size(400, 200)));
            bool refused = false;
            // WithDialogs runs the click and passes each form that opens to the handler. Its
            // result tells whether the control was placed.
            bool placed = WithDialogs(() => Click(table), form =>
            {
                if (!(form is DataTableForm))
                {
                    // Any other form is a message box. One with the notice title counts as the
                    // refusal.
                    refused |= form.Text == "提示";
                    form.Close();
                    return;
                }
                DigitalInputBox Box(string name) => (DigitalInputBox)form.Controls.Find(name, true).Single();
                // Nine lines per page is refused on the first OK. Once rows are 12, the second OK
                // closes the dialog.
                Box("txtLinesPerPage").Number = 9;
                OkButton(form).PerformClick();
                Box("txtRows").Number = 12;
                OkButton(form).PerformClick();
            });

            Assert.True(placed && refused);
            Assert.Equal(12, ((DataTableUnit)table.GetDisplayPropertyUnit()).RowCnt);
            // The page view hands its shapes to the page when the project is saved.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(table);
            // The row count has to survive saving and reopening the project.
            var back = SaveAndReopen(prj, winNo).shapes.OfType<DataTableControl>().Single();
            Assert.Equal(12, ((DataTableUnit)back.GetDisplayPropertyUnit()).RowCnt);
        }

        [Fact]
        public void ContentTypeNamesRoundTripTheStringTypesAsTheirWordSize()
        {
            // The content grid offers types by name; the string types read "<size>_String".
            var item = new DataContentItem { DataType = VarDataTypes.Words };
            // A string type reads as its size plus "_String", so Words gives "Word_String".
            Assert.Equal("Word_String", item.DataTypeStr);
            item.DataTypeStr = "DDWord_String";
            Assert.Equal(VarDataTypes.DDWords, item.DataType);
            item.DataTypeStr = "Float";
            Assert.Equal(VarDataTypes.Float, item.DataType);
            // An unknown name leaves DataType as it was, so it stays Float.
            item.DataTypeStr = "Nothing";
            Assert.Equal(VarDataTypes.Float, item.DataType);
        }
    }
}
