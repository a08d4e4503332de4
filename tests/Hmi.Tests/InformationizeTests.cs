using System;
using System.Linq;
using System.Windows.Forms;
using Hmi.Informationize;
using Hmi.Informationize.Connection;
using Hmi.Informationize.MQTT;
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
        private readonly LinkV2PanelStandIn panel = new LinkV2PanelStandIn("1234");

        public InformationizeTests()
        {
            panel.StartTcp(0);
        }

        public void Dispose()
        {
            panel.Dispose();
        }

        private ConnectionForm ConnectionFormFor(string password)
        {
            ConnectionForm form = ConnectionForm.ConnectionFormInstance(null, null);
            form.IsFromDisconnected = false;
            form.Controls["txtIp"].Text = "127.0.0.1";
            form.Controls["txtPort"].Text = panel.TcpPort.ToString();
            form.Controls["txtPassword"].Text = password;
            return form;
        }

        [Fact]
        public void WindowOpensForAConnectedPanelAndPublishesTheProject()
        {
            ConnectionForm connect = ConnectionFormFor("1234");
            connect.Show();
            InformationizeMainForm main = connect.ConnectAndOpen();
            Assert.NotNull(main);
            Assert.True(InformationizeMainForm.IsInformationizeMainFormExist());
            TabControl tabs = (TabControl)main.Controls.Find("tabControl1", true).Single();
            Assert.Equal(new[] { "HistoryData", "RealTimeData", "Alarm", "Events", "Recipes", "Producing" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

            main.Helper.AllInfo.Prj.VncCnf.ListenPort = 5911;
            ((Button)main.Controls.Find("BtnPublish", true).Single()).PerformClick();
            Assert.Equal(5911, panel.Vnc.ListenPort);
            main.Hide();
        }

        [Fact]
        public void AWrongPasswordKeepsTheConnectionFormOpen()
        {
            ConnectionForm connect = ConnectionFormFor("0000");
            Assert.Null(connect.ConnectAndOpen());
            Assert.Contains("refused", connect.Controls["lblStatus"].Text);
            connect.Dispose();
        }

        [Fact]
        public void ThingModelJsonIsImportedWithStructMembers()
        {
            const string json = "{\"ProfileItems\":[{\"Identifier\":\"temp\",\"Name\":\"Temperature\",\"DataType\":{\"Type\":\"float\"}}," +
                "{\"Identifier\":\"pos\",\"Name\":\"Position\",\"DataType\":{\"Type\":\"struct\",\"ArrayElement\":[{\"Name\":\"x\",\"DataType\":\"int\"},{\"Name\":\"y\",\"DataType\":\"int\"}]}}]}";
            using (AliModelInput dialog = new AliModelInput())
            {
                dialog.Show();
                dialog.Controls.Find("textJson", true).Single().Text = json;
                ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(new[] { "temp", "pos", "pos.x", "pos.y" }, dialog.ModelInfos.Select(m => m.Identifier));
                Assert.Equal("int", dialog.ModelInfos[3].DataType);
                Assert.Equal(json, dialog.JsonText);
            }
        }

        [Fact]
        public void AModelWithoutItemsLeavesTheImportOpen()
        {
            using (AliModelInput dialog = new AliModelInput())
            {
                dialog.Show();
                dialog.Controls.Find("textJson", true).Single().Text = "{\"ProfileItems\":[]}";
                ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Throws<Newtonsoft.Json.JsonReaderException>(() => dialog.ParseFromString("not json"));
            }
        }
    }
}
