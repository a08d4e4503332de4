using System;
using System.Collections.Generic;
using System.IO;
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Enums;
using Hmi.Core;
using Hmi.Frame;
using Hmi.Frame.Comm;
using Hmi.Simulator;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 008's compile path as the File menu runs it: CompileCmd → CompileCaller.CallCompile on the
    /// open project, through the PFW shell stand-in, its messages in the output window.
    /// </summary>
    public class CompileCmdTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "hmi-compile-" + Guid.NewGuid().ToString("N") + ".xjp");
        private readonly List<string> output = new List<string>();
        private readonly IFrame saved = HMICore.Ins.Frame;

        public CompileCmdTests()
        {
            HMICore.Ins.Frame = new FrameWork();
            HMICore.Ins.Frame.Events.AddOutputWinLogEvent += output.Add;
            var project = Hmi.Project.HMIProject.New("demo");
            project.Info.Path = file;
            HMICore.Ins.Project = project;
            Hmi.Project.Control.ProjectControl.SetInstance(project);
        }

        public void Dispose()
        {
            HMICore.Ins.Project = null;
            Hmi.Project.Control.ProjectControl.RemoveInstance();
            HMICore.Ins.Frame = saved;
            Pub.PFWShellObject.TrendPoints = new int[0];
            File.Delete(file);
        }

        [Fact]
        public void CompileCommandCompilesTheOpenProjectAndListsItsMessages()
        {
            File.WriteAllText(file, "");
            Pub.PFWShellObject.TrendPoints = new[] { 30, 50 };

            new CompileCmd().MenuClick(null, EventArgs.Empty);

            Assert.Contains(output, l => l.Contains("demo") && l.Contains("正在编译"));
            Assert.Contains(output, l => l.StartsWith("编译耗时"));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "Compile", "Download", "0_Page.bin")));
            Assert.Equal(new[] { 30, 50 }, new[] { Pub.NumMaps[1], Pub.NumMaps[2] });
        }

        [Fact]
        public void AProjectFileTheShellCannotFindFailsWithOneError()
        {
            Assert.Equal(CompileResultCode.FAIL, CompileCaller.CallCompile());

            Assert.Contains("编译失败，1个错误", output);
        }

        [Fact]
        public void AProjectTheChecksRejectShowsTheirMessageInTheOutputWindowAndStops()
        {
            File.WriteAllText(file, "");
            ((Hmi.Project.HMIProject)HMICore.Ins.Project).Info.PrjName = "de/mo";
            var shown = new List<Hmi.Core.Comm.CompileResultMessage>();
            HMICore.Ins.Frame.Events.DisplayCompileResultsEvent += shown.AddRange;

            new CompileCmd().MenuClick(null, EventArgs.Empty);

            Assert.Equal("编译失败，工程名为空或含非法字符", Assert.Single(shown).MessageContext);
            Assert.Contains("编译失败，1个错误", output);
            Assert.DoesNotContain(output, l => l.StartsWith("编译耗时"));
        }

        [Fact]
        public void CompileForTheSimulatorRunsOffTheUiThreadAndClearsTheCompileState()
        {
            File.WriteAllText(file, "");

            // From a pool thread: the frame's window set a Windows Forms context on this thread, which
            // no message loop pumps here, and Main's await would post its end there.
            var result = System.Threading.Tasks.Task.Run(() => new ProjectCompile().Main()).Result;

            Assert.Equal(CompileResultCode.OK, result);
            Assert.Equal(0, GlobalVariable.CompileState);
            Assert.Contains(output, l => l.StartsWith("编译耗时"));
        }
    }
}
