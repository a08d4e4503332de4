/*
 * Tests that run the project compile end to end against a temporary "demo" project. The
 * constructor installs a fresh FrameWork, copies every output-window log line into a list, and
 * registers a new project as both HMICore's and ProjectControl's current project. Dispose undoes
 * that, restores the earlier frame and deletes the temporary folder. Each test sets up pages,
 * settings or a broken input, starts a compile, then checks the files under Compile/Generated and
 * Compile/Download, the logged lines and the results raised through DisplayCompileResultsEvent.
 * The tests share static state (HMICore.Ins, ProjectControl, Pub, the canvas selection), so each
 * one resets what it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Enums;
using Hmi.Core;
using Hmi.Frame;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.DataTables;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.Simulator;
using Hmi.Units.Component.PrintSetting;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 008's compile path as the File menu runs it: CompileCmd → CompileCaller.CallCompile on the
    /// open project, through the PFW shell stand-in, its messages in the output window.
    /// </summary>
    public class CompileCmdTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named folder.
        /// Only the folder is created here, not demo.xjp; a test that wants the project file found
        /// writes it first.
        /// </summary>
        private readonly string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hmi-compile-" + Guid.NewGuid().ToString("N"))).FullName, "demo.xjp");
        private readonly List<string> output = new List<string>();
        /// <summary>
        /// Read before the constructor replaces the frame, so Dispose can put the earlier frame
        /// back.
        /// </summary>
        private readonly IFrame saved = HMICore.Ins.Frame;

        public CompileCmdTests()
        {
            HMICore.Ins.Frame = new FrameWork();
            HMICore.Ins.Frame.Events.AddOutputWinLogEvent += output.Add;
            var project = Hmi.Project.HMIProject.New("demo");
            project.Info.Path = file;
            HMICore.Ins.Project = project;
            // ProjectControl.Instance and its page, setting and sampling controls resolve to this
            // project until Dispose calls RemoveInstance.
            Hmi.Project.Control.ProjectControl.SetInstance(project);
            Hmi.UI.Forms.General.NewProject.PrjHelper.PrjHelper.Ins.FillLanguageForLC(project); // as opening does
            // A control made by an earlier test leaves a Windows Forms context on this thread, which
            // no message loop pumps here: the compile's awaits would post their ends there.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            HMICore.Ins.Project = null;
            Hmi.Project.Control.ProjectControl.RemoveInstance();
            HMICore.Ins.Frame = saved;
            // Resets the trend points set by the first test, so a later test does not inherit its
            // 64 entries.
            Pub.PFWShellObject.TrendPoints = new int[0];
            // The recursive delete also removes the Compile folder that a compile writes beside
            // demo.xjp.
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        [Fact]
        public void CompileCommandCompilesTheOpenProjectAndListsItsMessages()
        {
            // An empty file is enough for the compile to find the project file. Without it,
            // compiling fails as in AProjectFileTheShellCannotFindFailsWithOneError.
            File.WriteAllText(file, "");
            // Gives 30, 50, … 1290 (i = 0, 1, … 63). The last assertion reads them back from
            // NumMaps at indices 1, 2 and 64, one above their place here.
            Pub.PFWShellObject.TrendPoints = Enumerable.Range(0, 64).Select(i => 30 + 20 * i).ToArray(); // 64 real-time trend maps
            // Two pages, each with a control bound to a bit variable (LB5, LB6), as the canvas leaves them.
            var pages = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl;
            var nos = new List<int>();
            Hmi.UI.DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath); // as at start
            foreach (var addr in new[] { 5, 6 })
            {
                // Each page is added before the next number is requested, so the two pages get
                // different numbers, which are kept in nos.
                int no = pages.GetNextNo(ProjectPages.PageType.UserScreen);
                Assert.True(pages.AddWindow(new HMIWindow { WinName = "Page" + addr }, no));
                var area = new PrintAreaControl(Size.Empty) { WinNo = no, CtrlName = "PA_" + addr };
                // The bit variable's address (5 or 6) is what later shows up as "Addr" in the
                // control's generated .obj file.
                area.ResGroupInfo.Vars.Add(new DataVarIdRef(DataVarInfo.BitVar(0, addr, -1, true)));
                pages.GetWindowByNo(no).shapes.Add(area);
                nos.Add(no);
            }

            // The assertions below run right after MenuClick returns, so they rely on the compile
            // having finished by then.
            new CompileCmd().MenuClick(null, EventArgs.Empty);

            var screens = Path.Combine(Path.GetDirectoryName(file), "Compile", "Generated", "Obj_Screen");
            for (int i = 0; i < 2; i++)
            {
                var page = Path.Combine(screens, nos[i].ToString());
                // Each page gets a folder named by its number, holding "<no>.sdi" with the page's
                // WinName and one "<CtrlName>.obj" per control.
                Assert.Contains("\"WinName\":\"Page" + (5 + i) + "\"", File.ReadAllText(Path.Combine(page, nos[i] + ".sdi")));
                var control = File.ReadAllText(Path.Combine(page, "PA_" + (5 + i) + ".obj"));
                Assert.Contains("\"Type\":\"PrintAreaControl\"", control);
                Assert.Contains("\"Addr\":" + (5 + i) + ",", control);
            }

            Assert.Contains(output, l => l.Contains("demo") && l.Contains("正在编译"));
            Assert.Contains(output, l => l.StartsWith("编译耗时"));
            var download = Path.Combine(Path.GetDirectoryName(file), "Compile", "Download");
            Assert.True(File.Exists(Path.Combine(download, "0_Page.bin")));
            Assert.True(File.Exists(Path.Combine(download, "Hmi.bin")) && File.Exists(Path.Combine(download, "HmiDownloadFile.acc")));
            Assert.Equal(new[] { 30, 50, 1290 }, new[] { Pub.NumMaps[1], Pub.NumMaps[2], Pub.NumMaps[64] });
        }

        [Fact]
        public void CompileOnTheFileMenuAndToolStripCompilesTheOpenProject()
        {
            File.WriteAllText(file, "");

            // The File menu's ProCompileCmd, a second entry point to the same compile, checked
            // only for its timing line and Hmi.bin.
            new Hmi.UI.Menu.File.ProCompileCmd().MenuClick(null, EventArgs.Empty);

            Assert.Contains(output, l => l.StartsWith("编译耗时"));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "Compile", "Download", "Hmi.bin")));
        }

        [Fact]
        public void LanguageHHoldsThePanelTextsOfTheProject()
        {
            File.WriteAllText(file, "");

            new CompileCmd().MenuClick(null, EventArgs.Empty);

            // Language.h must hold exactly these two key=value lines, in this order, for a project
            // with no added texts.
            Assert.Equal(new[] { "DongleEjectText=未检测到加密狗，程序运行两小时后自动退出", "DongleTip=提示" },
                File.ReadAllLines(Path.Combine(Path.GetDirectoryName(file), "Compile", "Generated", "Language.h")));
        }

        [Fact]
        public void AProjectFileTheShellCannotFindFailsWithOneError()
        {
            // No project file was written, so CallCompile returns FAIL directly and logs a
            // one-error summary.
            Assert.Equal(CompileResultCode.FAIL, CompileCaller.CallCompile());

            Assert.Contains("编译失败，1个错误", output);
        }

        [Fact]
        public void AProjectTheChecksRejectShowsTheirMessageInTheOutputWindowAndStops()
        {
            File.WriteAllText(file, "");
            ((Hmi.Project.HMIProject)HMICore.Ins.Project).Info.PrjName = "de/mo";
            var shown = new List<Hmi.Core.Comm.CompileResultMessage>();
            // AddRange takes each batch of results the frame displays, so Assert.Single below
            // requires exactly one message in all batches together.
            HMICore.Ins.Frame.Events.DisplayCompileResultsEvent += shown.AddRange;

            new CompileCmd().MenuClick(null, EventArgs.Empty);

            Assert.Equal("编译失败，工程名为空或含非法字符", Assert.Single(shown).MessageContext);
            Assert.Contains("编译失败，1个错误", output);
            // No "编译耗时" line shows the compile stopped at the checks and never reached the timed
            // build.
            Assert.DoesNotContain(output, l => l.StartsWith("编译耗时"));
        }

        [Fact]
        public void AnIllegalCharacterInTheTextTableIsShownInTheOutputWindowAndStopsTheCompile()
        {
            File.WriteAllText(file, "");
            var texts = ((Hmi.Project.HMIProject)HMICore.Ins.Project).DataTables.StrLabelDT;
            var table = texts.AddTable();
            texts.AddRow(table.TableId, new StringLabelItem { Langs = new[] { "启动" } });
            texts.AddRow(table.TableId, new StringLabelItem { Langs = new[] { "停\u0001止" } });
            var shown = new List<Hmi.Core.Comm.CompileResultMessage>();
            HMICore.Ins.Frame.Events.DisplayCompileResultsEvent += shown.AddRange;

            new CompileCmd().MenuClick(null, EventArgs.Empty);

            Assert.Equal("系统文本ID0.1中存在非法字符，请检查后重新生成!", Assert.Single(shown).MessageContext);
            Assert.DoesNotContain(output, l => l.StartsWith("编译耗时"));
            // No MD5_Project.md5 in Download shows nothing was written there after the failed
            // check.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(file), "Compile", "Download", "MD5_Project.md5")));
        }

        [Fact]
        public void AProjectLargerThanThePanelsStorageIsRefused()
        {
            File.WriteAllText(file, "");
            ((Hmi.Project.HMIProject)HMICore.Ins.Project).Setting.SelSeries.Storage = 1; // KB
            Hmi.UI.DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath); // as at start
            var pages = Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl;
            int no = pages.GetNextNo(ProjectPages.PageType.UserScreen);
            pages.AddWindow(new HMIWindow { WinName = "Page" }, no);
            pages.GetWindowByNo(no).shapes.Add(new PrintAreaControl(Size.Empty) { WinNo = no, CtrlName = "PA" }); // its settings alone take 1.5 KB
            var shown = new List<Hmi.Core.Comm.CompileResultMessage>();
            HMICore.Ins.Frame.Events.DisplayCompileResultsEvent += shown.AddRange;

            new CompileCmd().MenuClick(null, EventArgs.Empty);

            // EndsWith, because only the message's fixed ending is asserted.
            Assert.EndsWith("超过工程剩余空间大小，不允许编译!", Assert.Single(shown).MessageContext);
            Assert.DoesNotContain(output, l => l.StartsWith("编译耗时"));
        }

        [Fact]
        public void AVideoPlayerIsAnErrorOnAPanelWithoutVideoPlaying()
        {
            var checker = new Hmi.Builder.Compile.CompileCheckHandlers.VideoPlayerChecker();
            Hmi.UI.DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath); // as at start
            var player = new Hmi.Units.Component.VideoPlayer.VideoPlayerControl(Size.Empty);
            var features = Hmi.Project.Control.ProjectControl.Instance.ProjectSettingControl.GetProjectSetting().Features;
            // Without ShowVideoCtl the checker fails with the message below; adding the feature
            // back makes the same player pass.
            features.Remove(Hmi.Project.Modules.Enums.HMIFeature.ShowVideoCtl);

            Assert.Equal("TS5D及以上机型支持视频播放功能", checker.Check(player).Message);
            features.Add(Hmi.Project.Modules.Enums.HMIFeature.ShowVideoCtl);
            Assert.True(checker.Check(player).Result);
        }

        [Fact]
        public void CompileForTheSimulatorRunsOffTheUiThreadAndClearsTheCompileState()
        {
            File.WriteAllText(file, "");

            // From a pool thread: the frame's window set a Windows Forms context on this thread, which
            // no message loop pumps here, and Main's await would post its end there.
            var result = System.Threading.Tasks.Task.Run(() => new ProjectCompile().Main()).Result;

            // Task.Run moves Main onto a pool thread with no synchronization context, and .Result
            // blocks until it finishes.
            Assert.Equal(CompileResultCode.OK, result);
            // Main must reset GlobalVariable.CompileState to 0 when it ends.
            Assert.Equal(0, GlobalVariable.CompileState);
            Assert.Contains(output, l => l.StartsWith("编译耗时"));
        }

        [Fact]
        public void TwoSelectedMacroMapsWithOneCanvasNumberFailTheChecks()
        {
            Hmi.UI.DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            // The selection belongs to the shared app object, so the finally block empties it for
            // later tests.
            var selection = Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.selection;
            foreach (var name in new[] { "MM_1", "MM_2" })
            {
                var map = new Hmi.Units.Component.Macro.MacroMapControl(Size.Empty) { WinNo = 1, CtrlName = name };
                ((Hmi.Units.Component.Macro.MacroMapUnit)map.Property).MapId = 3;
                selection.SelShapeList.Add(map);
            }
            var checks = new Hmi.Builder.Compile.CompileCheckHandlers.ZalvanoHandlerBuilder().Creat();
            try
            {
                Assert.False(CompileCheck.Check(HMICore.Ins.Project, checks));
                // Only MM_2, the later of the two, is reported, naming canvas 3 and window 1.
                Assert.Equal("画布编号[3]已存在于窗口1控件MM_2, 请重新输入", Assert.Single(checks.CheckMessages).Context);
            }
            finally
            {
                selection.SelShapeList.Clear();
            }
        }
    }
}
