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
    /// <summary>The GIF picture kind as the tool box joins it.</summary>
    public class GifPicTests
    {
        [Fact]
        public void GifPictureFromTheToolBoxTakesAGifInItsDialogAndKeepsItInTheSavedPage()
        {
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(GraphicGifPicCmd), ToolBoxCommand("GraphicGifPic"));
            Assert.Equal("Pic", GGifPicControl.Config.Prefix);
            var gif = TwoFrameGif();
            var prj = NewProject(out int winNo);
            var pic = PlacePicture(winNo, gif);
            Assert.Equal("Pic0", pic.CtrlName);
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

        /// <summary>A copied and a cut picture are pasted with their picture (on another page too), undone, and saved.</summary>
        [Fact]
        public void CopiedAndCutPicturesArePastedWithTheirPictureAndSaved()
        {
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = NewProject(out int first);
            int second = ProjectControl.Instance.ProjectPagesControl.GetNextNo(Hmi.Project.ProjectPages.PageType.UserScreen);
            Assert.True(ProjectControl.Instance.ProjectPagesControl.AddWindow(new Hmi.Project.Units.HMIWindow { WinName = "Second" }, second));
            var page = ShapeEditTests.Show(first);
            var pic = PlacePicture(first, TwoFrameGif());
            var item = ((GGifPicUnit)pic.GetDisplayPropertyUnit()).ResIdRefs.Single().Item;
            var core = HMIApp.Ins.CurObvitec.ObvitecCore;
            ShapeEditTests.Select(pic);
            core.Key_CtrC();
            core.Key_CtrV();
            var copy = page.shapes.OfType<GGifPicControl>().Single(s => s != pic);
            // The copy's picture is an item of its own on the same file (its dialog replaces it alone).
            var own = ((GGifPicUnit)copy.GetDisplayPropertyUnit()).ResIdRefs.Single();
            Assert.NotEqual(item.Key, own.KeyVal);
            Assert.Equal(item.FileHash, ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(own).FileHash);
            ShapeEditTests.Select(copy);
            core.Key_CtrX();
            var other = ShapeEditTests.Show(second);
            core.Key_CtrV();
            var moved = other.shapes.OfType<GGifPicControl>().Single();
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)moved.GetImg()).GetPixel(90, 80).ToArgb());
            core.ObvitecEvent.MenuEnableEvent = delegate { }; // the main window sets it in the program
            core.Key_CtrZ();
            Assert.Empty(other.shapes);
            core.Key_CtrY();

            var pages = SaveAndOpen(prj).Pages.Screens[(int)Hmi.Project.ProjectPages.PageType.UserScreen];
            foreach (var back in new[] { pages[first], pages[second] }.Select(w => w.shapes.OfType<GGifPicControl>().Single()))
                Assert.Equal(item.FileHash, ((GGifPicUnit)back.GetDisplayPropertyUnit()).ResIdRefs.Single().Item.FileHash);
        }

        /// <summary>
        /// A picture given anew in the dialog and undone is the first again, which the
        /// project still holds; a move then drops the undone change and gives back its picture alone.
        /// </summary>
        [Fact]
        public void PictureGivenAnewAndUndoneKeepsTheFirstThroughAMoveAndASave()
        {
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = NewProject(out int winNo);
            ShapeEditTests.Show(winNo);
            var pic = PlacePicture(winNo, TwoFrameGif());
            System.Func<ResIdRef> current = () => ((GGifPicUnit)pic.GetDisplayPropertyUnit()).ResIdRefs.Single();
            var first = current().Item;
            var png = Path.Combine(Path.GetTempPath(), "hmi-png-" + System.Guid.NewGuid().ToString("N") + ".png");
            using (var blue = new Bitmap(64, 64))
            {
                using (var g = Graphics.FromImage(blue)) g.Clear(Color.Blue);
                blue.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            var boxes = new List<string>();
            DoubleClick(pic, GivePicture(png, boxes));
            Assert.Empty(boxes);
            string second = current().KeyVal;
            Assert.NotEqual(first.Key, second);
            var core = HMIApp.Ins.CurObvitec.ObvitecCore;
            core.ObvitecEvent.MenuEnableEvent = delegate { }; // the main window sets it in the program
            core.Key_CtrZ();
            Assert.Equal(first.Key, current().KeyVal);
            Assert.True(prj.Resources.Reses.ContainsKey(first.Key));

            ShapeEditTests.Select(pic);
            core.Key_Right();
            Assert.Equal(first.Key, current().KeyVal);
            Assert.True(prj.Resources.Reses.ContainsKey(first.Key));
            Assert.False(prj.Resources.Reses.ContainsKey(second));
            var back = SaveAndOpen(prj).Pages.Screens[0][winNo].shapes.OfType<GGifPicControl>().Single();
            Assert.Equal(first.FileHash, ((GGifPicUnit)back.GetDisplayPropertyUnit()).ResIdRefs.Single().Item.FileHash);
        }

        /// <summary>
        /// A new picture given an empty file, which loads no image, is placed without a
        /// picture, and its dialog's OK does not fail on the emptied reference list.
        /// </summary>
        [Fact]
        public void NewPictureGivenAnEmptyFileIsPlacedWithoutAPicture()
        {
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            NewProject(out int winNo);
            ShapeEditTests.Show(winNo);
            var empty = Path.Combine(Path.GetTempPath(), "hmi-empty-" + System.Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(empty, new byte[0]);
            if (!(Hmi.BaseTool.HMIService.ServiceProvider is Hmi.BaseTool.HMIServiceProvider))
                Hmi.BaseTool.HMIService.ServiceProvider = new Hmi.BaseTool.HMIServiceProvider(Hmi.BaseTool.HMIService.ServiceProvider);
            var pic = (GGifPicControl)Place(winNo, () => new GGifPicControl(new Size(180, 160)));
            var boxes = new List<string>();
            System.Exception failed = null;
            WithDialogs(() => Click(pic), form =>
            {
                try { GivePicture(empty, boxes)(form); }
                catch (System.Exception e) { failed = e; form.Close(); }
            });
            Assert.Null(failed);
            var unit = (GGifPicUnit)pic.GetDisplayPropertyUnit();
            Assert.Equal(empty, unit.GifPath);
            Assert.Empty(unit.ResIdRefs);
        }

        /// <summary>A GIF played once, without looping, moves on to its last frame and shows it.</summary>
        [Fact]
        public void GifPlayedOnceShowsItsLastFrame()
        {
            var img = Image.FromFile(TwoFrameGif());
            var anim = new AnimateImage(img) { UseCycle = false };
            int changes = 0;
            anim.OnFrameChanged += (s, e) => changes++;
            anim.Play();
            var until = System.DateTime.Now.AddSeconds(5);
            while (changes == 0 && System.DateTime.Now < until) System.Threading.Thread.Sleep(50);
            Bitmap shown;
            lock (img) shown = new Bitmap(img);
            anim.Stop();
            Assert.Equal(1, anim.CurrentFrame);
            Assert.Equal(1, changes);
            Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(20, 15).ToArgb());
        }

        /// <summary>A two-frame GIF (red, then blue), 500 ms a frame.</summary>
        private static string TwoFrameGif()
        {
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
            return gif;
        }

        /// <summary>A GIF picture placed from the tool box on the shown page, its dialog given the GIF.</summary>
        private static GGifPicControl PlacePicture(int winNo, string gif)
        {
            // The services the main window's start hands the dialogs (the colour picker's icon).
            if (!(Hmi.BaseTool.HMIService.ServiceProvider is Hmi.BaseTool.HMIServiceProvider))
                Hmi.BaseTool.HMIService.ServiceProvider = new Hmi.BaseTool.HMIServiceProvider(Hmi.BaseTool.HMIService.ServiceProvider);
            var pic = (GGifPicControl)Place(winNo, () => new GGifPicControl(new Size(180, 160)));
            var boxes = new List<string>();
            // Placing opens the dialog: a picture that does not exist is refused, then the GIF is taken.
            Assert.True(WithDialogs(() => Click(pic), form =>
            {
                (form as GGifPicForm)?.selectPicAfterOk(gif + ".missing");
                GivePicture(gif, boxes)(form);
            }));
            Assert.Single(boxes);
            return pic;
        }

        /// <summary>The step that gives the picture's dialog the file and closes it with OK; message boxes are closed, their titles kept.</summary>
        private static System.Action<Form> GivePicture(string file, List<string> boxes)
        {
            return form =>
            {
                var dialog = form as GGifPicForm;
                if (dialog == null)
                {
                    if (!(form is Hmi.Units.Component.Graphic.GraphicGifPic.ProgressFrm)) { boxes.Add(form.Text); form.Close(); }
                    return;
                }
                var worker = (System.ComponentModel.BackgroundWorker)typeof(GGifPicForm).GetField("backgroundWorker1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                while (worker.IsBusy || !dialog.isFinish) Application.DoEvents();
                dialog.selectPicAfterOk(file);
                while (worker.IsBusy || !dialog.isFinish) Application.DoEvents();
                OkButton(form).PerformClick();
            };
        }
    }
}
