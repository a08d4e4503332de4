using System;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Hmi.BaseTool.Extend;
using Hmi.Download.Implement.FileHandleImpl;
using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Download.Manage;
using Hmi.Download.Menu;
using Hmi.Download.Unit;
using Hmi.Link.Interface;
using Hmi.Link.ProtoBufUnits;
using Hmi.Link.Units;
using Hmi.Link.Units.Exceptions;
using Hmi.Stubs.Panel;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 002 (link) and 013 (download) against the stand-in panel on 127.0.0.1.
    /// </summary>
    public class LinkDownloadTests : IDisposable
    {
        private readonly PanelStandIn panel = new PanelStandIn(0) { Password = "1234" };
        private readonly string project = Path.GetTempFileName();
        private readonly byte[] projectBytes = new byte[500000];

        public LinkDownloadTests()
        {
            // Seed 7 makes the project bytes the same on every run, so a failure can be
            // reproduced.
            new Random(7).NextBytes(projectBytes);
            File.WriteAllBytes(project, projectBytes);
        }

        public void Dispose()
        {
            panel.Dispose();
            File.Delete(project);
        }

        /// <summary>
        /// Create replaces the manager's current loader, so each call returns a new loader,
        /// configured for the remote port only.
        /// </summary>
        private BaseUpDownLoad RemoteLoader(string password)
        {
            UpDownLoadManager.Ins.Create(DownLoadType.Remote);
            BaseUpDownLoad loader = (BaseUpDownLoad)UpDownLoadManager.Ins.Loader;
            loader.Config.IPAttr = "127.0.0.1";
            loader.RemotePort = panel.RemotePort;
            loader.Config.DownLoadPassword = password;
            loader.SourcePath = project;
            return loader;
        }

        /// <summary>
        /// The LAN path uses the panel's CommonPort and DownLoadPort, and here the download and
        /// upload passwords are the same.
        /// </summary>
        private BaseUpDownLoad LanLoader(string password)
        {
            UpDownLoadManager.Ins.Create(DownLoadType.Lan);
            BaseUpDownLoad loader = (BaseUpDownLoad)UpDownLoadManager.Ins.Loader;
            loader.Config.IPAttr = "127.0.0.1";
            loader.CommonPort = panel.CommonPort;
            loader.DownLoadPort = panel.DownLoadPort;
            loader.Config.DownLoadPassword = loader.Config.UploadPassword = password;
            loader.SourcePath = project;
            return loader;
        }

        [Fact]
        public void LanDownloadAndUploadBringTheProjectBack()
        {
            BaseUpDownLoad loader = LanLoader("1234");
            loader.DownLoad();
            Assert.True(loader.LastResult.evReault);
            Assert.Equal(projectBytes, panel.Downloaded);
            string back = project + ".up";
            loader.FileUpLoadFunction(back);
            Assert.True(loader.LastResult.evReault);
            Assert.Equal(projectBytes, File.ReadAllBytes(back));
            File.Delete(back);
            string folder = project + ".dir";
            // Uploading a directory writes each listed file into the folder under its own name.
            loader.UpLoadDir(new System.Collections.Generic.List<string> { Path.GetFileName(project) }, folder);
            Assert.True(loader.LastResult.evReault);
            Assert.Equal(projectBytes, File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(project))));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LanCommandsAndTheWrongPassword()
        {
            Assert.True(LanLoader("1234").SendCommand(CmdEnum.DiagnoseMode).evReault);
            // CommandNames records commands by name on the LAN path; Commands, used by the remote
            // tests, records their code bytes.
            Assert.Equal(new[] { "DiagnoseMode" }, panel.CommandNames);
            BaseUpDownLoad loader = LanLoader("4321");
            loader.DownLoad();
            Assert.False(loader.LastResult.evReault);
            Assert.Null(panel.Downloaded);
            Assert.False(loader.SendCommand(CmdEnum.HmiRestart).evReault);
            // Two refusals: the download and the reboot command each fail on "4321", and nothing
            // is downloaded.
            Assert.Equal(2, panel.RefusedCount);
        }

        [Fact]
        public void RemoteUploadBringsTheProjectBackBehindTheUploadPassword()
        {
            BaseUpDownLoad loader = RemoteLoader("1234");
            loader.DownLoad();
            string back = project + ".up";
            // The download above went through with "1234"; the upload password is then set to
            // match on both sides, so only the upload check changes.
            panel.UploadPassword = loader.Config.UploadPassword = "up";
            loader.FileUpLoadFunction(back);
            Assert.True(loader.LastResult.evReault);
            Assert.Equal(projectBytes, File.ReadAllBytes(back));
            File.Delete(back);
            loader.Config.UploadPassword = "no";
            loader.FileUpLoadFunction(back);
            Assert.False(loader.LastResult.evReault);
            // A wrong upload password fails without creating the target file.
            Assert.False(File.Exists(back));
        }

        [Fact]
        public void ScanMenuEntryFindsThePanel()
        {
            BaseUpDownLoad loader = LanLoader("1234");
            loader.ScanPort = panel.ScanPort;
            ClickMenu("Scan");
            // Scan results arrive asynchronously; this waits up to 5 s for the first model.
            for (int i = 0; i < 50 && loader.ModelCollections.Count == 0; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // The loader is disposed before the assertion, while ModelCollections stays readable.
            loader.Dispose();
            Assert.Contains(loader.ModelCollections, m => m.IP == "127.0.0.1" && m.DeviceID == panel.DeviceID);
        }

        [Fact]
        public void RemoteDownloadDeliversTheWholeProjectInPackets()
        {
            BaseUpDownLoad loader = RemoteLoader("1234");
            loader.DownLoad();
            Assert.True(loader.LastResult.evReault);
            Assert.Equal(projectBytes, panel.Downloaded);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndNothingIsSent()
        {
            BaseUpDownLoad loader = RemoteLoader("4321");
            loader.DownLoad();
            Assert.False(loader.LastResult.evReault);
            // Refused at the password step: one refusal counted and no bytes delivered.
            Assert.Equal(1, panel.RefusedCount);
            Assert.Null(panel.Downloaded);
        }

        [Fact]
        public void PanelCommandsReachThePanel()
        {
            BaseUpDownLoad loader = RemoteLoader("1234");
            Assert.True(loader.SendCommand(CmdEnum.Reboot).evReault);
            // The panel reports version "1.0.0". Commands then holds only the reboot code, so the
            // version query is not recorded there.
            Assert.Equal("1.0.0", loader.GetVersionsByCommmand());
            Assert.Equal(new byte[] { DownloadFunctionCodes.RebootCode }, panel.Commands);
        }

        /// <summary>
        /// Clicks the entry as the main menu does, answering the panel dialog with what it shows.
        /// </summary>
        private static void ClickMenu(string name)
        {
            // The menu definition is read from UnitsConvert.xml in the output directory, the way
            // the main menu builds its entries.
            System.Xml.XmlDocument units = new System.Xml.XmlDocument();
            units.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitsConvert.xml"));
            System.Xml.XmlElement unit = (System.Xml.XmlElement)units.SelectSingleNode("//Menus//Unit[@name='" + name + "']");
            // The entry must also appear in the navigation group with id "#" + name, or the
            // assertion fails.
            Assert.NotNull(units.SelectSingleNode("//NavGroup/Group/Unit[@id='#" + name + "']"));
            // The command type is resolved from the unit's cmd and namespace attributes; passing
            // true throws if the type cannot be found.
            Type command = Type.GetType(unit.GetAttribute("cmd") + ", " + unit.GetAttribute("namespace"), true);
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 100 };
            // MenuClick blocks while the dialog is modal, but its message loop still runs this
            // WinForms timer on the same thread, so every 100 ms the timer clicks the open
            // UpDownLoadForm's accept button.
            ok.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<UpDownLoadForm>().FirstOrDefault()?.AcceptButton.PerformClick();
            ok.Start();
            ((Hmi.Frame.Comm.IMenuCommand)Activator.CreateInstance(command)).MenuClick(null, EventArgs.Empty);
            ok.Stop();
        }

        [Fact]
        public void DiagnoseMenuEntryPutsThePanelInDiagnoseModeAndReportsIt()
        {
            // The frame is swapped for a new FrameWork so its log event can be captured, and the
            // saved frame is put back afterwards.
            Hmi.Frame.IFrame saved = Hmi.Core.HMICore.Ins.Frame;
            Hmi.Core.HMICore.Ins.Frame = new Hmi.Frame.FrameWork();
            System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
            Hmi.Core.HMICore.Ins.Frame.Events.AddOutputWinLogEvent += shown.Add;
            RemoteLoader("1234");
            ClickMenu("Diagnose");
            // The second click uses a wrong password, so it is logged as a failure and sends no
            // command.
            RemoteLoader("9999");
            ClickMenu("Diagnose");
            Hmi.Core.HMICore.Ins.Frame = saved;
            // Only the first click reaches the panel, so the diagnose code appears once.
            Assert.Equal(new byte[] { CmdDefine.WD_DIAGNOSE_HMI }, panel.Commands);
            // One log line per click, in order: success, then failure.
            Assert.Equal(new[] { "诊断成功", "诊断失败" }, shown);
        }

        [Fact]
        public void DownloadMenuEntrySendsTheCompiledOutputBundled()
        {
            string output = project + ".out";
            Directory.CreateDirectory(output);
            File.WriteAllBytes(Path.Combine(output, "project.bin"), projectBytes);
            // SimulateSourcePath points the download at this folder in place of a compiled
            // project's output.
            Hmi.Tool.Service.PathService.SimulateSourcePath = output;
            RemoteLoader("1234");
            ClickMenu("DownLoad");
            Hmi.Tool.Service.PathService.SimulateSourcePath = null;
            Directory.Delete(output, true);
            // The panel receives a zip archive; its project.bin entry must equal the file that was
            // placed in the folder.
            using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(new MemoryStream(panel.Downloaded)))
            using (MemoryStream entry = new MemoryStream())
            {
                zip.GetEntry("project.bin").Open().CopyTo(entry);
                Assert.Equal(projectBytes, entry.ToArray());
            }
        }

        [Fact]
        public void CompileThenDownloadMenuEntriesDeliverTheCompiledOutput()
        {
            Hmi.Frame.IFrame saved = Hmi.Core.HMICore.Ins.Frame;
            Hmi.Core.HMICore.Ins.Frame = new Hmi.Frame.FrameWork();
            // A new project, with its path set to the temp file, is made current both in HMICore
            // and in ProjectControl before compiling.
            Hmi.Project.HMIProject open = Hmi.Project.HMIProject.New("demo");
            open.Info.Path = project;
            Hmi.Core.HMICore.Ins.Project = open;
            Hmi.Project.Control.ProjectControl.SetInstance(open);
            Hmi.UI.Forms.General.NewProject.PrjHelper.PrjHelper.Ins.FillLanguageForLC(open); // as opening does
            string output = project + ".out";
            Hmi.Tool.Service.PathService.SimulateSourcePath = output;
            RemoteLoader("1234");
            ClickMenu("Compile");
            ClickMenu("DownLoad");
            // The bytes the panel received are exactly the HmiDownload.zip written to the temp
            // directory.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "HmiDownload.zip")), panel.Downloaded);
            using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(new MemoryStream(panel.Downloaded)))
            {
                // The compile must produce files, and each of them appears in the zip under its
                // own name with the same bytes.
                Assert.NotEmpty(Directory.GetFiles(output));
                foreach (string file in Directory.GetFiles(output))
                {
                    using (MemoryStream entry = new MemoryStream())
                    {
                        zip.GetEntry(Path.GetFileName(file)).Open().CopyTo(entry);
                        Assert.Equal(File.ReadAllBytes(file), entry.ToArray());
                    }
                }
            }
            Hmi.Tool.Service.PathService.SimulateSourcePath = null;
            Hmi.Project.Control.ProjectControl.RemoveInstance();
            Hmi.Core.HMICore.Ins.Project = null;
            Hmi.Core.HMICore.Ins.Frame = saved;
            Directory.Delete(output, true);
        }

        [Fact]
        public void HeaderFieldsAndLengthInCdabWordOrder()
        {
            // Worked example: id 0x1234 is written 34 12; the version and mark bytes are 1 and 2;
            // command 2 is 02 00. Length 0x00010002 goes low word first, each word big-endian: 00
            // 02, then 00 01. That is ten bytes in all.
            HmiLinkMBAP mbap = new HmiLinkMBAP { TransactionId = 0x1234, ProtocolVersion = 1, ProtoMark = 2, CommandNumber = 2, ByteLength = 0x00010002 };
            byte[] frame = HmiLinkMBAP.GetMbapFrame(mbap);
            Assert.Equal(new byte[] { 0x34, 0x12, 1, 2, 2, 0, 0x00, 0x02, 0x00, 0x01 }, frame);
            Assert.Equal(mbap, HmiLinkMBAP.CreatNewByFrame(frame));
            // With ABCD order, the bytes {3, 2} read as 0x0302.
            Assert.Equal(0x0302, DataConvertUtility.GetValueByByteLength(new byte[] { 3, 2 }, 0, 0, 2, ByteOrderFormat.BigEndianABCD));
        }

        [Fact]
        public void RequestsCarryFunctionCodeBodyAndOwnTransactionIds()
        {
            DefultMessageFactory factory = new DefultMessageFactory();
            SystemInfoMessage body = new SystemInfoMessage { Name = "n" };
            ILinkMessage first = factory.ConstructRequestMessage<SystemInfoMessage, SystemInfoMessage>(0x01, body);
            ILinkMessage second = factory.ConstructRequestMessage<SystemInfoMessage, SystemInfoMessage>(0x01, body);
            // The transaction id sits in bytes 0–1, the function code at byte 6, and the protobuf
            // body starts at byte 7.
            Assert.Equal(0x01, first.MessageFrame[6]);
            Assert.Equal(body.ToByteArray(), first.MessageFrame.Skip(7).Take(body.CalculateSize()).ToArray());
            // Every request gets its own transaction id, even when the code and body are the same.
            Assert.NotEqual(first.TransactionId, second.TransactionId);
            Assert.Equal(first.TransactionId, BitConverter.ToUInt16(first.MessageFrame, 0));
        }

        [Fact]
        public void ReplyFunctionCodeAbove128IsAnException()
        {
            DefultMessageFactory factory = new DefultMessageFactory();
            // Byte 6 is the function code. 0x81 is above 128, so the reply is an exception and
            // GetResult throws SlaveException.
            ILinkMessage exception = factory.DeserializeResponseMessage(new byte[] { 1, 0, 1, 2, 1, 0, 0x81, 3 });
            Assert.True(exception.IsExpection);
            Assert.Throws<SlaveException>(() => exception.GetResult<SystemInfoMessage>());
            // 0x80 is exactly 128 and is not an exception; only codes above 128 count.
            Assert.False(factory.DeserializeResponseMessage(new byte[] { 1, 0, 1, 2, 1, 0, 0x80, 3 }).IsExpection);
        }

        /// <summary>
        /// Exposes the base handler's protected framing so a frame can be built and checked without
        /// a connection.
        /// </summary>
        private class LanFrames : TransPortBaseHandle
        {
            public byte[] Frame(TransCommand cmd, byte[] content, uint index, uint total)
            {
                CommonProUnit unit = NewUnit(cmd, "pw", content, index, total);
                SetLenAndCRC(ref unit);
                // Wire order: start, protocol, command, 4-byte length, TLV block, content, then
                // the 4-byte CRC.
                return new[] { unit.Start, unit.Protocol, unit.Cmd }.Concat(unit.Length).Concat(unit.TLV).Concat(unit.Content).Concat(unit.CRC).ToArray();
            }

            public int Check(byte[] frame, TransCommand sent)
            {
                CommonProUnit received = new CommonProUnit();
                // Receive_Cmd checks the frame against a sent unit that carries only the command
                // byte.
                return Receive_Cmd(null, new CommonProUnit { Cmd = (byte)sent }, frame, ref received);
            }
        }

        [Fact]
        public void LanFramesCarryLengthTlvAndCrcAndDamageIsRefused()
        {
            LanFrames frames = new LanFrames();
            byte[] frame = frames.Frame(TransCommand.DownLoad, new byte[] { 9, 8, 7 }, 2, 3);
            Assert.Equal(new byte[] { 0xA5, 1, (byte)TransCommand.DownLoad }, frame.Take(3));
            // The length field in bytes 3–6 counts everything but the 3 leading bytes, itself and
            // the CRC: frame.Length − 11.
            Assert.Equal(frame.Length - 11, BitConverter.ToInt32(frame, 3));
            // The CRC32 covers every byte before itself and is stored little-endian in the last 4
            // bytes.
            Assert.Equal(Force.Crc32.Crc32Algorithm.Compute(frame, 0, frame.Length - 4), BitConverter.ToUInt32(frame, frame.Length - 4));
            var tags = new System.Collections.Generic.Dictionary<byte, byte[]>();
            // Byte 7 gives the TLV block's length; the entries from byte 8 are tag, length, value,
            // so each step moves 2 + length.
            for (int i = 8; i < 8 + frame[7]; i += 2 + frame[i + 1])
            {
                tags[frame[i]] = frame.Skip(i + 2).Take(frame[i + 1]).ToArray();
            }
            Assert.Equal("pw", System.Text.Encoding.UTF8.GetString(tags[0x41]));
            Assert.Equal(2u, BitConverter.ToUInt32(tags[0x50], 0));
            Assert.Equal(3u, BitConverter.ToUInt32(tags[0x51], 0));
            Assert.Equal(new byte[] { 9, 8, 7 }, frame.Skip(8 + frame[7]).Take(3));
            // A reply whose command matches the sent one passes; a different command gives
            // DS_UnKnown.
            Assert.Equal((int)LocalV1Unit.Error.OK, frames.Check(frame, TransCommand.DownLoad));
            Assert.Equal((int)LocalV1Unit.Error.DS_UnKnown, frames.Check(frame, TransCommand.UpLoad));
            // Six from the end is the second content byte (9, 8, 7 is followed by the 4 CRC
            // bytes), so flipping one of its bits breaks the CRC and gives DS_SignError.
            frame[frame.Length - 6] ^= 1;
            Assert.Equal((int)LocalV1Unit.Error.DS_SignError, frames.Check(frame, TransCommand.DownLoad));
        }

        [Fact]
        public void PackagesAreAtMost204800BytesAndTheLastIsFlagged()
        {
            RemoteFileDownloadHandle handle = new RemoteFileDownloadHandle();
            using (FileStream stream = File.OpenRead(project))
            {
                bool final = true;
                // From offset 0 a full package is 204,800 bytes and is not the last one.
                Assert.Equal(204800, handle.GetDownloadPackageStruct(stream, 0, ref final).Data.Length);
                Assert.False(final);
                // At offset 409,600, two full packages in, 500,000 − 409,600 = 90,400 bytes are
                // left, and that package is flagged as the last.
                Assert.Equal(500000 - 409600, handle.GetDownloadPackageStruct(stream, 409600, ref final).Data.Length);
                Assert.True(final);
            }
        }
    }
}
