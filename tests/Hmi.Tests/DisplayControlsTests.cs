using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.UI;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BarCode;
using Hmi.Units.Component.DynamicPictures;
using Hmi.Units.Component.GraphicBar;
using Hmi.Units.Component.PilotLamp;
using Hmi.Units.Component.VarString;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>
    /// Display kinds placed from the tool box, set in their dialogs, saved and reopened
    /// (dynamic pictures, bar code, string display, bar graph).
    /// </summary>
    public class DisplayControlsTests
    {
        static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        internal static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>A new project with its page, the kinds' defaults registered as at start.</summary>
        static HMIProject Start(out int winNo)
        {
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            return NewProject(out winNo);
        }

        /// <summary>
        /// Places the control: in its dialog (T) mistake is made and OK is refused with one message box,
        /// the dialog staying open; then fix is made and OK closes it.
        /// </summary>
        static void PlaceRefusingOnce<T>(BaseSelectedControl ctrl, Action<Form> mistake, Action<Form> fix) where T : Form
        {
            int boxes = 0;
            bool stayedOpen = false;
            bool placed = WithDialogs(() => Click(ctrl), form =>
            {
                if (!(form is T))
                {
                    boxes++;
                    form.Close();
                    return;
                }
                mistake(form);
                OkButton(form).PerformClick();
                stayedOpen = form.Visible;
                fix(form);
                OkButton(form).PerformClick();
                // A fix that is refused too leaves the dialog up: it is closed, so the test fails instead of waiting.
                if (form.Visible) form.Close();
            });
            Assert.True(placed);
            Assert.True(boxes == 1 && stayedOpen);
        }

        static HMIWindow Reopen(HMIProject prj, int winNo, BaseSelectedControl ctrl)
        {
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(ctrl);
            return SaveAndReopen(prj, winNo);
        }

        [Fact]
        public void DynamicPictureAddsAPictureFromAFolderWithoutBackslashes()
        {
            var dir = Path.Combine(Path.GetTempPath(), "hmi-dynpic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "a.png");
            using (var bmp = new Bitmap(40, 30)) bmp.Save(file);
            var prj = Start(out int winNo);
            var pic = (GDynPicControl)Place(winNo, () => new GDynPicControl(new Size(80, 80)));
            string folder = null;
            // Placing opens the dialog; 增加 opens the file dialog, which is given the picture.
            bool placed = WithDialogs(() => Click(pic), form =>
            {
                if (form is DynamicPictureForm dialog)
                {
                    ((Button)Find(form, "btnAddPic")).PerformClick();
                    folder = Field<OpenFileDialog>(dialog, "openFileDialog").InitialDirectory;
                    OkButton(form).PerformClick();
                    return;
                }
                // Mono's file dialog: its file name box and its Open button.
                All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // An Open that throws leaves the file dialog up: it is closed, so the test fails instead of waiting.
                try { All(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "打开").PerformClick(); }
                catch { form.Close(); throw; }
            });
            Assert.True(placed);
            Assert.Equal(dir, folder);
            var back = (GDynamicPictures)Reopen(prj, winNo, pic).shapes.OfType<GDynPicControl>().Single().GetDisplayPropertyUnit();
            Assert.Single(back.OriginalImages);
        }

        [Theory]
        [InlineData(OneDimensionCodeType.Code39, "AB-12")]
        [InlineData(OneDimensionCodeType.Code128, "AB-12")]
        [InlineData(OneDimensionCodeType.EAN13, "0123456789012")]
        public void BarCodeWithFixedContentIsCheckedAgainstItsCodeAndKept(OneDimensionCodeType kept, string content)
        {
            var prj = Start(out int winNo);
            var code = (BarCodeControl)Place(winNo, () => new BarCodeControl(new Size(80, 80)));
            // Placing opens the dialog: Code128 with no content is refused (a bar code has at least one
            // character), then the content is kept: "AB-12" as Code39 or as Code128 (ASCII text), a
            // 13-digit EAN13 with its check digit even when it starts with 0.
            PlaceRefusingOnce<BarCodeForm>(code, form =>
            {
                ((RadioButton)Find(form, "rdbOneDimension")).Checked = true;
                ((RadioButton)Find(form, "rdbConstValue")).Checked = true;
                ((ComboBox)Find(form, "cboBarCodeType")).SelectedItem = OneDimensionCodeType.Code128;
                Find(form, "txtboxConstValue").Text = "";
            }, form =>
            {
                ((ComboBox)Find(form, "cboBarCodeType")).SelectedItem = kept;
                Find(form, "txtboxConstValue").Text = content;
            });
            var back = (BarCodeUnit)Reopen(prj, winNo, code).shapes.OfType<BarCodeControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(new object[] { 0, kept, true, content }, new object[] { back.Dimension, back.OneDimensionType, back.UseConstValue, back.ConstString });
        }

        [Fact]
        public void BarCodeOffersOnlyTheKindsItsCheckKnows()
        {
            Start(out int winNo);
            var code = (BarCodeControl)Place(winNo, () => new BarCodeControl(new Size(80, 80)));
            var check = typeof(BarCodeForm).GetMethod("CheckStringInput", BindingFlags.NonPublic | BindingFlags.Instance);
            var unknown = new List<object>();
            WithDialogs(() => Click(code), form =>
            {
                // Each kind offered in either list is checked by the dialog's own content check.
                var kinds = (ComboBox)Find(form, "cboBarCodeType");
                foreach (var dimension in new[] { "rdbOneDimension", "rdbTwoDimension" })
                {
                    ((RadioButton)Find(form, dimension)).Checked = true;
                    foreach (var kind in kinds.Items.Cast<object>().ToList())
                    {
                        kinds.SelectedItem = kind;
                        if ((string)check.Invoke(form, new object[] { false }) == Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("位置二维码种类"))
                            unknown.Add(kind);
                    }
                }
                form.Close();
            });
            Assert.Empty(unknown);
        }

        [Fact]
        public void StringDisplayStartsWithOneItemAndKeepsTheItemsAdded()
        {
            var prj = Start(out int winNo);
            var display = (VarStringControl)Place(winNo, () => new VarStringControl(new Size(80, 42)));
            // Placing opens the dialog on the first item; two more are added (font notices answered).
            bool placed = WithDialogs(() => Click(display), form =>
            {
                if (!(form is VarStringForm))
                {
                    form.Close();
                    return;
                }
                var add = (Button)Find(form, "btnAdd");
                Control page = add;
                while (!(page is TabPage)) page = page.Parent;
                ((TabControl)page.Parent).SelectedTab = (TabPage)page; // 显示, where the items are
                add.PerformClick();
                add.PerformClick();
                OkButton(form).PerformClick();
            });
            Assert.True(placed);
            var back = (VarStringUnit)Reopen(prj, winNo, display).shapes.OfType<VarStringControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(3, back.Count);
            Assert.Equal(new[] { 0.0, 1.0, 2.0 }, back.Items.Select(i => i.SrcVal));
        }

        [Fact]
        public void BarGraphDialogOpensFromItsResourcesAndKeepsItsRange()
        {
            var prj = Start(out int winNo);
            var bar = (BarControl)Place(winNo, () => new BarControl(new Size(50, 190)));
            // Placing opens the dialog: a minimum above the maximum is refused, then 20..100 is kept.
            PlaceRefusingOnce<BarForm>(bar, form => ((Hmi.UI.DigitalInputBox)Find(form, "numTxtMinValue")).Number = 200,
                form => ((Hmi.UI.DigitalInputBox)Find(form, "numTxtMinValue")).Number = 20);
            var back = (GBar)Reopen(prj, winNo, bar).shapes.OfType<BarControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(20.0, back.MinValue);
        }

        /// <summary>
        /// A pilot lamp's change that keeps its pictures, undone and dropped by a move,
        /// leaves them in the project, as it does when it falls out of the history while the lamp's
        /// delete can still be undone; a picture taken anew from the gallery (ImageSetPanel) and
        /// undone is the first again, which the project holds and saves. The lamp has a
        /// picture on one state only, which a 确定 that changes no picture keeps.
        /// </summary>
        [Fact]
        public void PilotLampKeepsItsPictureThroughUndoneChangesAndSaves()
        {
            // The services the main window's start hands the dialogs (the gallery's icons).
            if (!(Hmi.BaseTool.HMIService.ServiceProvider is Hmi.BaseTool.HMIServiceProvider))
                Hmi.BaseTool.HMIService.ServiceProvider = new Hmi.BaseTool.HMIServiceProvider(Hmi.BaseTool.HMIService.ServiceProvider);
            var prj = Start(out int winNo);
            ShapeEditTests.Show(winNo);
            var lamp = Place(winNo, () => new PilotLampControl(new Size(60, 60)), Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.NONE);
            // 选择图片 for the statuses given opens the gallery, whose OK takes the picture shown.
            Func<int[], Action<Form>> pictures = statuses => form =>
            {
                if (form.GetType().Name == "MessageBoxForm") // the font check of a state not shown: 微软雅黑 isn't on this machine
                {
                    form.DialogResult = DialogResult.No;
                    return;
                }
                if (form is PilotLampFrm)
                {
                    var panel = Field<ImageSetPanel>(form, "imgPanel");
                    Control page = panel;
                    while (!(page is TabPage)) page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page; // 外观, where the pictures are
                    foreach (int status in statuses)
                    {
                        panel.Status = status;
                        Field<Button>(panel, "btnSelect").PerformClick();
                    }
                }
                OkButton(form).PerformClick();
            };
            Assert.True(WithDialogs(() => Click(lamp), pictures(new[] { 0 })));
            Func<string> current = () => ((PilotLampUnit)lamp.Property).StatusKeys[0].KeyVal;
            string first = current();
            var core = HMIApp.Ins.CurObvitec.ObvitecCore;
            core.ObvitecEvent.MenuEnableEvent = delegate { }; // the main window sets it in the program
            DoubleClick(lamp, pictures(new int[0]));
            Assert.Equal(first, current());
            core.Key_CtrZ();
            ShapeEditTests.Select(lamp);
            core.Key_Right();
            Assert.True(prj.Resources.Reses.ContainsKey(first));
            // Such a change falls out of a history of one step (on the redo of the lamp's delete)
            // while the delete can still be undone.
            var history = core.GetSelection().Layer.UndoMgr;
            var limit = history.GetType().GetField("maxHistoryCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            object steps = limit.GetValue(history);
            history.Clear();
            DoubleClick(lamp, pictures(new int[0]));
            ShapeEditTests.Select(lamp);
            core.Key_Delete();
            core.Key_CtrZ();
            limit.SetValue(history, 1);
            core.Key_CtrY();
            limit.SetValue(history, steps);
            core.Key_CtrZ();
            Assert.True(prj.Resources.Reses.ContainsKey(first));

            DoubleClick(lamp, pictures(new[] { 0 }));
            Assert.NotEqual(first, current());
            core.Key_CtrZ();
            Assert.Equal(first, current());
            Assert.True(prj.Resources.Reses.ContainsKey(first));
            var back = (PilotLampUnit)SaveAndReopen(prj, winNo).shapes.OfType<PilotLampControl>().Single().Property;
            Assert.NotNull(back.StatusKeys[0].Item);
        }
    }
}
