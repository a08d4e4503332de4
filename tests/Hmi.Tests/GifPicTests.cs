using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.Units.Component.Graphic;
using Hmi.Units.Component.GraphicGifPic;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>015, issue 7: the GIF picture kind as the tool box joins it.</summary>
    public class GifPicTests
    {
        [Fact]
        public void GifPictureFromTheToolBoxTakesAGifInItsDialogAndKeepsItInTheSavedPage()
        {
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(GraphicGifPicCmd), ToolBoxCommand("GraphicGifPic"));
            Assert.Equal("Pic", GGifPicControl.Config.Prefix);
            // A two-frame GIF (red, then blue), 500 ms a frame.
            var gif = Path.Combine(Path.GetTempPath(), "hmi-gif-" + System.Guid.NewGuid().ToString("N") + ".gif");
            var encoder = new AnimatedGifEncoder();
            encoder.Start(gif);
            encoder.SetDelay(500);
            encoder.SetRepeat(0);
            foreach (var color in new[] { Color.Red, Color.Blue })
            {
                var frame = new Bitmap(40, 30);
                using (var g = Graphics.FromImage(frame)) g.Clear(color);
                encoder.AddFrame(frame, 0);
            }
            encoder.Finish();

            var prj = NewProject(out int winNo);
            // The services the main window's start hands the dialogs (the colour picker's icon).
            if (!(Hmi.BaseTool.HMIService.ServiceProvider is Hmi.BaseTool.HMIServiceProvider))
                Hmi.BaseTool.HMIService.ServiceProvider = new Hmi.BaseTool.HMIServiceProvider(Hmi.BaseTool.HMIService.ServiceProvider);
            var pic = (GGifPicControl)Place(winNo, () => new GGifPicControl(new Size(180, 160)));
            Assert.Equal("Pic0", pic.CtrlName);
            var boxes = new List<string>();
            // Placing opens the dialog: a picture that does not exist is refused, then the GIF is taken.
            bool placed = WithDialogs(() => Click(pic), form =>
            {
                var dialog = form as GGifPicForm;
                if (dialog == null)
                {
                    if (!(form is Hmi.Units.Component.Graphic.GraphicGifPic.ProgressFrm)) { boxes.Add(form.Text); form.Close(); }
                    return;
                }
                dialog.selectPicAfterOk(gif + ".missing");
                dialog.selectPicAfterOk(gif);
                var worker = (System.ComponentModel.BackgroundWorker)typeof(GGifPicForm).GetField("backgroundWorker1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                while (worker.IsBusy || !dialog.isFinish) Application.DoEvents();
                OkButton(form).PerformClick();
            });

            Assert.True(placed);
            Assert.Single(boxes);
            var unit = (GGifPicUnit)pic.GetDisplayPropertyUnit();
            Assert.Equal(gif, unit.GifPath);
            Assert.Equal(new[] { 500, 500 }, unit.DelayTime);
            var item = Assert.IsType<GifProjectResourceItem>(unit.ResIdRefs.Single().Item);
            Assert.NotNull(item.GifConfig);
            // The canvas draws the GIF's first frame at the control's size.
            var first = (Bitmap)pic.GetImg();
            Assert.Equal(new Size(180, 160), first.Size);
            Assert.Equal(Color.Red.ToArgb(), first.GetPixel(90, 80).ToArgb());

            ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(pic);
            var reopened = SaveAndOpen(prj);
            var back = (GGifPicUnit)reopened.Pages.Screens[0][winNo].shapes.OfType<GGifPicControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(gif, back.GifPath);
            Assert.Same(reopened.Resources.Reses[item.Key], back.ResIdRefs.Single().Item);
            // The reopened project saves again (保存 after 打开工程).
            ProjectControl.SetInstance(reopened);
            SaveAndOpen(reopened);
        }
    }
}
