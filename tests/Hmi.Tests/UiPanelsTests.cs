using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Frame;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Secure;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.UI.Forms.General.ResourceForm;
using Hmi.LabelImport;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Var;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.UI.General.NewProject;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The rules the shared panels and widgets of the control dialogs hold (014).</summary>
    public class UiPanelsTests
    {
        [Fact]
        public void NumberBoxLimitsFollowTheDigitsAndDecimalsOfItsType()
        {
            // Seven of the eleven digits a signed 32-bit value takes: ±9999999; two of them
            // decimals: ±99999.99; a hex byte of two digits: FF.
            var box = new DigitalInputTextBox();
            box.SetSupportType(DigitalTypes.Signed_32Bit, 7, 0);
            Assert.Equal(9999999, (int)box.MaxValue);
            Assert.Equal(-9999999, (int)box.MinValue);
            box.SetSupportType(DigitalTypes.Signed_32Bit, 5, 2);
            Assert.Equal(99999.99, (double)box.MaxValue, 6);
            box.SetSupportType(DigitalTypes.Hex_8Bit, 2, 0);
            Assert.Equal(255, (int)box.MaxValue);
        }

        [Fact]
        public void FloatNumberBoxShowsAValueBeyondTheLongRange()
        {
            // Limits as wide as a float's let it hold more than a long: 1e20 is shown, not an overflow.
            var box = new DigitalInputBox();
            box.SetSupportType(DigitalTypes.Float_32Bit);
            box.SetMaxAndMin(float.MaxValue, float.MinValue);
            box.Number = 1e20;
            Assert.Equal(1e20, double.Parse(box.Text));
        }

        [Theory]
        [InlineData("Word", VarDataTypes.Byte, 1, 100)] // a byte on a word register takes no more than its one register
        [InlineData("Bit", VarDataTypes.Word, 2, 69)]   // two words on a bit register take 32 bits: 100 - 31
        public void AddressBoxTopLeavesRoomForTheValuesOfTheChosenType(string regType, VarDataTypes type, int count, long top)
        {
            var box = new Hmi.UI.UI.CustomControls.RegisterAddressBox();
            box.InitRegAndType(new OuterDeviceRegInfo { FDevId = 10, Rid = 2, RegName = "4x", DataType = regType, Format = "DDD", MaxAddr = 100 }, (int)(VarDataTypes)Enum.Parse(typeof(VarDataTypes), regType));
            box.SetDataType((int)type, count);
            Assert.Equal(top, box.MaxAddress);
        }

        /// <summary>
        /// A new project with the device given as number 1 and the labels that fill adds, set up as
        /// the address panels read it, and the panel of the type on a shown form, in bit mode.
        /// </summary>
        private static UserControl RegisterPanel(Type panelType, PrjDev dev, Action<HMIProject> fill, Form form)
        {
            // The registers are read from BaseDirectory + "HMI\\hmi.db" (see ProjectTests).
            var b = AppDomain.CurrentDomain.BaseDirectory;
            if (!b.EndsWith("/"))
            {
                Directory.CreateDirectory(b + "HMI");
                File.Copy(Path.Combine(b, "HMI", "hmi.db"), b + "HMI/hmi.db", true);
            }
            var prj = ProjectManager.Ins.NewProject();
            prj.projectDevice.Devs[1] = dev;
            ProjectControl.SetInstance(prj);
            UIHelper.Ins.Project = prj;
            fill(prj);
            var panel = (UserControl)Activator.CreateInstance(panelType);
            form.Controls.Add(panel);
            form.Show();
            panelType.GetMethod("InitialPanel").Invoke(panel, new object[] { 0 });
            return panel;
        }

        private static T PanelField<T>(UserControl panel, string name) => (T)panel.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);

        [Theory]
        [InlineData(typeof(Hmi.UI.UI.UserControls.RegReplacePanel))]
        [InlineData(typeof(Hmi.UI.UI.UserControls.RegSearchPanel))]
        public void RegisterPanelLetsGoOfUserLabelsOnADeviceWithoutMatchingOnes(Type panelType)
        {
            // The local device has a bit label, the Modbus device none: picked with the user-label
            // box ticked, the Modbus device unticks it and lists its bit registers.
            using (var form = new Form())
            {
                var panel = RegisterPanel(panelType, new PrjDev { ID = 1, DbID = 10, ProtocolId = "ModbusRtu", DevName = "RTU", CommName = "COM1" },
                    prj => ProjectControl.Instance.ProjectPortVarControl.AddNewUserLabel(out _, new DataVarLabel("Lamp", DataVarInfo.BitVar())), form);
                var devices = PanelField<ComboBox>(panel, "cmbDevice");
                PanelField<CheckBox>(panel, "chkUsrLabel").Checked = true;
                devices.SelectedIndex = devices.Items.Cast<PrjDev>().ToList().FindIndex(d => d.ID == 1);

                Assert.False(PanelField<CheckBox>(panel, "chkUsrLabel").Checked);
                Assert.Equal(new[] { "0x", "1x" }, PanelField<ComboBox>(panel, "cmbReg").Items.Cast<OuterDeviceRegInfo>().Select(r => r.RegName));
            }
        }

        [Fact]
        public void SearchPanelListsTheTagsOfADeviceAddressedByLabelsOnly()
        {
            // After the local device's registers, an Omron NJ lists its bit tags, and the picked
            // tag is given as an Omron label.
            using (var form = new Form())
            {
                var nj = new PrjDev { ID = 1, DbID = 60, ProtocolId = "OmronEIP", DeviceType = 2, DevName = "NJ", CommName = "Net1" };
                var panel = (Hmi.UI.UI.UserControls.RegSearchPanel)RegisterPanel(typeof(Hmi.UI.UI.UserControls.RegSearchPanel), nj,
                    prj => prj.PortVarsInfo.OmronEIPLabels[1] = new List<OmronEIPLabel>
                    {
                        new OmronEIPLabel { NodeName = "Start", DataType = VarDataTypes.Bit, DeviceID = 1 },
                        new OmronEIPLabel { NodeName = "Level", DataType = VarDataTypes.Word, DeviceID = 1 },
                    }, form);
                var devices = PanelField<ComboBox>(panel, "cmbDevice");
                devices.SelectedIndex = devices.Items.Cast<PrjDev>().ToList().FindIndex(d => d.ID == 1);

                Assert.Equal(new[] { "Start" }, PanelField<ComboBox>(panel, "cmbReg").Items.Cast<DataVarLabel>().Select(l => l.LabelName));
                var info = panel.GetVarInfos()[0];
                Assert.Equal(("Start", LabelUsedType.OmronEIPLabel), (info.UsedLabelName, info.UsedLabelType));
            }
        }

        [Fact]
        public void SecurityPageKeepsOneOfConfirmAndKeyDelay()
        {
            // Each control dialog loads its security settings into the panel and takes them back
            // on OK; confirm-before-operating and key delay exclude each other, the later wins.
            var prj = ProjectManager.Ins.NewProject();
            ProjectControl.SetInstance(prj);
            UIHelper.Ins.Project = prj;
            var panel = new SecurityPanel();
            panel.SetSecureProperty(new SecureUnit { IsOperatecfm = true, WaitTime = 7, IsKeydelay = true, DelayTime = 3 });

            var back = new SecureUnit();
            panel.GetSecureProperty(back, "Lamp0");

            Assert.False(back.IsOperatecfm);
            Assert.True(back.IsKeydelay);
            Assert.Equal(3, back.DelayTime);
            Assert.Equal(1, back.WaitTime);
        }

        [Fact]
        public void StylePickerOffersTheMatchingPicturesAndHandsBackTheChosenOneAtItsSize()
        {
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            // The control dialogs open the picker with a project open.
            ProjectControl.SetInstance(ProjectManager.Ins.NewProject());
            string folder = "Resource/Pic/Styles" + Guid.NewGuid().ToString("N");
            string dir = HMIEnv.Ins.AppRootDir + folder;
            Directory.CreateDirectory(dir);
            const string svg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"60\" height=\"20\"><rect width=\"60\" height=\"20\" fill=\"#336699\"/></svg>";
            foreach (var name in new[] { "T_02.svg", "T_01.svg", "X_01.svg" })
                File.WriteAllText(Path.Combine(dir, name), svg);
            try
            {
                using (var form = new TableStyleForm(new ResImageConfig { Size = new Size(120, 40) }, "T_??.svg", folder))
                {
                    form.Show();
                    var list = form.Controls.OfType<ListView>().Single();
                    Assert.Equal(new[] { "T_01", "T_02" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[1].Selected = true;
                    ((Button)form.AcceptButton).PerformClick();

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.EndsWith("T_02.svg", form.Config.Path);
                    Assert.Equal(new Size(120, 40), form.Config.Size);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TextPreviewKeepsTheLineBreaksOfTextHandedBackToIt()
        {
            // Text typed in the preview comes back with CRLF breaks, as a reopened dialog hands it in.
            var panel = new StringViewPanel();
            panel.TxtShown = "a\nb";
            panel.TxtShown = panel.TxtShown;
            Assert.Equal("a\r\nb", panel.TxtShown);
        }

        [Fact]
        public void HatchPickerSetToAStyleItReadGivesTheSameStyleBack()
        {
            var picker = new ComboBoxImageStyle { SelectedIndexEx = 7 };
            Assert.Equal(7, picker.SelectedIndexEx);
        }

        [Fact]
        public void CustomComboBoxWithAnObjectListReadsItsSelectedItemAndValue()
        {
            // An object list as DataSource, shown by one member and valued by another.
            var combo = new CustomComboBox { DisplayMember = "Width", ValueMember = "Height" };
            combo.DataSource = new List<Size> { new Size(3, 1), new Size(5, 2) };
            Assert.Equal(new object[] { 0, new Size(3, 1), "1" }, new object[] { combo.SelectedIndex, combo.SelectedItem, combo.SelectedValue });
        }

        [Fact]
        public void TableStylePanelGivesEveryMultiLanguagePartItsLanguagesAndKeepsSavedOnes()
        {
            // Title and column header use multi-language; only the title has saved per-language
            // styles (an older table has none). Turning the title off shows the column header.
            var styles = new List<Hmi.Project.Units.Style.StringStyle> { new Hmi.Project.Units.Style.StringStyle(), new Hmi.Project.Units.Style.StringStyle(), new Hmi.Project.Units.Style.StringStyle() };
            styles[0].MutiStyles = styles[0].CreateNew(8);
            styles[0].MutiStyles[1].Fonts.Size = 30;
            var panel = new Hmi.UI.UI.UserControls.TableStringStyle();
            panel.SetStyleAndHeight(styles, new List<int> { 20, 20, 20 }, true, true, true, true);
            panel.SetTitleUsed(false, 0);

            Assert.Equal(8, panel.GetStyle(1).MutiStyles.Count);
            Assert.Equal(30, panel.GetStyle(0).MutiStyles[1].Fonts.Size);
        }
    }

    /// <summary>File → New with a Mitsubishi FX5U over Ethernet and its labels, and the OPC UA server's variables exported.</summary>
    [Collection("main window")]
    public class UiNewProjectDevicesTests
    {
        private static List<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToList();

        /// <summary>Adds a device of the type on the panel's Net1 port of the page.</summary>
        private static PrjDev AddOnNet1(DeviceSelectPage page, string protocolId)
        {
            var tree = All(page).OfType<TreeView>().First();
            tree.SelectedNode = tree.Nodes["Net1"];
            All(page).OfType<Button>().First(b => b.Text == "添加设备").PerformClick();
            var types = All(page).OfType<ComboBox>().First();
            types.SelectedItem = types.Items.Cast<OuterDevice>().First(o => o.ProtocolId == protocolId);
            return page.GetSelectedDev();
        }

        [Fact]
        public void NewProjectWithAnFx5uOnEthernetKeepsItsLabelsAndExportsThemForOpcUa()
        {
            var user = new UiMain.User { PageName = "Start", File = "vars.xml" };
            var csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            File.WriteAllText(csv, "类,标签名,数据类型,常数,初始值,分配(软元件/标签),地址,注释\nVAR_GLOBAL,Start,BOOL,,,M10,,\nVAR_GLOBAL,Speed,INT,,,D100,,\nVAR_GLOBAL,Far,INT,,,D9000,,\n", Encoding.GetEncoding("GBK"));
            int imported = 0;
            PrjDev fx5u = null;
            string xml = null;
            UiMain.RunMain(dialog =>
            {
                if (!(dialog is NewProjectFrm) || xml != null) { user.Answer(dialog); return; }
                if (fx5u != null) return;
                var page = dialog.Controls.OfType<DeviceSelectPage>().Single();
                fx5u = AddOnNet1(page, "Mitsubishi_FX5U");
                var server = AddOnNet1(page, "OPCUA_SERVER");
                var labels = new List<DataVarLabel>();
                LabelImportController.GetImport(LabelProductType.Mitsubishi_FX5U).LoadLabelList(csv, fx5u, ref labels);
                imported = page.AddLabelsTemp(labels, fx5u);
                // The server's variable is the label Speed; the page exports the tree of the selected server device.
                var draft = (HMIProject)typeof(NewProjectFrm).GetField("draft", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                var root = new OpcuaServerTreeNodeBase(true) { NodeFullPath = Hmi.Project.ConstConfig.OSRootNodeName };
                root.SubBaseNodes = new List<OpcuaServerTreeNodeBase> { new OpcuaServerTreeNode(false) { NodeName = "Speed", DataVarRef = new DataVarIdRef(labels.First(l => l.LabelName == "Speed").DataVar) } };
                draft.PortVarsInfo.OpcuaServerTreeNodeBase[server.ID] = root;
                Directory.CreateDirectory(user.Dir);
                // From the message loop, so that the timer answers the save dialog.
                dialog.BeginInvoke((Action)(() =>
                {
                    All(page).OfType<Button>().First(b => b.Text == "导出XML").PerformClick();
                    xml = File.ReadAllText(Path.Combine(user.Dir, user.File));
                }));
            },
            main => UiMain.Click(main, "文件", "NewProject"),
            main => fx5u = ((HMIProject)UIHelper.Ins.Project).Devices.Single(d => d.ProtocolId == "Mitsubishi_FX5U" && d.ID == fx5u.ID));

            // The project as it was saved and opened: the FX5U on Net1 with the two labels in its registers.
            Assert.Equal(2, imported); // D9000 is past the FX5U's D registers: left out
            Assert.Equal("Net1", fx5u.CommName);
            Assert.Contains("BrowseName=\"1:Speed\"", xml);
        }
    }
}
