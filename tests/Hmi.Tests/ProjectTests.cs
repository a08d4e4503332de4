/*
 * Exercises the project model through the singletons ProjectManager.Ins and ProjectControl and the
 * page, resource, system-set and port-variable controls. The main round trip builds a project,
 * saves it to a .xjp file, closes the work folder and loads it back, then checks what survived.
 * Because these objects are shared, NewRoot sets the file module on a fresh temp root, tests set
 * the current project instance themselves, and the changed-page tests clear their marks first. The
 * static constructor copies the program's data folders to where the project code's paths land
 * under the test host. Other tests cover version reading, page numbering, label renaming and
 * shared resource files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DAO;
using Hmi.Project.Modules;
using Hmi.Project.Service;
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The project model (011) through ProjectManager and ProjectControl, as the editor's commands
    /// call them. The project code writes paths with '\', so these run with MONO_IOMAP=all.
    /// </summary>
    public class ProjectTests
    {
        /// <summary>
        /// The project code finds its data at BaseDirectory + "HMI\\..." (the picture library at "source\\...", the macro template at "template/..."), which under the test host
        /// lacks the trailing '/', so the data is copied where those paths then point.
        /// </summary>
        static ProjectTests()
        {
            var b = AppDomain.CurrentDomain.BaseDirectory;
            // A base directory ending in '/' already joins correctly with "HMI\\...", so nothing
            // is copied.
            if (b.EndsWith("/")) return;
            foreach (var dir in new[] { "HMI", "source", "template" })
            foreach (var file in Directory.GetFiles(Path.Combine(b, dir), "*", SearchOption.AllDirectories))
            {
                // The target joins base and folder without a separator. A base of "/x/bin" gives
                // "/x/binHMI/...", which is where BaseDirectory + "HMI\\..." points.
                var target = b + dir + file.Substring(Path.Combine(b, dir).Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Overwrite is on so a second run replaces earlier copies.
                File.Copy(file, target, true);
            }
        }

        private static string TempDir()
        {
            // The "N" format gives 32 hex digits with no dashes, so each call makes a folder of
            // its own.
            var root = Path.Combine(Path.GetTempPath(), "hmi-prj-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            return root;
        }

        private static string NewRoot()
        {
            // Without the mapping the project's "dir\\file" paths miss, and the loader's error box
            // would wait for a click.
            Assert.True(Type.GetType("Mono.Runtime") == null || Environment.GetEnvironmentVariable("MONO_IOMAP") == "all",
                "run the tests with MONO_IOMAP=all");
            var root = TempDir();
            // The file module is pointed at the new root before any work folder or save is made.
            ProjectManager.Ins.InitFileModule(new List<string> { root }, 2);
            return root;
        }

        private static HMIProject Reopen(string file)
        {
            // Opens the saved file in the file module and points the temporary project path at the
            // module's work folder. It then loads the project from that folder.
            var pm = ProjectManager.Ins;
            pm.FModule.Open(file);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.WorkPlacePath;
            return pm.Load(pm.FModule.WorkPlacePath);
        }

        [Fact]
        public void NewProjectSavedClosedAndOpenedKeepsPageVariableDeviceAndImage()
        {
            var root = NewRoot();
            var pm = ProjectManager.Ins;
            // The temporary project path is set to the new work folder before NewProject and the
            // save below.
            HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.NewWorkPlace();
            var prj = pm.NewProject();
            ProjectControl.SetInstance(prj);
            var ctl = ProjectControl.Instance;

            // GetNextNo gives the next free number in the user-screen range, and the window is
            // added under it.
            int no = ctl.ProjectPagesControl.GetNextNo(ProjectPages.PageType.UserScreen);
            Assert.True(ctl.ProjectPagesControl.AddWindow(new HMIWindow { WinName = "Main" }, no));
            prj.projectDevice.Devs[1] = new PrjDev { ID = 1, DbID = 10, DevName = "PLC1", ProtocolId = "ModbusRtu" };
            // WordVar(100) gives address 100, then device 1, control Num1 and the new window's
            // number are set. AddDataVar returns the entry whose VID keys DataVars again after the
            // reload.
            var info = DataVarInfo.WordVar(100);
            info.DevId = 1;
            info.CtrlName = "Num1";
            info.WinNo = (ushort)no;
            var vid = ctl.ProjectPortVarControl.AddDataVar(info);
            var png = Path.Combine(root, "a.png");
            using (var bmp = new Bitmap(4, 4)) bmp.Save(png);
            // The key of the stored image, res.KeyVal, is looked up after reopening and must still
            // be a bitmap resource.
            var res = ctl.ProjectResourceControl.AddImageRes(png, new ResImageConfig());

            var file = Path.Combine(root, "p.xjp");
            Assert.True(pm.Save(prj, file));
            // The module is closed before reopening, so the project checked below is the one Load
            // builds from the saved file.
            pm.FModule.Close();

            var back = Reopen(file);
            Assert.NotNull(back);
            Assert.Equal("Main", back.Pages.Screens[0][no].WinName);
            Assert.Equal("PLC1", back.projectDevice.Devs[1].DevName);
            Assert.Equal(100, back.PortVarsInfo.DataVars[vid.VID].Addr);
            Assert.True(back.Resources.Reses[res.KeyVal] is BmpProjectResourceItem);
        }

        [Fact]
        public void VersionTwoFolderMadeByHandLoadsAsTheCurrentModel()
        {
            var root = NewRoot();
            var dir = ProjectManager.Ins.FModule.NewWorkPlace();
            HMIBaseTool.Ins.Env.TemporaryPrjPath = dir;
            // Builds a version-2 project folder by hand. It has a Context with Ver 2, a Pages file
            // whose Screens is null, and one window file named by its id 5001.
            Directory.CreateDirectory(Path.Combine(dir, "ContextGroup"));
            Directory.CreateDirectory(Path.Combine(dir, "PagesGroup"));
            Directory.CreateDirectory(Path.Combine(dir, "PageScreens"));
            File.WriteAllText(Path.Combine(dir, "ContextGroup", "Context"),
                "{\"Ver\":2,\"Info\":{\"PrjName\":\"Old\"},\"DataTables\":{},\"Macros\":{},\"Setting\":{\"ScreenWidth\":640,\"ScreenHeight\":480}," +
                "\"PortVarsInfo\":{},\"projectDevice\":{},\"SystemSet\":{},\"Resources\":{}}");
            File.WriteAllText(Path.Combine(dir, "PagesGroup", "Pages"), "{\"Ver\":2,\"Pages\":{\"Screens\":null}}");
            File.WriteAllText(Path.Combine(dir, "PageScreens", "5001"), "{\"WinId\":5001,\"WinName\":\"Old window\",\"WinType\":1}");

            // The version is read from the Context file alone before loading.
            Assert.Equal(2, ProjectManager.Ins.ReadVersionFromFile(Path.Combine(dir, "ContextGroup", "Context")));
            var prj = ProjectManager.Ins.Load(dir);

            Assert.IsType<HMIProject>(prj);
            Assert.Equal("Old", prj.Info.PrjName);
            Assert.Equal(640, prj.Setting.ScreenWidth);
            // The window is found under UserWindow because 5001 falls in that range.
            Assert.Equal("Old window", prj.Pages.Screens[(int)ProjectPages.PageType.UserWindow][5001].WinName);
        }

        /// <summary>A font queued for the SCADA export, its path written with a backslash as on Windows, is copied into the export's font folder.</summary>
        [Fact]
        public void ScadaExportCopiesAFontIntoTheFontFolder()
        {
            var src = TempDir();
            var dst = TempDir();
            File.WriteAllText(Path.Combine(src, "a.ttf"), "font");
            // The Tagname "font" ties the queued file to this output entry. Its ExportScadaPath
            // leads to scada/font under the export folder.
            var files = new ProjectFile { OutPutPathMessages = new List<OutPutPathMessage> { new OutPutPathMessage { Tagname = "font", ExportScadaPath = "/scada/font/" } } };
            // The file's path is joined with a backslash.
            files.AddFile(src + "\\a.ttf", ProjectFileType.Font, "font", PathSearchHandling.ExportScadaPath);
            files.Export(dst, ExportType.Scacda);
            Assert.Equal("font", File.ReadAllText(Path.Combine(dst, "scada", "font", "a.ttf")));
        }

        [Fact]
        public void VersionIsReadFromTheContextAndIsOneWithoutIt()
        {
            var dir = TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "ContextGroup"));
            var context = Path.Combine(dir, "ContextGroup", "Context");
            File.WriteAllText(context, "{\"Info\":{}}");
            // A Context without Ver gives 1, and Ver 3 is read as is. Text that is not JSON
            // throws, and Assert.Throws requires exactly Exception, not a derived type.
            Assert.Equal(1, ProjectManager.Ins.ReadVersionFromFile(context));
            File.WriteAllText(context, "{\"Ver\":3}");
            Assert.Equal(3, ProjectManager.Ins.ReadVersionFromFile(context));
            File.WriteAllText(context, "not json");
            Assert.Throws<Exception>(() => ProjectManager.Ins.ReadVersionFromFile(context));
        }

        [Fact]
        public void AppVersionIsOnTheFormatScaleAndNotOlderThanTheNewestFormat()
        {
            // Major·10000 + Minor·100 + Build, as opening compares ProjectInfo.FmtVer (20300 = 2.3.0).
            Assert.Equal(20305, ConvertHelper.GetAppVersion("2.3.5.251229A"));
            // The running program's own version must reach 20300 on that scale.
            Assert.True(ConvertHelper.GetAppVersion(Hmi.Core.ConstValue.AppVersion) >= 20300);
        }

        [Fact]
        public void PageNumbersFallInTheirTypeRanges()
        {
            // Number 1 and 5000 are user screens, 5001 starts user windows and 25900 is a system
            // window. Zero and 125001 fall outside every range and give PageTypeCount.
            Assert.Equal(ProjectPages.PageType.UserScreen, PrjService.PageSvc.GetPageTypeEnum(1));
            Assert.Equal(ProjectPages.PageType.UserScreen, PrjService.PageSvc.GetPageTypeEnum(5000));
            Assert.Equal(ProjectPages.PageType.UserWindow, PrjService.PageSvc.GetPageTypeEnum(5001));
            Assert.Equal(ProjectPages.PageType.SysWindow, PrjService.PageSvc.GetPageTypeEnum(25900));
            Assert.Equal(ProjectPages.PageType.PageTypeCount, PrjService.PageSvc.GetPageTypeEnum(0));
            Assert.Equal(ProjectPages.PageType.PageTypeCount, PrjService.PageSvc.GetPageTypeEnum(125001));

            var pages = new ProjectPagesControl(HMIProject.New(""));
            // A new project's first user window is 5001. Once it is added, the next free number is
            // 5002.
            Assert.Equal(5001, pages.GetNextNo(ProjectPages.PageType.UserWindow));
            Assert.True(pages.AddWindow(new HMIWindow(), 5001));
            Assert.Equal(5002, pages.GetNextNo(ProjectPages.PageType.UserWindow));
            // AddWindow sets the window's WinType from its number.
            Assert.Equal(ProjectPages.PageType.UserWindow, pages.GetWindow(5001).WinType);
        }

        [Fact]
        public void SettingMonitorModeSetsItAndKeepsTheVncPassword()
        {
            var systemSet = new ProjectSystemSetControl(HMIProject.New(""));
            // The VNC password is set first, so the check shows that turning monitor mode on
            // leaves it unchanged.
            systemSet.SetVNCPwd("654321");
            systemSet.SetIsMonitorMode(true);
            Assert.True(systemSet.GetSystemSetUnit().IsMonitorMode);
            Assert.Equal("654321", systemSet.GetSystemSetUnit().VNCPwd);
        }

        [Fact]
        public void ChangedPagesAreTrackedUntilSavedButNotWhileAProjectLoads()
        {
            var pm = ProjectManager.Ins;
            // Page 7 is unregistered first because the manager is shared with other tests.
            // Registering it twice still lists it once.
            pm.UnRegisterChangedPage(7);
            pm.RegisterChangedPage(7);
            pm.RegisterChangedPage(7);
            Assert.True(pm.CheckChangedPage(7));
            Assert.Equal(1, System.Linq.Enumerable.Count(pm.GetChangedPages(), t => t == 7));
            pm.UnRegisterChangedPage(7);
            Assert.False(pm.CheckChangedPage(7));

            // While IsLoadingPrj is set, registering a page has no effect. The flag is reset in
            // finally so other tests register normally.
            HMIBaseTool.Ins.IsLoadingPrj = true;
            try
            {
                pm.RegisterChangedPage(8);
                Assert.False(pm.CheckChangedPage(8));
            }
            finally
            {
                HMIBaseTool.Ins.IsLoadingPrj = false;
            }
        }

        [Fact]
        public void RemovingOneOfTheControlsAPageListsMarksThePageChanged()
        {
            // As deleting one of two function keys on page 1 that both open window 5001.
            var pages = new ProjectPagesControl(HMIProject.New(""));
            Assert.True(pages.AddWindow(new HMIWindow(), 5001));
            // Both keys on page 1 are listed as using window 5001, and UsedCtrls is keyed by that
            // page.
            pages.AddWinUsedCtrl(5001, "Key1", 1);
            pages.AddWinUsedCtrl(5001, "Key2", 1);
            // Clears 5001's mark so the check below can only be satisfied by the delete.
            ProjectManager.Ins.UnRegisterChangedPage(5001);
            // Removing Key1 from page 1 leaves Key2 in the list and marks window 5001 changed.
            pages.DelWinUsedCtrl("Key1", 1);
            Assert.Equal(new[] { "Key2" }, pages.GetWindow(5001).UsedCtrls[1]);
            Assert.True(ProjectManager.Ins.CheckChangedPage(5001));
        }

        [Fact]
        public void RenamingAUserLabelToTheNameOfAnotherIsRefusedAndKeepsBoth()
        {
            // As the label dialog renames one (ChangeLabelAttribute, mode 0).
            ProjectControl.SetInstance(HMIProject.New(""));
            var labels = ProjectControl.Instance.ProjectPortVarControl;
            Assert.True(labels.AddNewUserLabel(out _, new DataVarLabel("A", DataVarInfo.WordVar(1))));
            Assert.True(labels.AddNewUserLabel(out _, new DataVarLabel("B", DataVarInfo.WordVar(2))));

            // Mode 0 is the rename. It fails with a message, and both labels keep their addresses
            // 1 and 2.
            Assert.False(labels.ChangeLabelAttribute("A", "B", out string message, 0));
            Assert.NotEmpty(message);
            Assert.Equal(1, labels.GetUserLabelByName("A").DataVar.Addr);
            Assert.Equal(2, labels.GetUserLabelByName("B").DataVar.Addr);
        }

        [Fact]
        public void SameFileIsStoredOnceAndGoesWithItsLastReference()
        {
            var root = TempDir();
            var png = Path.Combine(root, "b.png");
            using (var bmp = new Bitmap(3, 3)) bmp.Save(png);
            var dao = new ProjectResourceDAO(new ProjectResources());

            // Adding the same file twice gives two items with different keys but one original
            // file, found by hash with a count of 2.
            var a = dao.AddResourceItem(png);
            var b = dao.AddResourceItem(png);
            Assert.NotEqual(a.Key, b.Key);
            Assert.Equal(a.FileHash, b.FileHash);
            Assert.Equal(2, dao.GetOriginalFile(a.FileHash).RefCount);

            // Each removal drops the count. At 0 the original file entry is gone, and a path that
            // does not exist gives null.
            dao.RemoveResourceItem(a.Key);
            Assert.Null(dao.GetResourceItem(a.Key));
            Assert.Equal(1, dao.GetOriginalFile(b.FileHash).RefCount);
            dao.RemoveResourceItem(b.Key);
            Assert.Null(dao.GetOriginalFile(b.FileHash));
            Assert.Null(dao.AddResourceItem(Path.Combine(root, "missing.png")));
        }

        [Fact]
        public void PictureLibraryOpensAndAPngWithoutLayersBecomesAProjectResource()
        {
            // A control's picture settings (ImageSetPanel) open the library, then store the chosen file.
            var root = NewRoot();
            HMIBaseTool.Ins.Env.TemporaryPrjPath = ProjectManager.Ins.FModule.NewWorkPlace();
            ProjectControl.SetInstance(ProjectManager.Ins.NewProject());
            // The library is opened with the current directory at the application root. The
            // service provider is wrapped only when it is not already an HMIServiceProvider, so
            // repeated runs do not wrap it twice.
            Directory.SetCurrentDirectory(HMIEnv.Ins.AppRootDir);
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            using (var library = new Hmi.UI.Forms.General.ResourceForm.ResourceForm(null, false))
            {
                library.Show();
                // After Show, the library's own config has a named fill layer. The plain PNG below
                // gets an empty layer name from CreateConfig.
                Assert.Equal("填充", library.Config.FillLayer.LayerName);
            }
            var png = Path.Combine(root, "lamp.png");
            using (var bmp = new Bitmap(8, 8)) bmp.Save(png);
            var resources = ProjectControl.Instance.ProjectResourceControl;
            var cfg = resources.CreateConfig(png, new Size(60, 60));
            Assert.Equal("", cfg.FillLayer.LayerName);
            // The image stored under the returned key comes back at the size asked for, 20 by 20,
            // not the file's 8 by 8.
            using (var image = resources.GetImage(resources.AddImageRes(png, cfg), new Size(20, 20)))
                Assert.Equal(new Size(20, 20), image.Size);
        }

        [Fact]
        public void ReopenedProjectHasItsControlsInPlaceWithTheirPicturesAndTextWithinThePixelSizes()
        {
            // After the load, opening (PrjHelper.VersionConvert) clamps each text to the unit's sizes.
            var root = NewRoot();
            // The default control configs are loaded from the units XML before any control is
            // created.
            Hmi.UI.DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            HMIBaseTool.Ins.Env.TemporaryPrjPath = ProjectManager.Ins.FModule.NewWorkPlace();
            var prj = ProjectManager.Ins.NewProject();
            ProjectControl.SetInstance(prj);
            Hmi.UI.UIHelper.Ins.Project = prj;
            int no = ProjectControl.Instance.ProjectPagesControl.GetNextNo(ProjectPages.PageType.UserScreen);
            Assert.True(ProjectControl.Instance.ProjectPagesControl.AddWindow(new HMIWindow { WinName = "Main" }, no));
            // The serial numbers are initialised from this project's pages before the lamp control
            // is made.
            Hmi.UI.SerialNumManager.Ins.Init(prj.Pages);
            var lamp = new Hmi.Units.Component.PilotLamp.PilotLampControl();
            // The font size 1000 is set above the unit's limit; VerifyShapeProperty later brings
            // it to 400.
            lamp.GetStringStyle()[0].Fonts.Size = 1000;
            ((Hmi.Project.Units.Comm.BaseDisplayUnit)lamp.Property).Position = new Point(457, 311);
            var png = Path.Combine(root, "on.png");
            using (var bmp = new Bitmap(8, 8)) bmp.Save(png);
            var unit = (Hmi.Units.Component.PilotLamp.PilotLampUnit)lamp.Property;
            unit.StatusKeys[0] = ProjectControl.Instance.ProjectResourceControl.AddImageRes(png, new ResImageConfig());
            prj.Pages.Screens[(int)ProjectPages.PageType.UserScreen][no].shapes.Add(lamp);
            var file = Path.Combine(root, "p.xjp");
            Assert.True(ProjectManager.Ins.Save(prj, file));
            ProjectManager.Ins.FModule.Close();
            // The reopened project becomes both the UI helper's project and the ProjectControl
            // instance before the lamp is read back.
            ProjectControl.SetInstance(Hmi.UI.UIHelper.Ins.Project = prj = Reopen(file));
            lamp = (Hmi.Units.Component.PilotLamp.PilotLampControl)prj.Pages.Screens[(int)ProjectPages.PageType.UserScreen][no].shapes[0];
            Assert.Equal(new Point(457, 311), lamp.Position);
            // The dialog shows the picture of a deep copy of the unit.
            unit = ((Hmi.Units.Component.PilotLamp.PilotLampUnit)lamp.Property).DeepClone<Hmi.Units.Component.PilotLamp.PilotLampUnit>();
            // The picture key of the copied unit still finds the image in the reopened project's
            // resources.
            using (var image = ProjectControl.Instance.ProjectResourceControl.GetImage(unit.StatusKeys[0], new Size(8, 8)))
                Assert.NotNull(image);
            Hmi.UI.Forms.General.NewProject.PrjHelper.PrjHelper.Ins.VerifyShapeProperty();
            Assert.Equal(400, lamp.GetStringStyle()[0].Fonts.Size);
        }

        [Fact]
        public void DeviceTypesFromTheCatalogueCarryTheirProtocol()
        {
            // DeviceSelectPage gives a new device the protocol of the chosen type; the driver folder is Device\<ProtocolId>.
            var db = new ProjectDataBase();
            // Catalogue device 10 reports ModbusRtu both in the full list and when queried alone.
            Assert.Equal("ModbusRtu", db.QueryOuterDeviceList().Find(d => d.Id == 10).ProtocolId);
            Assert.Equal("ModbusRtu", db.QueryOuterDevice(10).ProtocolId);
        }
    }
}
