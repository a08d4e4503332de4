using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.UI;
using Hmi.Units.Component.GraphicScale;
using Hmi.Units.Component.StaticString;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The drawing and display kinds as the tool box joins them (UnitsConvert.xml's
    /// command, the registered defaults, the control and its dialog, the saved page).
    /// </summary>
    public class UnitsDisplayTests
    {
        /// <summary>The tool box entry's command type, as MenuParser and the tool box find it.</summary>
        internal static Type ToolBoxCommand(string name)
        {
            var units = new XmlDocument();
            units.Load(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.NotNull(units.SelectSingleNode("/Root/Parts/Relation/ToolBoxGroup/Group/Unit[@id='#" + name + "']"));
            var unit = (XmlElement)units.SelectSingleNode("//Menus//Unit[@name='" + name + "']");
            Type command = Type.GetType(unit.GetAttribute("cmd") + ", " + unit.GetAttribute("namespace"), true);
            Assert.True(typeof(IMenuCommand).IsAssignableFrom(command));
            return command;
        }

        /// <summary>
        /// Runs the dialog that the action opens: step gets each dialog (a message box too) once
        /// it shows, and the action returns when the dialog closes.
        /// </summary>
        internal static T WithDialogs<T>(Func<T> action, Action<Form> step)
        {
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Run outside the tick, so the timer still ticks while a step waits in a message box.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                    open.BeginInvoke(new Action(() => step(open)));
            };
            timer.Start();
            try { return action(); }
            finally { timer.Stop(); }
        }

        internal static Button OkButton(Form form)
        {
            return (Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField("btnOk", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Makes the control as its tool box command does (ScaleCmd, PilotLampBtnCmd…), on the page
        /// view the commands draw on (here the page winNo), and hands it to the canvas, which places
        /// it on the next click.
        /// </summary>
        internal static BaseSelectedControl Place(int winNo, Func<BaseSelectedControl> make, Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod? method = null)
        {
            // What the outline window hands the canvas when the main window is up.
            Hmi.OBVITEC.Core.UndoRedo.UndoRedoMgr.RefreshOutLineEvent = () => { };
            Hmi.OBVITEC.Core.UndoRedo.UndoRedoMgr.OutLineLockShapesEvent = shapes => { };
            HMIApp.Ins.CurObvitec.ObvitecId = winNo;
            SerialNumManager.Ins.Init(ProjectControl.Instance.Project.Pages);
            var ctrl = make();
            if (method == null)
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl);
            else
                HMIApp.Ins.CurObvitec.ObvitecCore.DrawShape(ctrl, method.Value);
            return ctrl;
        }

        /// <summary>Clicks the page view's canvas where the control goes; true when the canvas kept it.</summary>
        internal static bool Click(BaseSelectedControl ctrl)
        {
            var kernel = HMIApp.Ins.CurObvitec.ObvitecCore;
            foreach (var on in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(Control).GetMethod(on, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(kernel.ViewContainer, new object[] { new MouseEventArgs(on == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left, 1, 100, 100, 0) });
            }
            return kernel.GetAllShapes().Contains(ctrl);
        }

        /// <summary>
        /// A double click on the placed control: its dialog, run by step, with the address preview
        /// the start docks in the main window (OK renews the control's lines there).
        /// </summary>
        internal static void DoubleClick(BaseSelectedControl ctrl, Action<Form> step)
        {
            var saved = Hmi.Core.HMICore.Ins.Frame;
            Hmi.Core.HMICore.Ins.Frame = new Hmi.Frame.FrameWork();
            Hmi.Core.HMICore.Ins.Frame.IMainForm.AddWindow(new Hmi.UI.Window.AddressFrm());
            try { WithDialogs(() => { ctrl.OnDoubleClick(); return 0; }, step); }
            finally { Hmi.Core.HMICore.Ins.Frame = saved; }
        }

        internal static HMIProject NewProject(out int winNo)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProjectTests).TypeHandle);
            // The editor (and its page view) is up before a project is made, as at start.
            Assert.NotNull(HMIApp.Ins.CurObvitec);
            var root = Path.Combine(Path.GetTempPath(), "hmi-units-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            ProjectManager.Ins.InitFileModule(new List<string> { root }, 2);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = ProjectManager.Ins.FModule.NewWorkPlace();
            var prj = ProjectManager.Ins.NewProject();
            ProjectControl.SetInstance(prj);
            UIHelper.Ins.Project = prj; // the open project, as File → New leaves it
            winNo = ProjectControl.Instance.ProjectPagesControl.GetNextNo(ProjectPages.PageType.UserScreen);
            Assert.True(ProjectControl.Instance.ProjectPagesControl.AddWindow(new HMIWindow { WinName = "Main" }, winNo));
            return prj;
        }

        internal static HMIWindow SaveAndReopen(HMIProject prj, int winNo)
        {
            return SaveAndOpen(prj).Pages.Screens[(int)ProjectPages.PageType.UserScreen][winNo];
        }

        internal static HMIProject SaveAndOpen(HMIProject prj)
        {
            var pm = ProjectManager.Ins;
            var file = Path.Combine(Path.GetTempPath(), "hmi-units-" + Guid.NewGuid().ToString("N") + ".xjp");
            Assert.True(pm.Save(prj, file));
            pm.FModule.Close();
            pm.FModule.Open(file);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.WorkPlacePath;
            return pm.Load(pm.FModule.WorkPlacePath);
        }

        [Fact]
        public void ScaleFromTheToolBoxIsSetInItsDialogAndKeptInTheSavedPage()
        {
            // As at start: each kind registers its defaults, which UnitsConvert.xml's Default fills.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(ScaleCmd), ToolBoxCommand("Scale"));
            Assert.Same(ScaleControl.Config, DefCtrlConfigManager.Ins.GetUnitsDefConfig(typeof(ScaleControl)));
            Assert.Equal("Scale", ScaleControl.Config.Prefix);

            var prj = NewProject(out int winNo);
            var scale = (ScaleControl)Place(winNo, () => new ScaleControl(new Size(200, 50)));
            Assert.Equal("Scale0", scale.CtrlName);

            bool refused = false, stayedOpen = false;
            // Placing opens the dialog: a maximum not above the minimum is refused, then Vertical is kept.
            bool placed = WithDialogs(() => Click(scale), form =>
            {
                if (!(form is ScaleForm))
                {
                    refused = form.Visible;
                    form.Close();
                    return;
                }
                Control Find(string name) => form.Controls.Find(name, true).Single();
                ((CheckBox)Find("chkMarkEnable")).Checked = true;
                ((CheckBox)Find("chkMaxUseRegister")).Checked = false;
                ((CheckBox)Find("chkMinUseRegister")).Checked = false;
                var max = (NumericUpDown)Find("nudMarkMaxValue");
                var min = (NumericUpDown)Find("nudMarkMinValue");
                max.Value = min.Value;
                var ok = OkButton(form);
                ok.PerformClick();
                stayedOpen = form.Visible;
                max.Value = min.Value + 10;
                ((RadioButton)Find("rdbVertical")).Checked = true;
                ok.PerformClick();
            });

            Assert.True(placed);
            Assert.True(refused && stayedOpen);
            Assert.Equal(ScaleType.Vertical, ((ScaleUnit)scale.GetDisplayPropertyUnit()).ScaleType);
            // The page view hands its shapes to the page when the project is saved.
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(scale);
            // Reopening shows no error box (a page that could not be read would).
            var boxes = new List<string>();
            var page = WithDialogs(() => SaveAndReopen(prj, winNo), box => { boxes.Add(box.Text); box.Close(); });
            Assert.Empty(boxes);
            var back = page.shapes.OfType<ScaleControl>().Single();
            Assert.Equal(ScaleType.Vertical, ((ScaleUnit)back.GetDisplayPropertyUnit()).ScaleType);
        }

        [Fact]
        public void DashboardReadsBackTheSettingItsUnsavedHelperWidthLeavesOut()
        {
            // NormalRingWidthHelp is written as null and skipped on reading (DllJsonIgnore).
            var settings = new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto };
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(new Hmi.Units.Component.Dashboard.DashboardData { NormalRingWidth = 7 }, settings);
            Assert.Equal(7, Newtonsoft.Json.JsonConvert.DeserializeObject<Hmi.Units.Component.Dashboard.DashboardData>(json, settings).NormalRingWidth);
        }

        [Fact]
        public void StaticTextDialogReopensWithItsTextAndSizeAfterSaveAndOpen()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = NewProject(out int winNo);
            var text = Place(winNo, () => new StaticStringControl(new Size(60, 25)));
            Func<Form, ComboBox> size = form => (ComboBox)typeof(StringStylePanel).GetField("cmbSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(FunctionKeyTests.Find<StringStylePanel>(form, "stringPanel"));
            // Placing opens the dialog: the text and the size (in a pixel-unit project, whole pixels) are set, then OK.
            Assert.True(WithDialogs(() => Click(text), form =>
            {
                FunctionKeyTests.Find<MultiLanguagePanel>(form, "multiLangsPanel").SetString(0, "Hello2");
                size(form).SelectedItem = 20f;
                OkButton(form).PerformClick();
            }));
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(text);
            string shown = null, shownSize = null;
            WithDialogs(() => { SaveAndReopen(prj, winNo).shapes.OfType<StaticStringControl>().Single().OnDoubleClick(); return 0; }, form =>
            {
                shown = FunctionKeyTests.Find<MultiLanguagePanel>(form, "multiLangsPanel").GetString();
                shownSize = size(form).Text;
                form.Close();
            });
            Assert.Equal("Hello2", shown);
            Assert.Equal("20", shownSize);
        }

        [Fact]
        public void StaticTextKeepsTheAppliedFontWhenLaterEditsAreCancelled()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = NewProject(out int winNo);
            var text = Place(winNo, () => new StaticStringControl(new Size(60, 25)));
            Func<Form, ComboBox> size = form => (ComboBox)typeof(StringStylePanel).GetField("cmbSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(FunctionKeyTests.Find<StringStylePanel>(form, "stringPanel"));
            Func<Form, string, Button> button = (form, name) => (Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            Assert.True(WithDialogs(() => Click(text), form => OkButton(form).PerformClick()));
            // 应用 with size 20, then size 30 and 取消: the label keeps 20.
            DoubleClick(text, form =>
            {
                if (!(form is StaticStringForm))
                {
                    form.DialogResult = DialogResult.No; // a font check box
                    return;
                }
                size(form).SelectedItem = 20f;
                button(form, "btnApply").PerformClick();
                size(form).SelectedItem = 30f;
                button(form, "btnCancel").PerformClick();
            });
            Assert.Equal(20f, ((StaticStringUnit)text.GetDisplayPropertyUnit()).Css.Fonts.Size);
        }

        [Fact]
        public void ClockBubbleAndDashboardTakeTheirSizeBeforeTheDefaultsAreLoaded()
        {
            // The name the base constructor gives comes from the registered defaults (kept if already there).
            void Check(string name, Func<Hmi.Units.ControlStyle.UnitDefCtrlConfig> get, Action<Hmi.Units.ControlStyle.UnitDefCtrlConfig> set, Func<BaseSelectedControl> create)
            {
                DefCtrlConfigManager.Ins.AddConfig(name, new Hmi.Units.ControlStyle.UnitDefCtrlConfig());
                NewProject(out int winNo);
                var config = get();
                set(null);
                try { Assert.Equal(90, Place(winNo, create).GetDisplayPropertyUnit().Width); }
                finally { set(config); }
            }
            Check("ClockBubbleControl", () => Hmi.Units.Component.ClockBubble.ClockBubbleControl.Config,
                c => Hmi.Units.Component.ClockBubble.ClockBubbleControl.Config = c,
                () => new Hmi.Units.Component.ClockBubble.ClockBubbleControl(new Size(90, 40)));
            Check("DashboardControl", () => Hmi.Units.Component.Dashboard.DashboardControl.Config,
                c => Hmi.Units.Component.Dashboard.DashboardControl.Config = c,
                () => new Hmi.Units.Component.Dashboard.DashboardControl(new Size(90, 90)));
        }

        [Theory]
        [InlineData(typeof(Hmi.Units.Component.Stirrer.StirrerControl))]
        [InlineData(typeof(Hmi.Units.Component.Valve.ValveControl))]
        [InlineData(typeof(Hmi.Units.Component.Fan.FanControl))]
        public void PartCopiedWithAnOffsetMovesItsSpeedVariableToo(Type kind)
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            NewProject(out int winNo).projectDevice.Devs[1] = new Hmi.Project.Modules.PrjDev { ID = 1, DbID = 10, DevName = "PLC1", ProtocolId = "ModbusRtu" };
            var part = Place(winNo, () => (BaseSelectedControl)Activator.CreateInstance(kind, new Size(90, 180)));
            object unit = part.GetDisplayPropertyUnit();
            var info = Hmi.Project.Var.DataVarInfo.WordVar(20);
            info.DevId = 1; info.AllowOffset = true; info.CtrlName = part.CtrlName;
            var speed = new Hmi.Project.Var.DataVarIdRef(info);
            unit.GetType().GetProperty("SpDataVarId").SetValue(unit, speed);
            // The fan's dialog gives it its trigger variable before any copy.
            unit.GetType().GetProperty("ActTrigVar")?.SetValue(unit, new Hmi.Project.Var.Trig.TrigRegVar());
            // As a copy with offset 2 hands each copied shape on.
            part.OnCopyed(part, 2, 0, winNo, true);
            Assert.Equal(22, speed.VarInfo.Addr);
        }
    }
}
