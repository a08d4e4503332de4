/*
 * Finds the Information menu entry's command type in UnitsConvert.xml and checks that its click
 * shows the connection form. It then drives the user permission dialog, with a timer closing any
 * refusal box, and checks the column flags a recipe table unit saves for a registered recipe.
 */
using Hmi.Frame.Comm;
using Hmi.Informationize.Connection;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Units;
using Hmi.Units.Component;
using Hmi.Units.Component.Recipe;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The informationize command through its menu entry in UnitsConvert.xml, and
    /// the rules the system settings and recipe dialogs rest on.
    /// </summary>
    public class UnitsToolMenuTests
    {
        private static IMenuCommand MenuCommand(string name)
        {
            XmlDocument units = new XmlDocument();
            // The XML is read from the test's output folder, so it has to be copied there at build
            // time.
            units.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitsConvert.xml"));
            XmlElement unit = (XmlElement)units.SelectSingleNode("//Menus//Unit[@name='" + name + "']");
            // The entry must also appear under NavGroup, or the command could not be reached from
            // the navigation.
            Assert.NotNull(units.SelectSingleNode("//NavGroup//Unit[@id='#" + name + "']"));
            // cmd and namespace are joined into an assembly-qualified name, and the true argument
            // makes Type.GetType throw instead of returning null.
            Type command = Type.GetType(unit.GetAttribute("cmd") + ", " + unit.GetAttribute("namespace"), true);
            return (IMenuCommand)Activator.CreateInstance(command);
        }

        [Fact]
        public void InformationMenuOpensTheConnectionForm()
        {
            MenuCommand("Information").MenuClick(null, EventArgs.Empty);
            // The test expects this instance to be the form the click has just shown, not a new
            // hidden one.
            ConnectionForm form = ConnectionForm.ConnectionFormInstance(null, null);
            Assert.True(form.Visible);
            Assert.False(form.IsFromDisconnected);
            form.Dispose();
        }

        private static void ClickOkClosingAnyMessage(Form form)
        {
            // A refusal shows a modal message box: a timer closes it so the click returns.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // Every modal form other than the dialog is closed, which unblocks PerformClick
                // while a message box is up.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                {
                    open.Close();
                }
            };
            closer.Start();
            // The button pressed is the first one with DialogResult None, so the dialog decides
            // its own result.
            form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.None).PerformClick();
            closer.Stop();
        }

        [Fact]
        public void UserPermissionKeepsNamesUniqueAndSetsTheLevelBits()
        {
            UserPermit perm = new UserPermit { Id = 1, UserName = "op" };
            using (UserPermissionSetFrm form = new UserPermissionSetFrm(perm, new List<string> { "admin", "op" }))
            {
                form.Show();
                // "admin" is already in the taken names, so this OK is refused and perm keeps "op"
                // and Region 0.
                form.Controls.OfType<TextBox>().First().Text = "admin";
                CheckedListBox levels = form.Controls.OfType<CheckedListBox>().Single();
                levels.SetItemChecked(0, true);
                levels.SetItemChecked(2, true);
                ClickOkClosingAnyMessage(form);
                Assert.Equal("op", perm.UserName);
                Assert.Equal(0, perm.Region);

                form.Controls.OfType<TextBox>().First().Text = "op2";
                ClickOkClosingAnyMessage(form);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("op2", perm.UserName);
                // Checked items 0 and 2 set bits 1 and 3, so item i maps to bit i+1: 2 + 8 = 10.
                Assert.Equal((1 << 1) | (1 << 3), perm.Region);
                // The description keys are the checked item indexes themselves, not the bit
                // numbers.
                Assert.Equal(new[] { 0, 2 }, perm.PerimitDescribe.Keys.ToArray());
            }
        }

        [Fact]
        public void RecipeTableItemFlagsFollowTheRecipeAndTheShownColumns()
        {
            // A fresh project gives an empty recipe table store, so "Oven" is the only recipe
            // SaveItems can find.
            ProjectControl.SetInstance(new HMIProject());
            RecipeTable recipe = new RecipeTable { RecipeTag = "Oven" };
            recipe.Add(new RecipeItem(0, "Temp") { Editable = true });
            recipe.Add(new RecipeItem(1, "Time"));
            recipe.Add(new RecipeItem(2, "Speed"));
            ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.AddTable(recipe);
            RecipeTableUnit unit = new RecipeTableUnit
            {
                RecipeId = "Oven",
                RecipeColAttrs = new List<RecipeColAttr> { new RecipeColAttr("Temp"), new RecipeColAttr("Time") }
            };

            Dictionary<string, int> flags = unit.SaveItems();
            // Temp is shown and editable (3), Time is only shown (1), and Speed is not shown (0),
            // so being shown is worth 1 and being editable 2.
            Assert.Equal(3, flags["Temp"]);
            Assert.Equal(1, flags["Time"]);
            Assert.Equal(0, flags["Speed"]);
            // A recipe id that names no table gives an empty dictionary.
            Assert.Empty(new RecipeTableUnit { RecipeId = "Missing" }.SaveItems());
        }
    }
}
