using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.Units.Component.BaseCtrl.ScrollingText;
using Hmi.Units.Component.ScrollingText;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>
    /// The scrolling text kind as the tool box joins it.
    /// </summary>
    public class ScrollingTextTests
    {
        [Fact]
        public void ScrollingTextFromTheToolBoxKeepsItsItemsInTheSavedPage()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(ScrollingTextCmd), ToolBoxCommand("ScrollingText"));
            Assert.Equal("ScrollText", ScrollingTextControl.Config.Prefix);

            var prj = NewProject(out int winNo);
            var ctrl = (ScrollingTextControl)Place(winNo, () => new ScrollingTextControl(new Size(160, 30)));
            // Placing opens the dialog: two items are added, the second shown under a coil with logic 1;
            // a logic that is no number is refused, and OK keeps the shape.
            bool refused = false;
            System.Exception error = null;
            Assert.True(WithDialogs(() => Click(ctrl), form =>
            {
                try
                {
                    var grid = Control<DataGridView>(form, "dgvScrollText");
                    Control<Button>(form, "btnAdd").PerformClick();
                    Control<Button>(form, "btnAdd").PerformClick();
                    grid.CurrentCell = grid.Rows[1].Cells["colLogic"];
                    grid.Rows[1].Cells["colDisplayCtrl"].Value = LanguageHelper.Ins.GetValueFromText("受线圈控制");
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "x";
                    OkButton(form).PerformClick();
                    refused = form.DialogResult == DialogResult.None;
                    grid.EditingControl.Text = "1";
                    OkButton(form).PerformClick();
                }
                catch (System.Exception ex)
                {
                    error = ex;
                    form.Close();
                }
            }));
            Assert.Null(error);
            Assert.True(refused);

            var unit = (ScrollingTextUnit)ctrl.GetDisplayPropertyUnit();
            unit.Speed = 7;
            var data = new ScrollingTextUnit.DataDisPlayItem(1, 2);
            data.Accuracy.Act = 3;
            data.Accuracy.Bct = 2;
            unit.ScrollTextList[0].BaseTextItems = new List<ScrollingTextUnit.BaseTextItem> { new ScrollingTextUnit.TextItem(0, 0), data };
            // The preview joins the fixed text with the numeric field's digits.
            string preview = unit.ScrollTextList[0].DisPlay;
            Assert.EndsWith("000.00", preview);

            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(ctrl);
            var back = (ScrollingTextUnit)SaveAndReopen(prj, winNo).shapes.OfType<ScrollingTextControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(7, back.Speed);
            // The items keep their own kinds, so the preview reads the same.
            Assert.IsType<ScrollingTextUnit.DataDisPlayItem>(back.ScrollTextList[0].BaseTextItems[1]);
            Assert.Equal(preview, back.ScrollTextList[0].DisPlay);
            Assert.Equal(ScrollingTextUnit.DisPlayCtrlType.受线圈控制, back.ScrollTextList[1].DisplayCtrl);
            Assert.Equal(1, back.ScrollTextList[1].Logic);
            // The coil-controlled item's variable is linked to the control; the other item has none.
            Assert.Equal(ctrl.CtrlName, back.ScrollTextList[1].DisplayCtrlVar.VarInfo.CtrlName);
            Assert.True(back.ScrollTextList[0].DisplayCtrlVar.IsEmpty);
        }

        [Fact]
        public void VarTextDialogListsTheItemsTextsOrANewItemsOne()
        {
            var item = new ScrollingTextUnit.VarTextItem(0, 1) { Count = 2 };
            using (var frm = new VarTextFrm(null, 1, 0, item, "ScrollText1", 3))
            {
                var texts = Control<ListBox>(frm, "lstTexts").Items.Cast<string>().ToArray();
                Assert.Equal(item.Items.Select(t => t.Txt.ManualTxts[0]), texts);
                Assert.EndsWith("1", texts[1]);
                Assert.Equal("3", Control<TextBox>(frm, "textBox_WinNo").Text);
            }
            // Without an item the dialog edits a new variable text (type 1) at the index.
            using (var frm = new VarTextFrm(null, 1, 4, null))
            {
                Assert.Equal(new[] { 4, 1 }, new[] { frm.BaseTextItem.Index, frm.BaseTextItem.Type });
                Assert.Single(Control<ListBox>(frm, "lstTexts").Items);
            }
        }

        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }
    }
}
