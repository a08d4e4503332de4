/*
 * Runs SimulateManager and the export commands against real files in a fresh temp folder. The
 * constructor points PathService's source, run and project paths into that folder. Dispose asks
 * SimulateManager to kill its process, clears the paths and deletes the folder. Tests write
 * placeholder compiled outputs with WriteCompiledFiles, build small executables under the names
 * the simulator launches with MakeStandIn, and poll the simulator's log with WaitForLog.
 * Dialog-driven commands run inside CloseDialogsAfter, whose timer fills the expected form once
 * and closes or answers every other window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.CfgFile;
using Hmi.Simulator;
using Hmi.Tool.Service;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 009's SimulateManager: the files it copies for the simulator and the simulator programs it
    /// starts and stops (the stand-in of stubs/Simulator, made a program under each name).
    /// </summary>
    public class SimulatorTests : IDisposable
    {
        /// <summary>
        /// A new GUID-named folder for each instance; xUnit builds one instance per test, so no two
        /// tests share files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "hmi-sim-" + Guid.NewGuid().ToString("N"));
        private readonly string src, run, prj;

        public SimulatorTests()
        {
            src = Path.Combine(root, "Output");
            run = Path.Combine(root, "Run");
            prj = Path.Combine(root, "Project");
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(run);
            // PathService's paths are shared by the whole process, so they are set here for each
            // test and cleared again in Dispose.
            PathService.SimulateSourcePath = src;
            PathService.SimulateRunPath = run;
            PathService.PrjPath = prj;
        }

        public void Dispose()
        {
            SimulateManager.GetInstance().KillProcess();
            PathService.SimulateSourcePath = PathService.SimulateRunPath = PathService.PrjPath = null;
            // The recursive delete also removes the bundled executables and everything the
            // commands wrote.
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Of the six databases, pfw is copied only when coverRecipe is true, and with hirepurchase
        /// true only "other" is copied.
        /// </summary>
        [Theory]
        [InlineData(false, false, "alarm history operation other sample")]
        [InlineData(true, false, "alarm history operation other pfw sample")]
        [InlineData(true, true, "other")]
        public void CopyToRunSkipsTheRecipeAndTheInstalmentDatabases(bool coverRecipe, bool hirepurchase, string copied)
        {
            foreach (string name in "alarm history pfw operation sample other".Split(' '))
                File.WriteAllText(Path.Combine(src, name + ".sqlite"), name);
            // A non-sqlite file in the source folder; if it reached the SQLite folder, "notes"
            // would appear in the joined names and the comparison would fail.
            File.WriteAllText(Path.Combine(src, "notes.txt"), "");

            SimulateManager.GetInstance().CopyToRun(coverRecipe, hirepurchase);

            // Names without extension, sorted, so the first case compares against "alarm history
            // operation other sample".
            var names = Directory.GetFiles(Path.Combine(run, "SQLite")).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n);
            Assert.Equal(copied, string.Join(" ", names));
        }

        [Fact]
        public void OfflineSimulationCopiesTheCompiledFilesAndASecondStartStopsTheFirst()
        {
            WriteCompiledFiles();
            // The process name used by WaitForLog and GetProcessesByName is this file name without
            // ".exe".
            MakeStandIn("Hmi.Addons.SPlatform.exe");
            string cwd = Environment.CurrentDirectory;
            // Mono looks for a program started by its bare name in the current folder.
            Environment.CurrentDirectory = run;
            try
            {
                SimulateCmd.Simulate("2");
                // The log line carries the project path the program was started with; the returned
                // process is kept to check later that it was stopped.
                Process first = WaitForLog("start " + PathService.PrjPath);
                // history.sqlite was written only to the source folder, so finding it in the log
                // shows the copy to the run folder happened before the start.
                Assert.Contains("file history.sqlite", File.ReadAllText(Path.Combine(run, "Hmi.Addons.SPlatform.log")));
                Assert.True(File.Exists(Path.Combine(prj, ".temp", DevicesCfgFile.DevicesFilename)));
                Assert.True(File.Exists(Path.Combine(prj, "Simulator", GroupsCfgFile.Filename)));
                Assert.True(File.Exists(Path.Combine(prj, "Simulator", "Rom1_pkg.cfg")));
                // The Ram1 package is expected not to be placed in .temp, while the Rom1 package
                // is expected under Simulator.
                Assert.False(File.Exists(Path.Combine(prj, ".temp", "Ram1_pkg.cfg")));

                // Deleting the log means the next WaitForLog can only match a line written by the
                // second start.
                File.Delete(Path.Combine(run, "Hmi.Addons.SPlatform.log"));
                SimulateCmd.Simulate("2");
                // Checked as soon as the second Simulate returns, so the first program must
                // already have exited by then.
                Assert.True(first.HasExited);
                WaitForLog("start ");
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void OnlineSimulationStartsBothProgramsAndHidesTheSimulatorWindow()
        {
            WriteCompiledFiles();
            MakeStandIn("Hmi.Main.exe");
            MakeStandIn("Hmi.Addons.SPlatform.exe");
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = run;
            try
            {
                // Set to true first, so the false seen afterwards can only come from the online
                // start.
                EasyDevice.PumaHMI.EasyHMIServiceImpl.Visible = true;
                SimulateCmd.Simulate("0");
                WaitForLog("start " + PathService.PrjPath);
                // Exactly one Hmi.Main process must run, so a leftover process with the same name
                // would also fail this.
                Assert.Single(Process.GetProcessesByName("Hmi.Main"));
                Assert.False(EasyDevice.PumaHMI.EasyHMIServiceImpl.Visible);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void ExportFlashFileWritesTheCompiledFilesAndTheOptions()
        {
            WriteCompiledFiles();
            string file = Path.Combine(root, "flash.bin");
            // The returned timer keeps running while MenuClick shows the modal dialog; the using
            // statement disposes it once the command returns.
            using (CloseDialogsAfter<ExportFlashFileForm>(form =>
            {
                // Controls.Find with true searches nested containers as well; indexing [0] throws
                // if the control is absent.
                form.Controls.Find("txtPath", true)[0].Text = file;
                ((System.Windows.Forms.Button)form.Controls.Find("btnExport", true)[0]).PerformClick();
            }))
                new ExportFlashFileCmd().MenuClick(null, EventArgs.Empty);

            // A zip: its entry names stand in plain text.
            string bundle = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file));
            // A zip file starts with the bytes "PK" and stores entry names uncompressed, so
            // decoding the whole file as ASCII lets Contains find them.
            Assert.StartsWith("PK", bundle);
            Assert.Contains(PagesCfgFile.Filename, bundle);
            Assert.Contains("publish.json", bundle);
        }

        [Fact]
        public void ExportFlashFileToAFolderThatDoesNotExistShowsWhyItFailed()
        {
            WriteCompiledFiles();
            // The "none" folder is never created, so the export has nowhere to write.
            string file = Path.Combine(root, "none", "flash.bin");
            var messages = new System.Collections.Generic.List<string>();
            using (CloseDialogsAfter<ExportFlashFileForm>(form =>
            {
                form.Controls.Find("txtPath", true)[0].Text = file;
                ((System.Windows.Forms.Button)form.Controls.Find("btnExport", true)[0]).PerformClick();
            }, messages))
                new ExportFlashFileCmd().MenuClick(null, EventArgs.Empty);

            // Assert.Single requires exactly one message box: the failure one, whose text must
            // also carry the path.
            Assert.StartsWith("导出失败！", Assert.Single(messages));
            Assert.Contains(file, messages[0]);
            // The failed export must not have created the missing folder.
            Assert.False(Directory.Exists(Path.GetDirectoryName(file)));
        }

        [Theory]
        [InlineData(true, "导出成功！")]
        [InlineData(false, "导出失败！")]
        public void ExportPcRuntimeWritesTheRuntimeItsSystemFilesAndTheScreenBundleOfACompiledProject(bool compiled, string message)
        {
            string runs = Path.Combine(root, "Out", "Run");
            var messages = new System.Collections.Generic.List<string>();
            // Messages are gathered so that Assert.Single can demand exactly one message box per
            // export.
            ExportPcRuntime(runs, compiled: compiled, messages: messages);
            Assert.StartsWith(message, Assert.Single(messages));
            Assert.True(File.Exists(Path.Combine(runs, "Run.exe")));
            Assert.True(File.Exists(Path.Combine(runs, "System", "sys.cfg")));
            // Run.exe and the System files appear even without compiled files, but only a compiled
            // project yields screenbundle.bin.
            Assert.Equal(compiled, File.Exists(Path.Combine(runs, "screenbundle.bin")));
        }

        [Fact]
        public void ExportPcRuntimeOverAnExistingFolderKeepsTheOtherFilesInIt()
        {
            string runs = Path.Combine(root, "Out");
            Directory.CreateDirectory(runs);
            // A file the export does not produce, used to check that overwriting leaves unrelated
            // files in place.
            File.WriteAllText(Path.Combine(runs, "notes.txt"), "mine");
            // Yes to "Run目录已存在，是否覆盖".
            ExportPcRuntime(runs, System.Windows.Forms.DialogResult.Yes);
            Assert.Equal("mine", File.ReadAllText(Path.Combine(runs, "notes.txt")));
            Assert.True(File.Exists(Path.Combine(runs, "screenbundle.bin")));
        }

        /// <summary>
        /// 导出运行程序 of a new project into the folder runs (the dialog is given runs\Run).
        /// </summary>
        private void ExportPcRuntime(string runs, System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.None, bool compiled = true, System.Collections.Generic.List<string> messages = null)
        {
            // With compiled false, the source folder stays empty.
            if (compiled)
                WriteCompiledFiles();
            var project = Hmi.Project.HMIProject.New("p");
            project.Info.Path = Path.Combine(prj, "p.xjp");
            // The command exports the global project, so it is set here and reset in finally so
            // that later tests see none.
            Hmi.Core.HMICore.Ins.Project = project;
            Directory.CreateDirectory(Path.Combine(root, "Assemblies", "Publish", "Simulator"));
            // Run.exe and sys.cfg are placed under the test root; these are the files the tests
            // then look for in the export's output.
            File.WriteAllText(Path.Combine(root, "Assemblies", "Publish", "Simulator", "Run.exe"), "run");
            Directory.CreateDirectory(Path.Combine(root, "Internal", "System"));
            File.WriteAllText(Path.Combine(root, "Internal", "System", "sys.cfg"), "");
            Directory.CreateDirectory(Path.Combine(root, "Work"));
            string cwd = Environment.CurrentDirectory;
            // The current directory is moved to root/Work while the command runs and is restored
            // in finally.
            Environment.CurrentDirectory = Path.Combine(root, "Work");
            try
            {
                using (CloseDialogsAfter<ExportScadaWin>(form =>
                {
                    form.Controls.Find("txtFolder", true)[0].Text = Path.Combine(runs, "Run");
                    ((System.Windows.Forms.Button)form.Controls.Find("btnExport", true)[0]).PerformClick();
                }, messages, answer))
                    new ExportScadaCmd().MenuClick(null, EventArgs.Empty);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Hmi.Core.HMICore.Ins.Project = null;
            }
        }

        /// <summary>
        /// Until the dialog closes: fills and clicks the dialog of type T once, closes any other
        /// window (the message boxes).
        /// </summary>
        private static System.Windows.Forms.Timer CloseDialogsAfter<T>(Action<T> fill, System.Collections.Generic.List<string> messages = null, System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.None) where T : System.Windows.Forms.Form
        {
            // filled makes fill run only once, although the dialog stays open across many ticks.
            bool filled = false;
            int waited = 0;
            // Ticks every 200 ms; waited counts ticks after filling, so a dialog still open after
            // 25 of them (about 5 s) is closed and the test cannot hang.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // OpenForms is copied with ToList because closing a form changes the collection
                // while it is being enumerated.
                foreach (var open in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    if (!(open is T))
                    {
                        // Mono's message box keeps its text in this field.
                        messages?.Add((string)open.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(open));
                        // Setting DialogResult on a modal form closes it with that result, so the
                        // same answer goes to every message box, including a question.
                        if (answer != System.Windows.Forms.DialogResult.None)
                            open.DialogResult = answer;
                        else
                            open.Close();
                    }
                    else if (!filled)
                    {
                        filled = true;
                        // Out of the tick: Mono fires no tick while one runs, so a message box the
                        // click shows at once would not be closed.
                        open.BeginInvoke((Action)(() => fill((T)open)));
                    }
                    else if (messages?.Count > 0 || ++waited > 25)
                        open.Close();
                }
            };
            // Tick handlers run on the UI thread's message loop, which the modal dialog opened by
            // MenuClick keeps pumping.
            closer.Start();
            return closer;
        }

        [Fact]
        public void SerialPortMappingOkSavesTheCheckedTable()
        {
            string cwd = Environment.CurrentDirectory;
            // The form saves PortConfiguration.xml in the current directory, so it is pointed at
            // the temp root, which Dispose deletes.
            Environment.CurrentDirectory = root;
            try
            {
                using (var form = new Hmi.Simulator.NoticeForm.SerialPortMatchFrm(new System.Collections.Generic.List<string>()))
                {
                    ((System.Windows.Forms.ListBox)form.Controls.Find("lsbLocalPort", true)[0]).Items.Add("int  3");
                    ((System.Windows.Forms.ListBox)form.Controls.Find("lstConfig", true)[0]).Items.Add("3,1");
                    form.DialogResult = System.Windows.Forms.DialogResult.OK;
                    // BtnOk_Click is private, so it is invoked by reflection with a null sender;
                    // DialogResult is set just before.
                    typeof(Hmi.Simulator.NoticeForm.SerialPortMatchFrm).GetMethod("BtnOk_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // The saved table read back must hold just the "3,1" row added to lstConfig.
                Assert.Equal(new[] { "3,1" }, Hmi.Simulator.Tools.Deserialization(File.ReadAllText(Path.Combine(root, "PortConfiguration.xml"))));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void NothingStartsWhenACompiledFileIsMissing()
        {
            WriteCompiledFiles();
            // Removing one required file makes the move fail.
            File.Delete(Path.Combine(src, PagesCfgFile.Filename));

            // MoveFileToTargetPath reports the missing file by returning false, and the following
            // start must then launch no process.
            Assert.False(SimulateManager.GetInstance().MoveFileToTargetPath());
            SimulateManager.GetInstance().StartOffLineSimulator(PathService.PrjPath);
            Assert.Empty(Process.GetProcessesByName("Hmi.Addons.SPlatform"));
        }

        private void WriteCompiledFiles()
        {
            string[] names =
            {
                DevicesCfgFile.DevicesFilename, CommonDefine.Hmi_Pages_Conf_File_Name, CommonDefine.Hmi_Main_Config_File_Name,
                CommonDefine.Hmi_Platform_Config_File_Name, CommonDefine.Hmi_Macro_Config_File_Name, VariablesCfgFile.Filename,
                CommonDefine.Hmi_Macro_Bin_File_Name, ConfigCfgFile.DriverSetFilename, CommonDefine.Udl_File_Name,
                CommonDefine.Udl_async_File_Name, PagesCfgFile.Filename, PageCtrlsCfgFile.Filename, AlarmsCfgFile.Filename,
                AlarmParamsCfgFile.Filename, AlarmChangeCfgFile.Filename, DefaultStatesCfgFile.Filename,
                "Rom1_pkg.cfg", "Ram1_pkg.cfg", "history.sqlite",
            };
            foreach (string name in names)
                File.WriteAllText(Path.Combine(src, name), name);
            // The groups file gets real content naming Rom1 and Ram1, one per line, to match the
            // two package files above.
            File.WriteAllText(Path.Combine(src, GroupsCfgFile.Filename), "Rom1\nRam1\n");
        }

        private void MakeStandIn(string name)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder to the first ancestor holding the source; if
            // none has it, dir becomes null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs", "Simulator", "SimulatorStandIn.cs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            string exe = Path.Combine(root, "standin.exe");
            Run("mcs", "-define:SIMULATOR_STANDIN -r:System.Windows.Forms -out:" + exe + " " + Path.Combine(dir, "stubs", "Simulator", "SimulatorStandIn.cs"));
            // mkbundle packs the compiled program and the Mono runtime configuration into one
            // native executable under the given name, so it can be started by that name.
            Run("mkbundle", "--simple --machine-config /etc/mono/4.5/machine.config --config /etc/mono/config -o " + Path.Combine(run, name) + " " + exe);
        }

        private static void Run(string program, string arguments)
        {
            // Standard output is redirected and read to the end before WaitForExit, so a full
            // output pipe cannot stall the child while the test waits.
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        private Process WaitForLog(string start)
        {
            string log = Path.Combine(run, "Hmi.Addons.SPlatform.log");
            Process[] running = null;
            // Polls up to 100 times at 100 ms (about 10 s) until the log exists, contains the text
            // and a matching process runs; running is assigned only when the first two hold.
            for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains(start) && (running = Process.GetProcessesByName("Hmi.Addons.SPlatform")).Length > 0); i++)
                Thread.Sleep(100);
            Assert.Contains(start, File.ReadAllText(log));
            // Single fails unless exactly one process matched in the final poll.
            return running.Single();
        }
    }
}
