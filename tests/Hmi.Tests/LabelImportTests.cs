/*
 * Exercises LabelImportController.GetImport for each label product type. Each test hands the
 * importer a temporary export file (tab-separated text, GBK-encoded CSV or XML) and a PrjDev, then
 * checks the ImportReturn and the labels it fills through the ref list. Importers that resolve
 * register names read a device row and its registers from the SQLite database beside the program,
 * so DeviceRegisters writes those rows first under the device's DbID. Tests that reuse an id
 * rewrite the same rows. Later tests hand imported labels to DeviceSelectPage and, through its
 * OnOK, to the project, and one answers the address dialog with a timer to pick them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Data.Sqlite;
using Hmi.LabelImport;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The label import (001): the importer GetImport hands out for a device, and the results the panel checks.</summary>
    public class LabelImportTests
    {
        private static string Export(string text)
        {
            // A random file name in the temp folder keeps each call's export apart from every
            // other. The text is written as UTF-8, which the Omron and XML inputs here are read
            // from.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(path, text, Encoding.UTF8);
            return path;
        }

        /// <summary>
        /// Puts a device with its registers (name, min, max) into the device database beside the
        /// program, the table the GX and Siemens importers look registers up in.
        /// </summary>
        private static void DeviceRegisters(int id, string protocolId, params (string Name, int Min, int Max)[] regs)
        {
            // The path is made as ProjectDataBase makes it (the test host's base directory may lack
            // its trailing separator).
            var file = AppDomain.CurrentDomain.BaseDirectory + "HMI/hmi.db";
            // The HMI folder may not exist on a first run. CreateDirectory does nothing when it is
            // already there.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var db = new SqliteConnection("Data Source=" + file))
            {
                db.Open();
                var cmd = db.CreateCommand();
                // Both tables are created if missing, and then any rows under this id are deleted.
                // That makes each call replace the device and its register list rather than add to
                // them. The protocol id is written as both the device name and its ProtocolId.
                cmd.CommandText = "CREATE TABLE IF NOT EXISTS dev_factory_device(id INTEGER PRIMARY KEY, fid INTEGER, name TEXT, name_en TEXT, ProtocolId TEXT, portbits INTEGER, linktype INTEGER, isslave INTEGER, descript TEXT, devtype INTEGER, isused INTEGER);"
                                + "CREATE TABLE IF NOT EXISTS dev_regs(did INTEGER, rid INTEGER, reg_name TEXT, datatype TEXT, supportedtypes INTEGER, formate TEXT, min_addr INTEGER, max_addr INTEGER, BaseAddress INTEGER, BaseAddress1 INTEGER);"
                                + "DELETE FROM dev_factory_device WHERE id = $id; DELETE FROM dev_regs WHERE did = $id;"
                                + "INSERT INTO dev_factory_device(id, fid, name, ProtocolId, portbits, isslave, devtype, isused) VALUES ($id, 1, $p, $p, 1, 0, 0, 1);";
                cmd.Parameters.AddWithValue("$id", id);
                cmd.Parameters.AddWithValue("$p", protocolId);
                // The one command runs all the semicolon-separated statements with the same $id
                // and $p values.
                cmd.ExecuteNonQuery();
                // rid is the register's position in regs (0, 1, 2...). That is why the RegType
                // values the tests expect match the order the registers are given in, e.g. D is 1
                // after M.
                for (int i = 0; i < regs.Length; i++)
                {
                    var reg = db.CreateCommand();
                    // Every register is stored as a Word type with empty format and zero base
                    // addresses. Only the name and the min and max addresses vary.
                    reg.CommandText = "INSERT INTO dev_regs VALUES ($id, $rid, $name, 'Word', 188, '', $min, $max, 0, 0)";
                    reg.Parameters.AddWithValue("$id", id);
                    reg.Parameters.AddWithValue("$rid", i);
                    reg.Parameters.AddWithValue("$name", regs[i].Name);
                    reg.Parameters.AddWithValue("$min", regs[i].Min);
                    reg.Parameters.AddWithValue("$max", regs[i].Max);
                    reg.ExecuteNonQuery();
                }
            }
        }

        private static string GbkExport(string text)
        {
            // The GX Works exports are written in the GBK code page, so Chinese header and comment
            // text reaches the importer as those bytes.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            File.WriteAllText(path, text, Encoding.GetEncoding("GBK"));
            return path;
        }

        [Fact]
        public void GxWorks2ExportGivesLabelsOnTheDeviceRegistersAndSkipsBadRows()
        {
            // M runs 0..7679 and D 0..7999. D9000 therefore lies past the end of D, and P1 names
            // no register given here, so the test expects only the M10 and D100 rows to become
            // labels.
            DeviceRegisters(901, "Mitsubishi_FX3U_Test", ("M", 0, 7679), ("D", 0, 7999));
            var path = GbkExport("类,标签名,数据类型,常量,软元件,地址,注释,备注,系统标签的关联,系统标签名,属性\n"
                               + "VAR_GLOBAL,启动,BOOL,,M10,,启动按钮,,,,\n"
                               + "VAR_GLOBAL,Speed,INT,,D100,,速度,,,,\n"
                               + "VAR_GLOBAL,Far,INT,,D9000,,,,,,\n"
                               + "VAR_GLOBAL,Ptr,POINTER,,P1,,,,,,\n");
            var labels = new List<DataVarLabel>();
            var dev = new PrjDev { ID = 2, DbID = 901, ProtocolId = "Mitsubishi_FX3U_Test" };

            // The importer fills the list passed by ref and reports the outcome separately as an
            // ImportReturn.
            var result = LabelImportController.GetImport(LabelProductType.Mitsubishi_FX3U).LoadLabelList(path, dev, ref labels);

            Assert.True(result == ImportReturn.Success);
            Assert.Equal(2, labels.Count);
            // Labels keep file order. The BOOL on M10 comes first, with the address 10 taken after
            // the register letter.
            Assert.Equal("启动", labels[0].LabelName);
            Assert.Equal(10, labels[0].DataVar.Addr);
            // INT becomes a signed Word. RegType 1 is the rid DeviceRegisters gave D (M is 0), and
            // DevId comes from dev.ID (2), not from DbID (901).
            Assert.Equal((short)VarDataTypes.Word, labels[1].DataVar.DataType);
            Assert.Equal((short)DigitalFmts.Signed, labels[1].DataVar.DataFmt);
            Assert.Equal(100, labels[1].DataVar.Addr);
            Assert.Equal(1, labels[1].DataVar.RegType);
            Assert.Equal(2, labels[1].DataVar.DevId);
        }

        [Fact]
        public void GxWorks3ExportTakesTimerValuesFromTheTimerRegisterAndFailsWithoutRows()
        {
            DeviceRegisters(902, "Mitsubishi_FX5U_Test", ("TS", 0, 511), ("TN", 0, 511), ("D", 0, 7999));
            // The GX Works3 layout has more columns than GX Works2. The assignment column is sixth
            // and the comment column eighth, as the rows below place T5, D20 and the comment.
            var header = "类,标签名,数据类型,常数,初始值,分配(软元件/标签),地址,注释,注释2,注释3,注释4,注释5,备注,系统标签的关联,系统标签名,属性\n";
            var path = GbkExport(header
                               + "VAR_GLOBAL,T1,WORD,,,T5,,,,,,,,,,\n"
                               + "VAR_GLOBAL,Count,DINT,,,D20,,计数,,,,,,,,\n");
            var labels = new List<DataVarLabel>();
            var dev = new PrjDev { ID = 4, DbID = 902, ProtocolId = "Mitsubishi_FX5U_Test" };
            var import = LabelImportController.GetImport(LabelProductType.Mitsubishi_FX5U);

            Assert.True(import.LoadLabelList(path, dev, ref labels) == ImportReturn.Success);
            // The test expects T5 on a WORD label to resolve to TN at rid 1, not TS at rid 0, with
            // address 5.
            Assert.Equal(1, labels[0].DataVar.RegType);
            Assert.Equal(5, labels[0].DataVar.Addr);
            // DINT gives a DWord, and the description comes from the comment column of that row.
            Assert.Equal((short)VarDataTypes.DWord, labels[1].DataVar.DataType);
            Assert.Equal("计数", labels[1].Description);

            var none = new List<DataVarLabel>();
            // A file holding only the header yields no rows, and the importer then reports
            // something other than Success.
            Assert.True(import.LoadLabelList(GbkExport(header), dev, ref none) != ImportReturn.Success);
        }

        [Theory]
        [InlineData(LabelProductType.Mitsubishi_FX3U, "类,标签名,数据类型,常量,软元件,地址,注释,备注,系统标签的关联,系统标签名,属性", ",,D10,,,,,,", ",,D20,,,,,,")]
        [InlineData(LabelProductType.Mitsubishi_FX5U, "类,标签名,数据类型,常数,初始值,分配(软元件/标签),地址,注释,注释2,注释3,注释4,注释5,备注,系统标签的关联,系统标签名,属性", ",,,D10,,,,,,,,,,", ",,,D20,,,,,,,,,,")]
        public void GxWorksRealAndTimeRowsGiveTwoWordLabels(LabelProductType product, string header, string tempRest, string delayRest)
        {
            // The device id and protocol id are derived from the product, so each theory case
            // writes its own device rows with a single D register.
            DeviceRegisters(906 + (int)product, "Mitsubishi_Test_" + product, ("D", 0, 7999));
            // Each row is the class, name and type followed by the rest of the row. The rest puts
            // D10 or D20 in the device column of that layout: fifth for FX3U, sixth for FX5U.
            var path = GbkExport(header + "\n" + "VAR_GLOBAL,Temp,REAL" + tempRest + "\n" + "VAR_GLOBAL,Delay,TIME" + delayRest + "\n");
            var labels = new List<DataVarLabel>();
            var dev = new PrjDev { ID = 2, DbID = 906 + (int)product, ProtocolId = "Mitsubishi_Test_" + product };

            Assert.True(LabelImportController.GetImport(product).LoadLabelList(path, dev, ref labels) == ImportReturn.Success);
            // REAL and TIME both become DWord values with Count 4. They differ only in format:
            // Float for REAL and Signed for TIME.
            Assert.Equal((4, (short)VarDataTypes.DWord, (short)DigitalFmts.Float), (labels[0].DataVar.Count, labels[0].DataVar.DataType, labels[0].DataVar.DataFmt));
            Assert.Equal((4, (short)VarDataTypes.DWord, (short)DigitalFmts.Signed), (labels[1].DataVar.Count, labels[1].DataVar.DataType, labels[1].DataVar.DataFmt));
        }

        [Fact]
        public void OmronTagExportGivesLabelsOfItsTypesAndSkipsUnknownTypes()
        {
            // The Omron export is tab-separated under the header Name, Notes, DataType, Address,
            // Comment. MY_STRUCT is not one of the types mapped, so the test expects that row to
            // be skipped and two labels to remain.
            var path = Export("Name\tNotes\tDataType\tAddress\tComment\n"
                            + "Start\t\tBOOL\t\tstart button\n"
                            + "Speed\t\tDINT\t\tmotor speed\n"
                            + "Pos\t\tMY_STRUCT\t\t\n");
            var labels = new List<OmronEIPLabel>();

            // No database rows are written for this device. Only ID is set, and the test expects
            // it on each label as DeviceID.
            var result = LabelImportController.GetImport(LabelProductType.OmronEIP).LoadLabelList(path, new PrjDev { ID = 3 }, ref labels);

            Assert.True(result == ImportReturn.Success);
            Assert.Equal(2, labels.Count);
            Assert.Equal("Start", labels[0].NodeName);
            Assert.Equal(VarDataTypes.Bit, labels[0].DataType);
            Assert.Equal(VarDataTypes.DWord, labels[1].DataType);
            Assert.Equal(DigitalFmts.Signed, labels[1].DataFmt);
            Assert.Equal(3, labels[1].DeviceID);
        }

        [Fact]
        public void OmronExportWithWrongHeaderFails()
        {
            // This header lacks the expected columns, so the import is not a Success and the list
            // stays empty.
            var path = Export("Name\tType\tComment\nStart\tBOOL\t\n");
            var labels = new List<OmronEIPLabel>();

            var result = LabelImportController.GetImport(LabelProductType.OmronEIP).LoadLabelList(path, new PrjDev(), ref labels);

            Assert.True(result != ImportReturn.Success);
            Assert.Empty(labels);
        }

        /// <summary>
        /// The logic file holds a BOOL on M10 and an INT array whose own mapAddress is empty but
        /// whose two elements map D200 and D201. It also holds a STRING on D300. A later test
        /// breaks the keep attributes to make the file unreadable.
        /// </summary>
        private const string Logic = "<HMI_Label><Header><Version>1.0</Version><ProjectName>P</ProjectName></Header>"
            + "<Table plc=\"XD3\" name=\"Main\">"
            + "<Variable name=\"Run\" type=\"BOOL\" keep=\"false\" mapAddress=\"M10\" comment=\"run\" />"
            + "<Variable name=\"Arr\" type=\"INT\" keep=\"true\" mapAddress=\"\">"
            + "<Element name=\"Arr[0]\" type=\"INT\" keep=\"true\" mapAddress=\"D200\" /><Element name=\"Arr[1]\" type=\"INT\" keep=\"true\" mapAddress=\"D201\" />"
            + "</Variable>"
            + "<Variable name=\"Txt\" type=\"STRING\" keep=\"false\" mapAddress=\"D300\" />"
            + "</Table><CRC16>0</CRC16></HMI_Label>";

        [Fact]
        public void XdLogicFileGivesAPouTreeOnTheDeviceRegisters()
        {
            DeviceRegisters(903, "Peltaro_XD_Test", ("M", 0, 7999), ("D", 0, 7999));
            var dev = new PrjDev { ID = 5, DbID = 903, ProtocolId = "Peltaro_XD_Test" };
            var pous = new List<PouLabel>();

            // The POU importer builds a tree: one PouLabel per Variable, with array elements as
            // SubLabels. Each element's NodePath joins parent and element names with a dot.
            var result = LabelImportController.GetImport(LabelProductType.Peltaro_XD_TCP_POU).LoadLabelList(Export(Logic), dev, ref pous);

            Assert.True(result == ImportReturn.Success);
            Assert.Equal(3, pous.Count);
            Assert.Equal((short)VarDataTypes.Bit, pous[0].DataVarInfo.DataType);
            Assert.Equal(10, pous[0].DataVarInfo.Addr);
            Assert.True(pous[1].IsArray);
            Assert.Equal(201, pous[1].SubLabels[1].DataVarInfo.Addr);
            Assert.Equal("Arr.Arr[1]", pous[1].SubLabels[1].NodePath);
            // The STRING variable gets a node but no DataVarInfo, although it has a mapAddress.
            Assert.Null(pous[2].DataVarInfo);
        }

        [Fact]
        public void XdLogicFileGivesALabelForEachLeafVariableAndABadFileThrows()
        {
            DeviceRegisters(903, "Peltaro_XD_Test", ("M", 0, 7999), ("D", 0, 7999));
            var dev = new PrjDev { ID = 5, DbID = 903, ProtocolId = "Peltaro_XD_Test" };
            var labels = new List<DataVarLabel>();
            // The Modbus TCP importer flattens the same file into leaves only. The array is
            // replaced by its elements, named parent.element, and the STRING gives no label.
            var import = LabelImportController.GetImport(LabelProductType.Peltaro_XD_ModbusTCP);

            Assert.True(import.LoadLabelList(Export(Logic), dev, ref labels) == ImportReturn.Success);
            Assert.Equal(new[] { "Run", "Arr.Arr[0]", "Arr.Arr[1]" }, labels.ConvertAll(l => l.LabelName));
            Assert.Equal(1, labels[2].DataVar.RegType);

            var bad = new List<DataVarLabel>();
            // With keep="no" the boolean attribute cannot be read. The exception escapes
            // LoadLabelList instead of becoming a failed ImportReturn, and ThrowsAny also accepts
            // types derived from InvalidOperationException.
            Assert.ThrowsAny<InvalidOperationException>(() => import.LoadLabelList(Export(Logic.Replace("keep=\"false\"", "keep=\"no\"")), dev, ref bad));
        }

        [Fact]
        public void ImporterWithoutResultOrWithFailureIsNotSuccess()
        {
            var labels = new List<DataVarLabel>();

            // The file named here does not exist. Neither the importer for plain Peltaro_XD nor
            // the one for NULL reports Success.
            Assert.True(LabelImportController.GetImport(LabelProductType.Peltaro_XD).LoadLabelList("none.csv", new PrjDev(), ref labels) != ImportReturn.Success);
            Assert.True(LabelImportController.GetImport(LabelProductType.NULL).LoadLabelList("none.csv", new PrjDev(), ref labels) != ImportReturn.Success);
        }

        [Fact]
        public void DeviceOfAnImportableProtocolGetsTheImportPanel()
        {
            // The factory returns the import panel for protocols with an importer (Mitsubishi,
            // CODESYS, XD POU) and null for ModbusRtu. Its second argument is null throughout.
            Assert.IsType<LanelImportPanel>(DevSpecialSetFactory.GetDevSpecialSet(new PrjDev { ProtocolId = "Mitsubishi_FX3U" }, null));
            Assert.IsType<LanelImportPanel>(DevSpecialSetFactory.GetDevSpecialSet(new PrjDev { ProtocolId = "CODESYS_V3_PLCHandler" }, null));
            Assert.IsType<LanelImportPanel>(DevSpecialSetFactory.GetDevSpecialSet(new PrjDev { ProtocolId = "Peltaro_XD_TCP_POU" }, null));
            Assert.Null(DevSpecialSetFactory.GetDevSpecialSet(new PrjDev { ProtocolId = "ModbusRtu" }, null));
        }

        [Fact]
        public void LabelsImportedOnTheDevicesPageJoinTheProjectVariablesOnOk()
        {
            // Here the protocol id is the real "Mitsubishi_FX3U" and not a test name.
            DeviceRegisters(905, "Mitsubishi_FX3U", ("M", 0, 7679), ("D", 0, 7999));
            var prj = HMIProject.New("");
            var dev = new PrjDev { ID = 1, DbID = 905, ProtocolId = "Mitsubishi_FX3U", CommName = "COM1" };
            prj.projectDevice.Devs[1] = dev;
            var page = new DeviceSelectPage(prj);
            var labels = new List<DataVarLabel>();
            // The labels are imported against dev before the page receives them, so each already
            // carries dev.ID as DevId.
            LabelImportController.GetImport(LabelProductType.Mitsubishi_FX3U).LoadLabelList(GbkExport("类,标签名,数据类型,常量,软元件,地址,注释,备注,系统标签的关联,系统标签名,属性\n"
                + "VAR_GLOBAL,启动,BOOL,,M10,,,,,,\nVAR_GLOBAL,Speed,INT,,D100,,,,,,\n"), dev, ref labels);

            // AddLabelsTemp returns how many labels it took (2) but only holds them. The project's
            // user labels stay empty until OnOK adds them, keyed by label name.
            Assert.Equal(2, page.AddLabelsTemp(labels, dev));
            Assert.Empty(prj.PortVarsInfo.UserDefineDatavarLabels);
            page.OnOK();
            Assert.Equal((short)VarDataTypes.Bit, prj.PortVarsInfo.UserDefineDatavarLabels["启动"].DataVar.DataType);
            Assert.Equal(1, prj.PortVarsInfo.UserDefineDatavarLabels["Speed"].DataVar.DevId);
        }

        /// <summary>
        /// Opens the address dialog of the panel as its button does, picks the device (null: keeps the
        /// one shown), drops the label list down (its label picker, closed again) and presses OK;
        /// the other forms that opened on the way are listed in closed.
        /// </summary>
        private static DataVarInfo Pick(Hmi.UI.GeneralAddrPanel panel, PrjDev dev, List<string> closed)
        {
            // Ensures only the first address dialog seen is answered. Later ticks keep closing
            // other forms but leave the dialog to the OK already queued.
            bool answered = false;
            // A Windows Forms timer ticks on the message loop of the test thread. That loop only
            // runs while the dialog opened by BtnAddr_Click is showing, so the handler works
            // inside that dialog's lifetime.
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    // The forms are copied to a list first because Close changes
                    // Application.OpenForms during the loop.
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                    {
                        // Every other open form, such as the label picker, is recorded by type
                        // name in opening order and closed. The caller compares these names at the
                        // end.
                        if (!(f is Hmi.Units.CommUI.SettingForms.SetAddress.SetAddressInfo)) { closed.Add(f.GetType().Name); f.Close(); }
                        else if (!answered)
                        {
                            answered = true;
                            // After this tick returns, so that the timer answers the forms it opens too.
                            f.BeginInvoke((Action)(() =>
                            {
                                try
                                {
                                    // Controls.Find searches nested controls as well, so the combo
                                    // boxes are found wherever they sit in the dialog.
                                    var devices = (System.Windows.Forms.ComboBox)f.Controls.Find("cmbDevice", true)[0];
                                    // Selects the entry whose ID matches dev. With null the dialog
                                    // keeps the device it shows.
                                    if (dev != null) devices.SelectedIndex = devices.Items.Cast<PrjDev>().ToList().FindIndex(d => d.ID == dev.ID);
                                    var labels = (System.Windows.Forms.ComboBox)f.Controls.Find("cmbRegister", true)[0];
                                    // Dropping the register list down and up again opens the label
                                    // picker. The timer's next tick closes that picker and records
                                    // its name.
                                    labels.DroppedDown = true;
                                    labels.DroppedDown = false;
                                }
                                finally
                                {
                                    ((System.Windows.Forms.Button)typeof(Hmi.UI.Forms.HMIBaseForm).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
                                }
                            }));
                        }
                    }
                };
                answer.Start();
                // BtnAddr_Click is private, so it is invoked by reflection with a null sender, as
                // the button would. It returns once OK has closed the dialog, and the timer is
                // disposed when the using block ends.
                typeof(Hmi.UI.GeneralAddrPanel).GetMethod("BtnAddr_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
            }
            // The address the dialog left in the panel is the result.
            return panel.GetAddrInfo();
        }

        [Fact]
        public void ImportedOmronAndXdPouLabelsArePickedInTheAddressDialog()
        {
            // Two devices share one network: an Omron NJ with no registers written by this test,
            // and the XD POU device on rows 903.
            DeviceRegisters(903, "Peltaro_XD_Test", ("M", 0, 7999), ("D", 0, 7999));
            var prj = HMIProject.New("");
            var nj = new PrjDev { ID = 1, DbID = 60, ProtocolId = "OmronEIP", DeviceType = 2, DevName = "NJ", CommName = "Net1" };
            var xd = new PrjDev { ID = 2, DbID = 903, ProtocolId = "Peltaro_XD_TCP_POU", DeviceType = 9, DevName = "XD", CommName = "Net1" };
            prj.projectDevice.Devs[1] = nj;
            prj.projectDevice.Devs[2] = xd;
            var page = new DeviceSelectPage(prj);
            var tags = new List<OmronEIPLabel>();
            // The Omron tags and XD POUs are imported, handed to the page and joined to prj by
            // OnOK before any dialog opens.
            LabelImportController.GetImport(LabelProductType.OmronEIP).LoadLabelList(Export("Name\tNotes\tDataType\tAddress\tComment\nStart\t\tBOOL\t\t\nLevel\t\tINT\t\t\n"), nj, ref tags);
            var pous = new List<PouLabel>();
            LabelImportController.GetImport(LabelProductType.Peltaro_XD_TCP_POU).LoadLabelList(Export(Logic), xd, ref pous);
            page.AddLabelsTemp(tags, nj);
            page.AddLabelsTemp(pous, xd);
            page.OnOK();
            // Both the core's current project and the ProjectControl instance are set to prj here.
            // They are reset in finally so later tests do not see this project.
            Hmi.Core.HMICore.Ins.Project = prj;
            Hmi.Project.Control.ProjectControl.SetInstance(prj);
            var closed = new List<string>();
            // The panel accepts Bit only, so on the NJ the test expects the BOOL Start. A panel
            // taking Word and DWord picks the INT Level.
            var lamp = new Hmi.UI.GeneralAddrPanel { DataTypeAttributes = "Bit" };
            try
            {
                Assert.Equal("Start", Pick(lamp, nj, closed).UsedLabelName);
                Assert.Equal("Level", Pick(new Hmi.UI.GeneralAddrPanel { DataTypeAttributes = "Word,DWord" }, nj, closed).UsedLabelName);
                // On the XD device the pick is the POU label Run at address 10, marked
                // UsedPouLabel.
                var run = Pick(lamp, xd, closed);
                Assert.Equal(("Run", 10, LabelUsedType.UsedPouLabel), (run.UsedLabelName, run.Addr, run.UsedLabelType));
                // The same panel is reused with null, so the device it shows is still XD from the
                // previous pick, and Run comes back again.
                Assert.Equal("Run", Pick(lamp, null, closed).UsedLabelName);
                // Each pick closed exactly one picker: the Omron one for both NJ picks and the POU
                // one for both XD picks.
                Assert.Equal(new[] { "OMRONEIP", "OMRONEIP", "PouSelectPanel", "PouSelectPanel" }, closed);
            }
            finally
            {
                Hmi.Project.Control.ProjectControl.RemoveInstance();
                Hmi.Core.HMICore.Ins.Project = null;
            }
        }

        [Fact]
        public void TiaPortalDbExportGivesLabelsInTheDbOfTheDevice()
        {
            // DB5 is rid 1 after M. The block number 5 in the XML is what ties the members to that
            // register.
            DeviceRegisters(904, "Siemens_S71200", ("M", 0, 65535), ("DB5", 0, 65535));
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path, "<Document><SW.Blocks.GlobalDB><AttributeList><Interface><Sections><Section Name=\"Static\">"
                                  + "<Member Name=\"Run\" Datatype=\"Bool\" /><Member Name=\"Speed\" Datatype=\"Int\" /><Member Name=\"Total\" Datatype=\"DInt\" />"
                                  + "</Section></Sections></Interface><Number>5</Number></AttributeList></SW.Blocks.GlobalDB></Document>");
            var labels = new List<DataVarLabel>();
            var dev = new PrjDev { ID = 6, DbID = 904, ProtocolId = "Siemens_S71200" };

            var result = LabelImportController.GetImport(LabelProductType.Siemens_S71200).LoadLabelList(path, dev, ref labels);

            Assert.True(result == ImportReturn.Success);
            // Members keep file order and each gets a byte address. The Bool takes bytes 0..1,
            // Speed is at 2, and Total, a DInt, is at 4 as a DWord.
            Assert.Equal(new[] { "Run", "Speed", "Total" }, labels.ConvertAll(l => l.LabelName));
            Assert.All(labels, l => Assert.Equal(1, l.DataVar.RegType));
            Assert.Equal((short)VarDataTypes.Bit, labels[0].DataVar.DataType);
            Assert.Equal(2, labels[1].DataVar.Addr);
            Assert.Equal((short)VarDataTypes.DWord, labels[2].DataVar.DataType);
            Assert.Equal(4, labels[2].DataVar.Addr);
        }

        [Fact]
        public void TiaPortalBoolArrayElementsGetTheirByteAndBitAndTheNextMemberFollowsTheArray()
        {
            // DB7 is the only register here, so RegType would be 0.
            DeviceRegisters(908, "Siemens_S71200", ("DB7", 0, 65535));
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path, "<Document><SW.Blocks.GlobalDB><AttributeList><Interface><Sections><Section Name=\"Static\">"
                                  + "<Member Name=\"Speed\" Datatype=\"Int\" /><Member Name=\"Flags\" Datatype=\"Array[0..9] of Bool\" /><Member Name=\"Total\" Datatype=\"DInt\" />"
                                  + "</Section></Sections></Interface><Number>7</Number></AttributeList></SW.Blocks.GlobalDB></Document>");
            var labels = new List<DataVarLabel>();
            var dev = new PrjDev { ID = 6, DbID = 908, ProtocolId = "Siemens_S71200" };

            Assert.True(LabelImportController.GetImport(LabelProductType.Siemens_S71200).LoadLabelList(path, dev, ref labels) == ImportReturn.Success);
            // Speed fills bytes 0..1, then the ten Flags take byte 2 bits 0..7 and byte 3 bits
            // 0..1. So Flags[9] is byte 3, bit 1, and Total follows at byte 4. Index 11 is Total
            // because labels 1..10 are the flags.
            Assert.Equal(("Flags[0]", 2, 0), (labels[1].LabelName, labels[1].DataVar.Addr, labels[1].DataVar.Addr2));
            Assert.Equal(("Flags[9]", 3, 1), (labels[10].LabelName, labels[10].DataVar.Addr, labels[10].DataVar.Addr2));
            Assert.Equal(("Total", 4), (labels[11].LabelName, labels[11].DataVar.Addr));
        }

        [Fact]
        public void CodeSysTypesWithAnArrayNodeWithoutBaseTypeAndItsRangeInTheDefaultNamespaceAreRead()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // Every element sits in the default namespace urn:codesys. The PLC_PRG array gives its
            // element type only as Type, with no BaseType, plus a 0..9 range.
            File.WriteAllText(path, "<Symbols xmlns=\"urn:codesys\"><ST770025><Struct><Types>"
                                  + "<Int><TypeClass>Simple</TypeClass><BaseType>INT</BaseType><NativeSize>2</NativeSize></Int>"
                                  + "<PLC_PRG><TypeClass>Array</TypeClass><AliasedType>PLC_PRG</AliasedType><AliasedIecName>PLC_PRG</AliasedIecName>"
                                  + "<Type>INT</Type><Range><Min>0</Min><Max>9</Max></Range></PLC_PRG>"
                                  + "</Types></Struct></ST770025></Symbols>");
            // The root node names INT as its base type, and Deserialize fills this node through
            // ref.
            var tree = new CodeSysVarLabel { NodeName = "Root", BaseType = "INT" };

            Hmi.LabelImport.CodeSys.CodeSysImportHelper.Ins.Deserialize("PCLinkCodeSys", path, new PrjDev(), ref tree);

            // The test expects the root to take the TypeClass of the INT type in the file.
            Assert.Equal("Simple", tree.TypeClass);
            // Arrays is a private field of the singleton helper, read by reflection. Its first
            // array's first range holds the file's Min 0 and Max 9.
            var arrays = (List<Hmi.LabelImport.CodeSys.CodeSysTypeArray>)typeof(Hmi.LabelImport.CodeSys.CodeSysImportHelper)
                .GetField("Arrays", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Hmi.LabelImport.CodeSys.CodeSysImportHelper.Ins);
            Assert.Equal((0, 9), (arrays[0].Ranges[0].MinRange, arrays[0].Ranges[0].MaxRange));
        }
    }
}
