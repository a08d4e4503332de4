/*
 * Drives the informationize window, its dialogs and the serial forward through their WinForms
 * controls, which are looked up by name, and checks what the panel received. Each test instance
 * starts its own panel on a TCP port picked by the system and disposes it afterwards, so no panel
 * state carries from one test to the next. ConnectionFormFor fills the address, port and password
 * fields, and ConnectAndOpen returns the main window, or null when the panel refuses the password.
 * The forwarding tests set the static DefObj.Ip and DefObj.PortForIEDataTransfers themselves, and
 * PortTransmissionHelper reads them when it starts. The MQTT class repeats the connect-and-publish
 * check through a broker shared across that class.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Hmi.Informationize;
using Hmi.Informationize.Connection;
using Hmi.Informationize.MQTT;
using Hmi.Informationize.VPNFunction;
using Hmi.Stubs.Panel;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The jobs of 006: the informationize window for a connected panel (the stand-in panel of 004)
    /// and the import of a thing-model JSON.
    /// </summary>
    public class InformationizeTests : IDisposable
    {
        /// <summary>
        /// The panel accepts only "1234"; the tests that pass "0000" expect to be refused.
        /// </summary>
        private readonly LinkV2PanelStandIn panel = new LinkV2PanelStandIn("1234");

        public InformationizeTests()
        {
            // Port 0 lets the system choose a free port; ConnectionFormFor reads it back through
            // panel.TcpPort.
            panel.StartTcp(0);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after every test, which closes this test's listener before the
            // next instance starts another.
            panel.Dispose();
        }

        /// <summary>
        /// Returns an unshown connection form filled in for this test's panel; the caller decides
        /// whether to show it before ConnectAndOpen.
        /// </summary>
        private ConnectionForm ConnectionFormFor(string password)
        {
            ConnectionForm form = ConnectionForm.ConnectionFormInstance(null, null);
            form.IsFromDisconnected = false;
            form.Controls["txtIp"].Text = "127.0.0.1";
            // The port is only known after StartTcp, so it is read from the panel rather than
            // fixed.
            form.Controls["txtPort"].Text = panel.TcpPort.ToString();
            form.Controls["txtPassword"].Text = password;
            return form;
        }

        [Fact]
        public void WindowOpensForAConnectedPanelAndPublishesTheProject()
        {
            ConnectionForm connect = ConnectionFormFor("1234");
            // This test shows the form before connecting, while most others connect on a form that
            // was never shown, so both paths are covered.
            connect.Show();
            InformationizeMainForm main = connect.ConnectAndOpen();
            Assert.NotNull(main);
            Assert.True(InformationizeMainForm.IsInformationizeMainFormExist());
            TabControl tabs = (TabControl)main.Controls.Find("tabControl1", true).Single();
            // The tab strip holds nine tabs, but AllPages lists only the last three, in the same
            // order as the tabs.
            Assert.Equal(new[] { "HistoryData", "RealTimeData", "Alarm", "Events", "Recipes", "Producing", "TransmissionPage", "NetConnectSettingPanel", "MqttPublishPage" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(new[] { "TransmissionPage", "NetConnectSettingPanel", "MqttPublishPage" }, main.AllPages.Select(p => p.Name));

            // The value is changed in the window's project model; BtnPublish has to send it, and
            // the panel's Vnc.ListenPort shows whether it arrived.
            main.Helper.AllInfo.Prj.VncCnf.ListenPort = 5911;
            ((Button)main.Controls.Find("BtnPublish", true).Single()).PerformClick();
            Assert.Equal(5911, panel.Vnc.ListenPort);
            main.Dispose();
        }

        /// <summary>
        /// Selects the TabPage that contains the named control and pumps messages so the tab's
        /// handlers run before the page is returned. The cast needs the control's parent to be a
        /// TabPage.
        /// </summary>
        private static Control ShowPage(InformationizeMainForm main, string name)
        {
            main.Show();
            Control page = main.Controls.Find(name, true).Single();
            ((TabControl)main.Controls.Find("tabControl1", true).Single()).SelectedTab = (TabPage)page.Parent;
            Application.DoEvents();
            return page;
        }

        [Fact]
        public void NetworkPagePublishesThePanelsNetworkSettingsAndReadsThemBack()
        {
            InformationizeMainForm main = ConnectionFormFor("1234").ConnectAndOpen();
            Control page = ShowPage(main, "NetConnectSettingPanel");
            ComboBox access = (ComboBox)page.Controls.Find("CboFirstNetAccess", true).Single();
            // Index 3 is the entry that, per the assertion below, publishes
            // NetAccessTypeEnum.Ethernet.
            access.SelectedIndex = 3;
            page.Controls.Find("txtIp", true).Single().Text = "192.168.1.20";
            ((Button)main.Controls.Find("BtnPublish", true).Single()).PerformClick();
            Assert.Equal(Hmi.Link.V2.Beans.NetAccessTypeEnum.Ethernet, panel.Net.FirstNetAccessType);
            // The panel stores the address as bytes; ToStringUtf8 turns it back into text for the
            // comparison.
            Assert.Equal("192.168.1.20", panel.Net.FirstUnit.ToStringUtf8());

            // Moving the combo away from 3 means only a successful read from the panel can bring
            // it back to 3.
            access.SelectedIndex = 1;
            ((Button)main.Controls.Find("BtnRefresh", true).Single()).PerformClick();
            // The refresh answers asynchronously, so this waits up to 20 × 50 ms = 1 s, pumping
            // messages so the answer can reach the controls.
            for (int i = 0; i < 20 && access.SelectedIndex != 3; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Equal("192.168.1.20", page.Controls.Find("txtIp", true).Single().Text);
            main.Dispose();
        }

        [Fact]
        public void TransmissionPageShowsItsErrorAndTheWindowGoesOn()
        {
            // The page's serial lists are hidden strings: opening the tab shows that error, and
            // no half-made serial control is left to end the program when it is collected.
            Exception shown = null;
            // Application.ThreadException receives exceptions that escape WinForms event handlers;
            // the lambda keeps the last one so it can be checked.
            System.Threading.ThreadExceptionEventHandler record = (s, e) => shown = e.Exception;
            Application.ThreadException += record;
            try
            {
                InformationizeMainForm main = ConnectionFormFor("1234").ConnectAndOpen();
                ShowPage(main, "TransmissionPage");
                // Opening the tab must raise exactly a NotSupportedException and hand it to the
                // handler rather than throw out of ShowPage.
                Assert.IsType<NotSupportedException>(shown);
                // Collecting and running finalizers now means any failure in a finalizer happens
                // during this test and not in a later one.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Publishing from another page afterwards shows the window still works after the
                // error.
                ShowPage(main, "NetConnectSettingPanel");
                main.Helper.AllInfo.Prj.VncCnf.ListenPort = 5912;
                ((Button)main.Controls.Find("BtnPublish", true).Single()).PerformClick();
                Assert.Equal(5912, panel.Vnc.ListenPort);
                main.Dispose();
            }
            finally
            {
                // The event is static, so the handler is removed in finally; otherwise later tests
                // would keep writing into this test's local.
                Application.ThreadException -= record;
            }
        }

        [Fact]
        public void NetworkPageScanFindsThePanel()
        {
            // A second panel listens for the scan on ConstValueBase.UDPServerPort and is disposed
            // with the using block.
            using (PanelStandIn scanned = new PanelStandIn(0, scanPort: Hmi.BaseTool.ConstValueBase.UDPServerPort))
            {
                ConnectionForm connect = ConnectionFormFor("1234");
                connect.Show();
                InformationizeMainForm main = connect.ConnectAndOpen();
                main.Show();
                Control page = main.Controls.Find("NetConnectSettingPanel", true).Single();
                ((TabControl)main.Controls.Find("tabControl1", true).Single()).SelectedTab = (TabPage)page.Parent;
                Application.DoEvents();
                ((ComboBox)page.Controls.Find("CboFirstNetAccess", true).Single()).SelectedIndex = 3;
                ((Button)page.Controls.Find("btnScan", true).Single()).PerformClick();
                ListBox found = (ListBox)page.Controls.Find("lstUsedIp", true).Single();
                // The scan fills the list asynchronously; this waits up to 50 × 100 ms = 5 s for
                // the first entry.
                for (int i = 0; i < 50 && found.Items.Count == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                // ScanerHelper is a single shared instance, so its UDP scan is disposed here so
                // that it does not outlive this test.
                Hmi.Informationize.Helpers.ScanerHelper.Instance.DisposeUdpScan();
                main.Dispose();
                // The list box object keeps its items after the window is disposed; each entry
                // starts with the address followed by a colon.
                Assert.Contains(found.Items.Cast<string>(), ip => ip.StartsWith("127.0.0.1:"));
            }
        }

        [Fact]
        public void AWrongPasswordKeepsTheConnectionFormOpen()
        {
            ConnectionForm connect = ConnectionFormFor("0000");
            // A refused password yields null from ConnectAndOpen and puts a message containing
            // "refused" in lblStatus.
            Assert.Null(connect.ConnectAndOpen());
            Assert.Contains("refused", connect.Controls["lblStatus"].Text);
            connect.Dispose();
        }

        /// <summary>
        /// Shows the dialog so its controls exist, types the name and description, and clicks OK.
        /// </summary>
        private static void LabelDialogOk(AddPublishlabelDialog dialog, string name, string description)
        {
            dialog.Show();
            dialog.Controls.Find("txtLabelName", true).Single().Text = name;
            dialog.Controls.Find("txtDescription", true).Single().Text = description;
            ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
        }

        [Fact]
        public void PublishLabelDialogAddsEditsAndCopiesPublishedLabelsOfTheProject()
        {
            // Runs ProjectTests' static constructor now, whatever order xUnit runs the classes in,
            // so the set-up it does is in place first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProjectTests).TypeHandle);
            Hmi.Project.ProjectManager pm = Hmi.Project.ProjectManager.Ins;
            pm.InitFileModule(new System.Collections.Generic.List<string> { System.IO.Path.GetTempPath() }, 2);
            // The new work place from the file module becomes the temporary project path used by
            // the project created next.
            Hmi.BaseTool.HMIBaseTool.Ins.Env.TemporaryPrjPath = pm.FModule.NewWorkPlace();
            // The new project becomes the current ProjectControl instance; the labels are then
            // read through its ProjectPortVarControl.
            Hmi.Project.Control.ProjectControl.SetInstance(pm.NewProject());
            Hmi.Project.Control.ProjectPortVarControl labels = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl;

            using (AddPublishlabelDialog add = new AddPublishlabelDialog())
            {
                LabelDialogOk(add, "Temp", "oven");
                Assert.Equal(DialogResult.OK, add.DialogResult);
            }
            // Single fails unless exactly one user label exists after the first OK.
            Hmi.Project.Var.DataVarLabel label = labels.GetAllUserLabel().Single();
            Assert.Equal(new[] { "Temp", "oven" }, new[] { label.LabelName, label.Description });
            using (AddPublishlabelDialog edit = new AddPublishlabelDialog(label, false))
            {
                LabelDialogOk(edit, "Temp2", "kiln");
            }
            using (AddPublishlabelDialog copy = new AddPublishlabelDialog(labels.GetAllUserLabel().Single(), true))
            {
                LabelDialogOk(copy, "Temp3", "copy");
            }
            Assert.Equal(new[] { "Temp2:kiln", "Temp3:copy" }, labels.GetAllUserLabel(true).Select(l => l.LabelName + ":" + l.Description));
        }

        [Fact]
        public void ThingModelJsonIsImportedWithStructMembers()
        {
            // Two profile items: a float, and a struct whose two members each carry their own data
            // type.
            const string json = "{\"ProfileItems\":[{\"Identifier\":\"temp\",\"Name\":\"Temperature\",\"DataType\":{\"Type\":\"float\"}}," +
                "{\"Identifier\":\"pos\",\"Name\":\"Position\",\"DataType\":{\"Type\":\"struct\",\"ArrayElement\":[{\"Name\":\"x\",\"DataType\":\"int\"},{\"Name\":\"y\",\"DataType\":\"int\"}]}}]}";
            using (AliModelInput dialog = new AliModelInput())
            {
                dialog.Show();
                dialog.Controls.Find("textJson", true).Single().Text = json;
                ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // Struct members are listed right after their parent as "parent.member", so the
                // two items yield four entries and entry 3 is pos.y.
                Assert.Equal(new[] { "temp", "pos", "pos.x", "pos.y" }, dialog.ModelInfos.Select(m => m.Identifier));
                Assert.Equal("int", dialog.ModelInfos[3].DataType);
                // JsonText keeps the imported text exactly as it was typed.
                Assert.Equal(json, dialog.JsonText);
            }
        }

        [Fact]
        public void AModelWithoutItemsLeavesTheImportOpen()
        {
            using (AliModelInput dialog = new AliModelInput())
            {
                dialog.Show();
                // An empty item list is not accepted: DialogResult stays None, so the dialog stays
                // open.
                dialog.Controls.Find("textJson", true).Single().Text = "{\"ProfileItems\":[]}";
                ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                // ParseFromString lets Newtonsoft's reader exception through for text that is not
                // JSON.
                Assert.Throws<Newtonsoft.Json.JsonReaderException>(() => dialog.ParseFromString("not json"));
            }
        }

        /// <summary>
        /// Binds a loopback listener to port 0, reads the port the system assigned, and releases
        /// it. Another process may take the port before the caller binds it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Read can return fewer bytes than asked, so this loops until count bytes have arrived;
        /// the 5 s ReceiveTimeout makes a stalled peer fail the test instead of hanging it.
        /// </summary>
        private static string ReadText(TcpClient client, int count)
        {
            byte[] buffer = new byte[count];
            client.ReceiveTimeout = 5000;
            int n = 0;
            while (n < count)
            {
                n += client.GetStream().Read(buffer, n, count - n);
            }
            return Encoding.ASCII.GetString(buffer);
        }

        [Fact]
        public void SerialPortIsForwardedOverTcpBothWays()
        {
            // The panel's forwarded serial port listens on 127.0.0.1; this computer's channel end on 127.0.0.2.
            DefObj.Ip = "127.0.0.2";
            DefObj.PortForIEDataTransfers = FreePort();
            // This listener plays the panel's forwarded serial port, which the helper connects to
            // when it starts.
            TcpListener panelSerial = new TcpListener(IPAddress.Loopback, DefObj.PortForIEDataTransfers);
            panelSerial.Start();
            PortTransmissionHelper transmission = new PortTransmissionHelper(null);
            try
            {
                // With this listener in place, start returns true; the absent-panel test below
                // shows the same call returning false when nothing listens.
                Assert.True(transmission.StartPortTrans(new PortConfig { PortName = "*" }, null, "127.0.0.1", 0, new CancellationTokenSource()));
                // Blocks until the helper has connected to the panel side.
                TcpClient panelSide = panelSerial.AcceptTcpClient();
                TcpClient localSide = new TcpClient();
                // The helper also accepts connections on DefObj.Ip at the same port; this client
                // is the local program's end of the forward.
                localSide.Connect(DefObj.Ip, DefObj.PortForIEDataTransfers);

                // Four bytes one way and five the other, so each direction is checked with its own
                // length.
                localSide.GetStream().Write(Encoding.ASCII.GetBytes("ping"), 0, 4);
                Assert.Equal("ping", ReadText(panelSide, 4));
                panelSide.GetStream().Write(Encoding.ASCII.GetBytes("pong!"), 0, 5);
                Assert.Equal("pong!", ReadText(localSide, 5));

                // Closing the transmission ends the forward: the panel sees its connection closed.
                transmission.CloseTransmission();
                panelSide.ReceiveTimeout = 5000;
                // A read returning 0 means the peer closed the connection; the timeout turns a
                // forward that stays open into a failure.
                Assert.Equal(0, panelSide.GetStream().Read(new byte[1], 0, 1));
            }
            finally
            {
                // On the success path CloseTransmission runs a second time here, so the test
                // relies on a second call being harmless.
                transmission.CloseTransmission();
                panelSerial.Stop();
            }
        }

        [Fact]
        public void AForwardToAnAbsentPanelFailsAndIsReported()
        {
            DefObj.Ip = "127.0.0.2";
            DefObj.PortForIEDataTransfers = FreePort();
            PortTransmissionHelper transmission = new PortTransmissionHelper(null);
            Exception reported = null;
            // Failures are reported through this event as well as through the return value; the
            // handler keeps e.exception.
            transmission.TransmissionHasExceptionEvent += (s, e) => reported = e.exception;
            // Nothing listens on the port, so the connect fails, a SocketException is reported and
            // Connected stays false.
            Assert.False(transmission.StartPortTrans(new PortConfig { PortName = "*" }, null, "127.0.0.1", 1, new CancellationTokenSource()));
            Assert.IsType<SocketException>(reported);
            Assert.False(transmission.Connected);
            transmission.CloseTransmission();
        }

        [Fact]
        public void AForwardThatFailedStartsOnceThePanelIsThere()
        {
            DefObj.Ip = "127.0.0.2";
            DefObj.PortForIEDataTransfers = FreePort();
            PortTransmissionHelper transmission = new PortTransmissionHelper(null);
            // The first start fails because no listener exists yet.
            Assert.False(transmission.StartPortTrans(new PortConfig { PortName = "*" }, null, "127.0.0.1", 0, new CancellationTokenSource()));
            TcpListener panelSerial = new TcpListener(IPAddress.Loopback, DefObj.PortForIEDataTransfers);
            panelSerial.Start();
            try
            {
                // The same helper object accepts a second start once the listener exists, so a
                // failed start does not block a retry.
                Assert.True(transmission.StartPortTrans(new PortConfig { PortName = "*" }, null, "127.0.0.1", 0, new CancellationTokenSource()));
                Assert.True(transmission.Connected);
            }
            finally
            {
                transmission.CloseTransmission();
                panelSerial.Stop();
            }
        }
    }

    /// <summary>
    /// The informationize window for a panel reached over MQTT through the broker.
    /// </summary>
    public class InformationizeMqttTests : IClassFixture<MosquittoFixture>, IDisposable
    {
        /// <summary>
        /// The panel's password is "1234", so the first attempt below, made with "0000", has to be
        /// refused.
        /// </summary>
        private readonly LinkV2PanelStandIn panel = new LinkV2PanelStandIn("1234");
        private readonly MosquittoFixture broker;

        /// <summary>
        /// xUnit builds one MosquittoFixture for the whole class and passes it to each instance;
        /// its Port is where the panel and the form connect.
        /// </summary>
        public InformationizeMqttTests(MosquittoFixture broker)
        {
            this.broker = broker;
            // The panel uses the topic prefix "hmi/pd/v0/" + DeviceID + "/", so the form needs the
            // same device ID to reach it.
            panel.StartMqtt("127.0.0.1", broker.Port, "hmi/pd/v0/" + panel.DeviceID + "/");
        }

        public void Dispose()
        {
            panel.Dispose();
        }

        [Fact]
        public void WindowOpensOverMqttForTheRightPasswordAndPublishes()
        {
            ConnectionForm connect = ConnectionForm.ConnectionFormInstance(null, null);
            connect.Controls["txtIp"].Text = "127.0.0.1";
            connect.Controls["txtPort"].Text = broker.Port.ToString();
            connect.Controls["txtPassword"].Text = "0000";
            ((CheckBox)connect.Controls["chkMqtt"]).Checked = true;
            connect.Controls["txtDeviceId"].Text = panel.DeviceID;
            // Over MQTT a wrong password also returns null and sets the "refused" status, just as
            // it does over TCP.
            Assert.Null(connect.ConnectAndOpen());
            Assert.Contains("refused", connect.Controls["lblStatus"].Text);

            connect.Controls["txtPassword"].Text = "1234";
            // After a refusal, the same form connects once the password is corrected.
            InformationizeMainForm main = connect.ConnectAndOpen();
            main.Helper.AllInfo.Prj.VncCnf.ListenPort = 5912;
            ((Button)main.Controls.Find("BtnPublish", true).Single()).PerformClick();
            Assert.Equal(5912, panel.Vnc.ListenPort);
            main.Dispose();
        }
    }
}
