using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Var.Trig;
using Hmi.UI;
using Hmi.UI.Service.Sqlite;
using Hmi.Units.Component.BackLight;
using Hmi.Units.Component.VideoPlayer;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The backlight and the video player (功能控件) as the tool box joins them.</summary>
    public class FunctionControlsTests
    {
        // As at start, once: a second load would give the kinds' Config fields new, unread
        // configs (the player takes its size from its Config).
        static FunctionControlsTests()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void BackLightKeepsItsBitTriggerThroughSaveAndOpen()
        {
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As BackLightCmd makes and hands it on.
            var light = (BackLightControl)UnitsDisplayTests.Place(winNo, () => new BackLightControl(new Size(40, 18)), OBVITECInterfaceMethod.AddIN);
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(light), form =>
            {
                // A bit trigger, LB70 when OFF.
                var trig = Field<TrigVarPanel>(form, "trigVarPanel");
                Field<RadioButton>(trig, "rdoBit").Checked = true;
                Field<GeneralAddrPanel>(trig, "addrPanel").GetAddrInfo(false).Addr = 70;
                Field<ComboBox>(trig, "cmbOpt").SelectedIndex = 1;
                UnitsDisplayTests.OkButton(form).PerformClick();
            }));
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(light);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var back = Assert.IsType<TrigByteVar>(((BackLightUnit)page.shapes.OfType<BackLightControl>().Single().GetDisplayPropertyUnit()).TrigVar);
            Assert.Equal(70, back.VarIdRef.VarInfo.Addr);
            Assert.Equal(1, back.ActStat);
        }

        [Fact]
        public void VideoPlayerIsPlacedAndSetOnAProjectOfAPanelWithVideo()
        {
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // The model the new-project wizard offers, with the features its OK gives the project.
            new ScreenSeriesHelper();
            prj.Setting.SelSeries = ScreenSeriesHelper.GetHmiDescs().Single(d => d.ScreenModel == "TS5D-1000-E");
            prj.Setting.Features = new ProjectDataBase().GetFeatureByModel(prj.Setting.SelSeries.ScreenModel);
            // The tool box shows the player (VIDEO) and VideoPlayerCmd places it (ShowVideoCtl).
            Assert.True(ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.VIDEO));
            Assert.True(ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.ShowVideoCtl));
            var player = (VideoPlayerControl)UnitsDisplayTests.Place(winNo, () => new VideoPlayerControl(Size.Empty));
            Assert.False(player.IsUpToMaximum());
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(player), form =>
            {
                // Played from a U disk folder, in a loop.
                Field<RadioButton>(form, "rdoUDisk").Checked = true;
                Field<TextBox>(form, "txtVedioDir").Text = "videos";
                Field<ComboBox>(form, "cmbPlayerMode").SelectedIndex = 3;
                UnitsDisplayTests.OkButton(form).PerformClick();
            }));
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(player);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var back = (VideoPlayerUnit)page.shapes.OfType<VideoPlayerControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(1, back.VedioType);
            Assert.Equal("videos", back.VedioPath);
            Assert.Equal(3, back.PlayMode);
            Assert.Equal(new Size(320, 240), new Size(back.Width, back.Height));
        }

        [Fact]
        public void VideoPlayerOnTheHmiImportsAVideoFile()
        {
            var prj = ImportVideoOnTheHmi("hmi-video-", ".mp4", out int winNo, out var player, out bool placed, out var error);
            Assert.Null(error);
            Assert.True(placed);
            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(player);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var back = (VideoPlayerUnit)page.shapes.OfType<VideoPlayerControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(0, back.VedioType);
            Assert.False(back.VideoRes.IsEmpty);
        }

        [Fact]
        public void VideoPlayerOnTheHmiTakesAnUpperCaseMp4File()
        {
            // A camera's name: the extension in capitals.
            ImportVideoOnTheHmi("HMI-VIDEO-", ".MP4", out _, out var player, out bool placed, out _);
            Assert.True(placed);
            Assert.False(((VideoPlayerUnit)player.GetDisplayPropertyUnit()).VideoRes.IsEmpty);
        }

        /// <summary>
        /// Places a player on a TS5D-1000-E page and, on the HMI source, imports a new video file
        /// named with the given prefix and extension through 导入 and the file dialog, then OK.
        /// </summary>
        private static HMIProject ImportVideoOnTheHmi(string prefix, string extension, out int winNo, out VideoPlayerControl player, out bool placed, out System.Exception error)
        {
            var prj = UnitsDisplayTests.NewProject(out winNo);
            new ScreenSeriesHelper();
            prj.Setting.SelSeries = ScreenSeriesHelper.GetHmiDescs().Single(d => d.ScreenModel == "TS5D-1000-E");
            prj.Setting.Features = new ProjectDataBase().GetFeatureByModel(prj.Setting.SelSeries.ScreenModel);
            var file = Path.Combine(Path.GetTempPath(), prefix + System.Guid.NewGuid().ToString("N") + extension);
            File.WriteAllBytes(file, new byte[] { 0, 0, 0, 8, (byte)'f', (byte)'t', (byte)'y', (byte)'p' });
            var made = (VideoPlayerControl)UnitsDisplayTests.Place(winNo, () => new VideoPlayerControl(Size.Empty));
            System.Exception thrown = null;
            placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(made), form =>
            {
                if (form is VideoPlayerForm)
                {
                    // 导入 on the HMI source opens the file dialog, which is given the video.
                    Field<RadioButton>(form, "rdoHMI").Checked = true;
                    try { Field<Button>(form, "btnImport").PerformClick(); }
                    catch (System.Exception ex) { thrown = ex; }
                    UnitsDisplayTests.OkButton(form).PerformClick();
                    if (form.Visible) form.Close();
                    return;
                }
                // Mono's file dialog: its file name box and its Open button; anything else is closed.
                var name = DisplayControlsTests.All(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null) { form.Close(); return; }
                name.Text = file;
                DisplayControlsTests.All(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "打开").PerformClick();
            });
            player = made;
            error = thrown;
            return prj;
        }
    }
}
