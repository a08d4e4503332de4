/*
 * Sets up the HMI data and scratch project folders the wizard code reads, then checks four things.
 * A panel model that supports OPC UA server and CodeSys keeps such devices through save and
 * reopen. OPC UA server variables go from CSV into a group and points on device registers and back
 * out as the same rows. The devices page keeps an added Omron device's kind. A template with an
 * unreadable system window leaves the project's windows as they are. The tests share the
 * ProjectManager and ProjectControl singletons, so each one sets up its own project first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Var;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.UI.Forms.General.NewProject.Prj.OPCUAServer;
using Hmi.UI.Service.Sqlite;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The new-project side of 014: the panel model the wizard offers (its CodeSys and OPC UA
    /// server support, from hmi.db), and the OPC UA server variables imported from and exported
    /// to CSV.
    /// </summary>
    public class UiNewProjectTests
    {
        // The data is copied where BaseDirectory + "HMI\\..." points under the test host (see ProjectTests).
        static UiNewProjectTests()
        {
            var b = AppDomain.CurrentDomain.BaseDirectory;
            // When the base directory ends with "/", Path.Combine and plain concatenation give the
            // same path, so there is nothing to copy.
            if (b.EndsWith("/")) return;
            foreach (var file in Directory.GetFiles(Path.Combine(b, "HMI"), "*", SearchOption.AllDirectories))
            {
                // Keeps the part of each path after the HMI folder and appends it to BaseDirectory
                // + "HMI" as a string, the way the data readers build the path.
                var target = b + "HMI" + file.Substring(Path.Combine(b, "HMI").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        private static string NewRoot()
        {
            // The "N" GUID format gives 32 hex digits with no dashes, so every call gets a fresh,
            // empty folder.
            var root = Path.Combine(Path.GetTempPath(), "hmi-np-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            ProjectManager.Ins.InitFileModule(new List<string> { root }, 2);
            // Later saves and loads work in this new workplace, so call this before NewProject.
            HMIBaseTool.Ins.Env.TemporaryPrjPath = ProjectManager.Ins.FModule.NewWorkPlace();
            return root;
        }

        [Fact]
        public void OpcuaServerAndCodeSysDevicesOfASupportingModelStayWhenTheProjectIsReopened()
        {
            var root = NewRoot();
            new ScreenSeriesHelper(); // it sets the database path its static readers use
            // First throws if hmi.db has no such model, so a missing model fails here rather than
            // in the asserts.
            var model = ScreenSeriesHelper.GetHmiDescs().First(d => d.ScreenModel == "TS3-700-E");
            Assert.True(model.IsSupportOpcuaServer);
            Assert.True(model.IsSupportCodeSys);
            var pm = ProjectManager.Ins;
            var prj = pm.NewProject();
            prj.Setting.SelSeries = model;
            // Devs is keyed by device ID, and each key matches the ID in its PrjDev.
            prj.projectDevice.Devs[1] = new PrjDev { ID = 1, DbID = 40, DevName = "UA", ProtocolId = "OPCUA_SERVER", CommName = "Net1" };
            prj.projectDevice.Devs[2] = new PrjDev { ID = 2, DbID = 70, DevName = "XS3", ProtocolId = "CodeSys_XS3", DeviceType = 1, CommName = "Net1" };
            ProjectControl.SetInstance(prj);
            var file = Path.Combine(root, "p.xjp");
            Assert.True(pm.Save(prj, file));
            // Closing and opening again makes the load below read what Save wrote, not what is
            // still in memory.
            pm.FModule.Close();

            pm.FModule.Open(file);
            // Points the environment at the reopened workplace, as NewRoot does for a new one,
            // before loading from it.
            HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.WorkPlacePath;
            var back = pm.Load(pm.FModule.WorkPlacePath);

            Assert.True(back.projectDevice.Devs[1].IsOpcuaServerDevice);
            Assert.True(back.projectDevice.Devs[2].IsCodeSysDevice);
        }

        /// <summary>
        /// Has 23 columns: the four node columns, the same eight-column register block twice, then
        /// the trigger, read and write columns.
        /// </summary>
        private const string Header = "根节点,群组节点,数据点名称,寄存器类型,数据规格,设备,寄存器名称,寄存器地址,偏移量,读地址站号,字节数,数据格式,数据规格,设备,寄存器名称,寄存器地址,偏移量,读地址站号,字节数,数据格式,触发寄存器类型,数据读取,数据写入\n";

        private static string Csv(string rows)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            // The header ends in "\n", so the rows start on the second line.
            File.WriteAllText(path, Header + rows);
            return path;
        }

        [Fact]
        public void OpcuaServerCsvGivesGroupsAndPointsOnDeviceRegistersAndGoesBackOutAsTheSameRows()
        {
            NewRoot();
            var prj = ProjectManager.Ins.NewProject();
            prj.projectDevice.Devs[1] = new PrjDev { ID = 1, DbID = 30, DevName = "FX5U", ProtocolId = "Mitsubishi_FX5U", StaNo = 1, CommName = "Net1" };
            ProjectControl.SetInstance(prj);
            // Each row fills the first register block and leaves the second block's eight fields
            // empty. Count is a Word at D100 and Lamp is a Bit at M5, both on the FX5U.
            var rows = "Objects,Line1,Count,1,Word,FX5U,D,100,-1,1,2,Signed,,,,,,,,,None|null,Readable On,Writable On\n"
                     + "Objects,Line1,Lamp,0,Bit,FX5U,M,5,-1,1,1,Unsigned,,,,,,,,,None|null,Readable On,Writable Off\n";

            var result = OpcuaServerExport.ImportCSV(Csv(rows));

            Assert.True(result.Success, result.Msg);
            var points = result.Resut.Values.OfType<OpcuaServerTreeNode>().ToList();
            Assert.Equal(new[] { "Count", "Lamp" }, points.Select(p => p.NodeName));
            Assert.Equal(100, points[0].DataVarRef.VarInfo.Addr);
            // The root and group columns are joined with "|" to form the parent path.
            Assert.Equal("Objects|Line1", points[1].NodeParentPath);
            var group = result.Resut.Values.Single(n => n.IsGroup && !n.IsRoot);
            var outFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            // The export takes the group node and the points as one flat list.
            Assert.True(OpcuaServerExport.ExportCSV(new List<OpcuaServerTreeNodeBase> { group }.Concat(points).ToList(), outFile).Success);
            Assert.Contains("Objects,Line1,Count,1,Word,FX5U,D,100,-1,1,2,Signed", File.ReadAllText(outFile));

            // Only the Count row contains ",100,", so only its address becomes 99999. The result's
            // Index is checked as 1.
            var outOfRange = OpcuaServerExport.ImportCSV(Csv(rows.Replace(",100,", ",99999,")));
            Assert.False(outOfRange.Success);
            Assert.Equal(1, outOfRange.Index);
            // The same Lamp row, but with "?" in its name, is refused as a whole.
            Assert.False(OpcuaServerExport.ImportCSV(Csv("Objects,Line1,Lamp?,0,Bit,FX5U,M,5,-1,1,1,Unsigned,,,,,,,,,None|null,Readable On,Writable Off\n")).Success);
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each control before its children.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control sub in c.Controls)
            {
                yield return sub;
                foreach (var deeper in All(sub)) yield return deeper;
            }
        }

        [Fact]
        public void DeviceAddedOnTheDevicesPageKeepsItsKindSoAnOmronDeviceImportsTags()
        {
            new ScreenSeriesHelper();
            var prj = HMIProject.New("");
            prj.Setting.SelSeries = ScreenSeriesHelper.GetHmiDescs()[0];
            var page = new DeviceSelectPage(prj);
            page.Show(); // a button clicks only when it can be selected
            var tree = All(page).OfType<System.Windows.Forms.TreeView>().Single();
            // Adding works on the selected port node, so Net1 is selected first.
            tree.SelectedNode = tree.Nodes["Net1"];
            var kinds = All(page).OfType<System.Windows.Forms.ComboBox>().First();
            // Single fails the test if the kinds list does not have exactly one OmronEIP entry.
            kinds.SelectedItem = kinds.Items.Cast<OuterDevice>().Single(o => o.ProtocolId == "OmronEIP");
            All(page).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "添加设备").PerformClick();

            Assert.True(page.GetSelectedDev().IsOmronEIP);
            // The device reaches prj.projectDevice only when OnOK is called.
            page.OnOK();
            Assert.Equal(2, prj.projectDevice.Devs.Values.Single(d => d.ProtocolId == "OmronEIP").DeviceType);
        }

        [Fact]
        public void DamagedTemplateLeavesTheProjectsSystemWindowsInPlace()
        {
            // A model's template whose system window entry does not read: nothing is updated or removed.
            var template = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xjtmp");
            // The writer is disposed before the archive, so the entry is written out before the
            // zip is closed.
            using (var zip = System.IO.Compression.ZipFile.Open(template, System.IO.Compression.ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("PageScreens/25001").Open()))
                w.Write("{ damaged");
            var prj = ProjectManager.Ins.NewProject();
            prj.Setting.SelSeries = new Hmi.Project.Modules.Units.NewPrjModel.HMIDesc { TemplateName = template };
            ProjectControl.SetInstance(prj);
            // The window number matches the entry name, so the comparison reaches the unreadable
            // entry.
            ProjectControl.Instance.ProjectPagesControl.AddWindow(new Hmi.Project.Units.HMIWindow { WinName = "Sys" }, 25001);

            using (var form = new Hmi.UI.Forms.General.NewProject.UpdateTemplateForm(prj))
                Assert.True(form.CompareToTemplate(prj));
        }
    }
}
