/*
 * Tests for the data tool box kinds and the dialogs that edit recipes, search addresses and fonts,
 * and set printing, run against real WinForms forms. Most tests first call NewProject, which puts
 * a new project into the shared singletons (ProjectManager.Ins, ProjectControl.Instance); the
 * dialogs and the assertions then read that project. Each dialog is shown non-modally and driven
 * by clicking its private controls, which Field fetches by name through reflection. Any modal box
 * a click raises is closed by a WinForms Timer every 300 ms. Its Tick runs inside the modal loop's
 * message pump, so the click that opened the box returns once the timer has closed it.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.Component.PrintSetting;
using Hmi.Units.Component.Recipe;
using Hmi.Units.Component.SearchAndReplaceAddress;
using Hmi.Units.Component.SpecialCtrl.SearchAndReplaceFonts;
using Hmi.UI.UI.CustomControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The data kinds (print area, recipe edit and transfer) as the tool box
    /// joins them, and the rules the recipe and print setting dialogs rest on.
    /// </summary>
    public class UnitsDataTests
    {
        // The start registers the kinds and reads their Defaults once (a second registration
        // gives each kind a new, unread Config).
        static UnitsDataTests()
        {
            // Runs once before the first test of the class, so every test sees the same registered
            // Configs.
            DefCtrlConfigManager.Ins.InitConfig(null);
        }

        [Fact]
        public void DataToolBoxGroupRunsCommandsAndItsKindsTakeTheirDefaults()
        {
            // Reads the application's units XML and takes the ids of the units listed in the tool
            // box group named 数据, dropping the leading '#' each id carries there.
            var doc = new XmlDocument();
            doc.Load(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var ids = doc.SelectNodes("/Root/Parts/Relation/ToolBoxGroup/Group[@name='数据']/Unit").Cast<XmlElement>()
                .Select(u => u.GetAttribute("id").TrimStart('#')).ToList();
            // Assert.Equal compares the sequences element by element, so the order of the group is
            // checked too.
            Assert.Equal(new[] { "PrintArea", "RecipeEdit", "RecipeTransfer", "DataTable", "XYTrendChart", "XYLineChart", "Report" }, ids);
            foreach (var id in ids)
            {
                // Each id must have a Menus unit whose cmd and namespace attributes join into an
                // assembly-qualified type name. Type.GetType with throwOnError true throws if the
                // type can't be loaded, and the loaded type must implement IMenuCommand.
                var unit = (XmlElement)doc.SelectSingleNode("//Menus//Unit[@name='" + id + "']");
                Assert.True(typeof(IMenuCommand).IsAssignableFrom(Type.GetType(unit.GetAttribute("cmd") + ", " + unit.GetAttribute("namespace"), true)));
            }

            // For these two kinds the Prefix is the kind name.
            Assert.Equal("RecipeTransfer", RecipeTransferControl.Config.Prefix);
            Assert.Equal("PrintArea", PrintAreaControl.Config.Prefix);
            // A kind placed with no size takes the configured one and the resources the Default names.
            var transfer = new RecipeTransferControl(Size.Empty);
            Assert.Equal(new Size(80, 42), transfer.Size);
            Assert.Equal(SupportResTypes.All, transfer.SupportResType);
            // The edit kind takes the same configured default size.
            Assert.Equal(new Size(80, 42), new RecipeEditControl(Size.Empty).Size);
        }

        [Fact]
        public void RecipeTransferRefusesOkWithoutARecipeAndKeepsTheOneItsManagerMakes()
        {
            // Sets the project on UIHelper.Ins as well, because NewProject only sets
            // ProjectControl's instance.
            UIHelper.Ins.Project = NewProject(out _);
            // The unit the form edits; its RecipeId is checked once OK has been accepted.
            var unit = (RecipeTransferUnit)new RecipeTransferControl(Size.Empty).GetDisplayPropertyUnit();
            using (var form = new RecipeTransferForm(unit, null))
            {
                form.Show();
                var messages = 0;
                var closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    // ToList snapshots OpenForms before any form is closed, since closing changes
                    // the live collection being enumerated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        // The recipe manager is not counted as a message. It is answered with a
                        // new recipe and OK so that the edit click can return.
                        if (open is RecipeManagerForm manager)
                        {
                            // "配方配置" opens the recipe manager: a new recipe, then OK.
                            Field<Button>(manager, "btnAddRecipe").PerformClick();
                            Field<Button>(manager, "btnOk").PerformClick();
                        }
                        else
                        {
                            messages++;
                            open.Close();
                        }
                    }
                };
                closer.Start();
                // OK with no recipe chosen raises exactly one modal message and leaves
                // DialogResult at None, so the form stays open.
                Field<Button>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(1, messages);

                // Opens the recipe manager modally; the timer adds a recipe and confirms it, and
                // that recipe becomes the unit's RecipeId.
                Field<Button>(form, "btnEditRecipe").PerformClick();
                Field<Button>(form, "btnOk").PerformClick();
                closer.Stop();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Recipe_0 is the tag the manager gives its first new recipe.
                Assert.Equal("Recipe_0", unit.RecipeId);
            }
        }

        [Fact]
        public void RecipeStringTypesAreTheArrayTypesOfTheirElement()
        {
            // RecipeElementForm lists "Word_String"…; the model keeps them as Words…, above String,
            // and the single values below Bytes, as the element and manager dialogs test.
            var item = new RecipeItem(1, "t") { DataTypeStr = "Word_String" };
            Assert.Equal(VarDataTypes.Words, item.DataType);
            // In the enum, Words sorts above String; the dialogs compare types against that order.
            Assert.True(item.DataType > VarDataTypes.String);
            Assert.Equal("Word_String", item.DataTypeStr);
            item.DataTypeStr = "DDWord";
            Assert.Equal(VarDataTypes.DDWord, item.DataType);
            // DDWord is a single value, so it sorts below Bytes.
            Assert.True(item.DataType < VarDataTypes.Bytes);
            // An unknown name keeps the type.
            item.DataTypeStr = "U32";
            // The setter ignores an unknown name and keeps the type rather than throwing.
            Assert.Equal(VarDataTypes.DDWord, item.DataType);
        }

        // A new project as File → New makes it; the project code reads BaseDirectory + "HMI\\…" (see ProjectTests).
        private static HMIProject NewProject(out string root)
        {
            var b = AppDomain.CurrentDomain.BaseDirectory;
            // When BaseDirectory lacks a trailing '/', each file under its HMI folder is copied to
            // BaseDirectory + "HMI" joined by plain concatenation, the path the project code
            // builds. For example, with base X\bin the file X\bin\HMI\a.db is copied to
            // X\binHMI\a.db.
            if (!b.EndsWith("/"))
            {
                foreach (var data in Directory.GetFiles(Path.Combine(b, "HMI"), "*", SearchOption.AllDirectories))
                {
                    var target = b + "HMI" + data.Substring(Path.Combine(b, "HMI").Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(data, target, true);
                }
            }
            // Each call gets a new temp folder named by a GUID, so tests don't share project
            // files.
            root = Path.Combine(Path.GetTempPath(), "hmi-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // Points the file module at that folder before a workplace is made from it.
            ProjectManager.Ins.InitFileModule(new List<string> { root }, 2);
            // The workplace path is stored as the environment's temporary project path before
            // NewProject creates the project.
            HMIBaseTool.Ins.Env.TemporaryPrjPath = ProjectManager.Ins.FModule.NewWorkPlace();
            var prj = ProjectManager.Ins.NewProject();
            // Installs the project as ProjectControl.Instance, which the dialogs and the
            // assertions read.
            ProjectControl.SetInstance(prj);
            return prj;
        }

        private static T Field<T>(object form, string name)
        {
            // Reads an instance field, public or private, by its exact name. A misspelt name makes
            // GetField return null, so the call throws NullReferenceException; a wrong T throws
            // InvalidCastException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void RecipeManagerAddsAGroupAndADataRowThatOkWritesToTheProject()
        {
            NewProject(out _);
            var messages = 0;
            using (var form = new RecipeManagerForm("", -1))
            {
                form.Show();
                // Adds a recipe group before its tag is edited.
                Field<Button>(form, "btnAddRecipe").PerformClick();
                // A group name with a special character is refused with a message when its box is left.
                var closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        messages++;
                        open.Close();
                    }
                };
                closer.Start();
                var tag = Field<TextBox>(form, "txtRecipeTag");
                tag.Text = "Oven!";
                // A form that isn't focused raises no Leave when Text is set, so the protected
                // OnLeave is invoked directly to raise the tag box's Leave event.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tag, new object[] { EventArgs.Empty });
                // The refusal message was closed by the timer while OnLeave waited in its modal
                // loop, so counting is done.
                closer.Stop();
                // Switches to the second tab, where the data rows are added.
                Field<TabControl>(form, "tabRecipe").SelectedIndex = 1;
                Field<ToolStripButton>(form, "tsBtnRecipeAdd").PerformClick();
                Field<Button>(form, "btnOk").PerformClick();
            }
            // OK has written the groups to the project's recipe table control. Single requires
            // exactly one table.
            var table = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable().Single();
            Assert.Single(table.Get(0).RecipeData);
            Assert.Equal(1, messages);
            // The tag is still Recipe_0, so the refused name was not kept.
            Assert.Equal("Recipe_0", table.RecipeTag);
        }

        [Fact]
        public void RecipesExportedByTheManagerImportBackAndAWorkbookWithoutDataKeepsThem()
        {
            NewProject(out var root);
            var path = Path.Combine(root, "recipes.xlsx");
            using (var form = new RecipeManagerForm("", -1))
            {
                form.Show();
                Field<Button>(form, "btnAddRecipe").PerformClick();
                Field<TabControl>(form, "tabRecipe").SelectedIndex = 1;
                Field<ToolStripButton>(form, "tsBtnRecipeAdd").PerformClick();
                // The group uses an external address whose register is not yet picked.
                Field<CheckBox>(form, "chkOutAddr").Checked = true;
                // Calls a private instance method by name, so the export and import run without
                // their file dialogs.
                Func<string, object[], object> call = (name, args) => typeof(RecipeManagerForm)
                    .GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
                // recipeCovered selects overwrite mode for an import; it is set directly before
                // each import.
                var covered = typeof(RecipeManagerForm).GetField("recipeCovered", BindingFlags.NonPublic | BindingFlags.Instance);
                // CreateRecipeTable(false) builds the table the export writes. Both methods return
                // true on success.
                Assert.True((bool)call("ExportToExcel", new[] { path, call("CreateRecipeTable", new object[] { false }) }));

                // Overwrite mode: the workbook's group, element and data row replace the form's.
                covered.SetValue(form, true);
                Assert.True((bool)call("ImportFromExcel", new[] { path, call("CreateRecipeTable", new object[] { true }) }));
                // recipeTbs holds the form's groups. After the overwrite there is still one group,
                // with one element and one data row.
                var group = Field<System.ComponentModel.BindingList<RecipeTable>>(form, "recipeTbs").Single();
                Assert.Single(group.Get());
                Assert.Single(group.Get(0).RecipeData);

                // Without its data sheet the import fails and the groups stay.
                using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(path)))
                {
                    package.Workbook.Worksheets.Delete(2);
                    package.Save();
                }
                covered.SetValue(form, true);
                Assert.False((bool)call("ImportFromExcel", new[] { path, call("CreateRecipeTable", new object[] { true }) }));
                // The failed import leaves the single group in place.
                Assert.Single(Field<System.ComponentModel.BindingList<RecipeTable>>(form, "recipeTbs"));
            }
        }

        [Fact]
        public void AddressSearchFindsTheControlsUsingARegisterAndRefusesAnUpsideDownRange()
        {
            NewProject(out _);
            var pages = ProjectControl.Instance.ProjectPagesControl;
            int no = pages.GetNextNo(ProjectPages.PageType.UserScreen);
            pages.AddWindow(new HMIWindow { WinName = "Main" }, no);
            // A control on the page using LB5 of the panel itself (the local device, register type 0).
            var lb5 = DataVarInfo.BitVar(0, 5, -1, true);
            lb5.CtrlName = "PA_1";
            lb5.WinNo = (ushort)no;
            var area = new PrintAreaControl(Size.Empty);
            // The print area's resource group refers to LB5; this reference is what the search
            // must find.
            area.ResGroupInfo.Vars.Add(new DataVarIdRef(lb5));
            // Placing the control in the page's shapes is what links it to the window number given
            // to the variable.
            pages.GetWindowByNo(no).shapes.Add(area);

            var shown = new List<string>();
            using (var form = new SearchAndReplaceAddrForm(0))
            {
                form.Show();
                var closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        // The titles of closed boxes are collected, so the refused range can be
                        // checked afterwards.
                        shown.Add(open.Text);
                        open.Close();
                    }
                };
                closer.Start();
                // With range off, only the lower address is set: LB5's register.
                Field<RegisterAddressBox>(form, "txtRegAddrMin").Address = 5;
                Field<Button>(form, "btnSearch").PerformClick();
                var rows = Field<DataGridView>(form, "dgv");
                Assert.Equal(1, rows.RowCount);
                // The 名称 column holds the control name set on the variable.
                Assert.Equal("PA_1", rows.Rows[0].Cells["名称"].Value);

                // A range whose upper end is below its lower one is refused with a message, and finds nothing.
                Field<CheckBox>(form, "chkRange").Checked = true;
                // Max 1 below min 5 makes an upside-down range.
                Field<RegisterAddressBox>(form, "txtRegAddrMax").Address = 1;
                Field<Button>(form, "btnSearch").PerformClick();
                closer.Stop();
                Assert.NotEmpty(shown);
                // The refused search leaves the grid empty, even though the earlier search had
                // filled one row.
                Assert.Equal(0, Field<DataGridView>(form, "dgv").RowCount);
            }
        }

        [Fact]
        public void FontReplaceFindsAControlsFontAndReplacesItEverywhere()
        {
            NewProject(out _);
            var pages = ProjectControl.Instance.ProjectPagesControl;
            int no = pages.GetNextNo(ProjectPages.PageType.UserScreen);
            pages.AddWindow(new HMIWindow { WinName = "Main" }, no);
            var edit = new RecipeEditControl(Size.Empty);
            pages.GetWindowByNo(no).shapes.Add(edit);
            // The edit control's display unit holds the styles (Csses) whose fonts are searched
            // and replaced.
            var unit = (RecipeEditUnit)edit.GetDisplayPropertyUnit();

            using (var form = new FontReplaceForm())
            {
                form.Show();
                var closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                        open.Close();
                };
                closer.Start();
                // The name a style stores: the family with the chosen style's suffix (" italic"…).
                var from = (string)form.GetType().GetMethod("GetFontName", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { Field<ComboBox>(form, "cmbSearchFont").Text, Field<ComboBox>(form, "cmbSearchStyle").Text });
                // Gives every style the searched name, so the search finds them whatever font the
                // control started with.
                foreach (var css in unit.Csses) css.Fonts.Name = from;

                Field<Button>(form, "btnSearch").PerformClick();
                Assert.Equal(2, Field<DataGridView>(form, "dgvFonts").RowCount);
                Field<RadioButton>(form, "rdoReplace").Checked = true;
                var to = Field<ComboBox>(form, "cmbReplaceFont");
                // Picks an index other than the current one, so the replacement font differs from
                // the searched one.
                to.SelectedIndex = to.SelectedIndex == 0 ? 1 : 0;
                Field<Button>(form, "btnReplaceAll").PerformClick();
                closer.Stop();
                // StartsWith, because the stored name may carry a style suffix after the family.
                Assert.All(unit.Csses, css => Assert.StartsWith(to.Text, css.Fonts.Name));
                // The first style no longer carries the searched name, so Replace All changed it.
                Assert.NotEqual(from, unit.Csses[0].Fonts.Name);
            }
        }

        [Fact]
        public void PrintSettingsSetInTheDialogStayAfterSaveAndReopen()
        {
            var prj = NewProject(out var root);
            var pm = ProjectManager.Ins;
            // Gives the panel a COM1 port, so the dialog can offer a serial printer; ComName is
            // checked after reload.
            ProjectControl.Instance.ProjectSettingControl.GetDesc().HmiPortDesc.ComDesc["COM1"] = new PortDescribe();
            using (var form = new PrintSettingForm())
            {
                form.Show();
                // The printer brand is picked from hmi.db's printers; the brand selects its models.
                ((ComboBox)Field<Hmi.UI.UserControls.XJInput>(form, "xjcboPrinterBrand").InputBox).SelectedIndex = 0;
                ((NumericUpDown)Field<Hmi.UI.UserControls.XJInput>(form, "xjnudZoom").InputBox).Value = 75;
                Field<Button>(form, "btnOk").PerformClick();
            }
            // PrintSettingForm writes each setting by its property name.
            ProjectControl.Instance.ProjectPagesControl.SetPrintSettingAttribute("IpAddress", new[] { 127, 0, 0, 1 });
            // OK leaves PrintSourceWinNo at -1.
            Assert.Equal(-1, ProjectControl.Instance.ProjectPagesControl.GetPrintSetUnit().PrintSourceWinNo);

            var file = Path.Combine(root, "p.xjp");
            // Save, close and reopen. The reopened workplace becomes the temporary project path
            // again before Load reads it.
            Assert.True(pm.Save(prj, file));
            pm.FModule.Close();
            pm.FModule.Open(file);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.WorkPlacePath;
            var back = pm.Load(pm.FModule.WorkPlacePath).Pages.GlobalWindow.PrintSetUnit;
            // The 75 entered in the zoom box is stored as the fraction 0.75.
            Assert.Equal(0.75, back.PrintZoom);
            Assert.Equal("COM1", back.ComName);
            // The address set by property name survives the save as the same four numbers.
            Assert.Equal(new[] { 127, 0, 0, 1 }, back.IpAddress);
        }

        [Fact]
        public void PrintSettingsOpenOnAPanelWithoutASerialPort()
        {
            NewProject(out _);
            // The saved printer is the default serial one, which this panel cannot offer.
            Assert.Empty(ProjectControl.Instance.ProjectSettingControl.GetDesc().HmiPortDesc.ComDesc);
            Assert.Equal(0, ProjectControl.Instance.ProjectPagesControl.GetPrintSetUnit().PrinterType);
            using (var form = new PrintSettingForm())
            {
                form.Show();
                // The form opens without the serial printer option checked.
                Assert.False(Field<RadioButton>(form, "rdbUseSerialPrinter").Checked);
            }
        }
    }
}
