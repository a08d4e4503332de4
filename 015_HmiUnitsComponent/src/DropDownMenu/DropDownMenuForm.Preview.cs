/*
 * Paints a preview of the drop-down menu into pictureBox1 and releases the form's designer
 * components on disposal. The menu mode in cmbMenuMode picks one of two layouts. In the first, a
 * bar image (entry 2 of resImgCfgs) is drawn as two stacked rows, each with an icon (entries 0 and
 * 1) near its right end. In the second, one image (entry 0) fills the preview. Each image is
 * loaded by its file path when that file exists, or else by the key at the same index in picKey.
 * Before drawing, the first layout writes sizes back into the shared resImgCfgs entries, so those
 * sizes persist after painting.
 */
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.UI.Forms;
using Hmi.UI.Window;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.DropDownMenu
{
    public partial class DropDownMenuForm : HMIBaseForm
    {
        /// <summary>
        /// Both layouts reserve a box of 80% of the picture box, starting 10% in from its left and
        /// top. They scale a fixed base size to fit that box while keeping its aspect ratio, and
        /// centre the result in the box. Nothing is drawn unless resImgCfgs is non-null, non-empty
        /// and its first entry is non-null.
        /// </summary>
        private void PictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Index 0 is the two-row layout (bar plus icons). Any other index, including -1 for no
            // selection, uses the single-image layout.
            if (cmbMenuMode.SelectedIndex == 0)
            {

                if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[0] != null)
                {

                    // Slots follow resImgCfgs: 0 and 1 are the row icons, and 2 is the bar image
                    // drawn under both rows.
                    Image[] imgs = new Image[3];

                    // Sizes are written into the config entries themselves before any image is
                    // loaded. Entries past index 2 get the icon size as well.
                    for (int i = 0; i < resImgCfgs.Count; i++)
                    {
                        // A null entry keeps no size and is skipped. Drawing below also
                        // requires entries 1 and 2 to be non-null, so nothing is drawn
                        // when either is null.
                        if (resImgCfgs[i] == null) continue;
                        if (i == 2)
                        {
                            // The bar entry gets the 216x35 base size only when tempStyle has
                            // entries; otherwise it keeps whatever size it had. The bar's drawn
                            // size comes from the fixed 216x35 below in either case.
                            if (tempStyle != null && tempStyle.Count > 0)
                            {
                                Size size = GetLimitWH();
                                resImgCfgs[i].Size.Width = 216;
                                resImgCfgs[i].Size.Height = 35;
                            }
                        }
                        else
                        {
                            Size size = GetLimitWH();
                            int width = 216;
                            int height = 35;
                            double scale = 1.0;
                            // With the fixed 216x35 the width is larger, so scale is 35 * 0.2 =
                            // 7.0.
                            if (width > height)
                            {
                                scale = height * 0.2;
                            }
                            else
                            {
                                scale = width * 0.2;
                            }
                            // 3 * 7.0 gives 21, so each icon entry becomes 21x21. The clamp keeps
                            // both sides at least 1 pixel if the base numbers ever shrink.
                            resImgCfgs[i].Size.Width = (int)(3 * scale) > 1 ? (int)(3 * scale) : 1;
                            resImgCfgs[i].Size.Height = (int)(3 * scale) > 1 ? (int)(3 * scale) : 1;

                        }
                    }



                    // This layout needs exactly three entries. With any other count, the sizing
                    // loop above still runs, but nothing is drawn.
                    if (resImgCfgs.Count == 3 && resImgCfgs[1] != null && resImgCfgs[2] != null)
                    {
                        int width = 216;
                        int height = 35;
                        // Each of the two rows gets half of the box height, so size2 is 40% of the
                        // picture box height.
                        double size1 = pictureBox1.Width * 0.8;
                        double size2 = pictureBox1.Height * 0.8 * 0.5;
                        // scale1 fits the 216-wide bar to the box width, and scale2 fits the
                        // 35-high bar to one row's height. The smaller of the two keeps the bar
                        // inside both limits.
                        double scale1 = (double)(size1) / width;
                        double scale2 = (double)(size2) / height;


                        // Height-limited case. If the bar scaled to row height still fits the
                        // width, scale2 wins. Example: a 300x60 box gives size1 = 240, size2 = 24
                        // and scale2 ≈ 0.686, so the bar becomes about 148x24, which fits.
                        if (width * scale2 <= size1)
                        {
                            // The file path is preferred, passing false as the last argument. The
                            // picKey entry is used only when no file exists at that path.
                            if (System.IO.File.Exists(resImgCfgs[2].Path))
                            {
                                imgs[2] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[2].Path,
                                                                                           new Size((int)(width * scale2), (int)(height * scale2)),
                                                                                           resImgCfgs[2], false);
                            }
                            else
                            {
                                imgs[2] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[2],
                                                                                           new Size((int)(width * scale2), (int)(height * scale2)),
                                                                                           resImgCfgs[2]);
                            }
                            // x is the left of the 80% box plus half the box width, minus half the
                            // bar width, which centres the bar horizontally. y centres the bar in
                            // the top row's area, which starts at 10% of the height.
                            g.DrawImage(imgs[2], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale2)), (int)(0.1 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale2)), (int)(width * scale2), (int)(height * scale2));
                            // Same bar again, for the second row, whose area starts at 50% of the
                            // picture box height.
                            g.DrawImage(imgs[2], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale2)), (int)(0.5 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale2)), (int)(width * scale2), (int)(height * scale2));
                            // Icons are requested at their config size (21x21 from the loop) times
                            // the same scale as the bar, so they keep the bar's proportion.
                            if (System.IO.File.Exists(resImgCfgs[0].Path))
                            {
                                imgs[0] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[0].Path,
                                                                                           new Size((int)(resImgCfgs[0].Size.Width * scale2), (int)(resImgCfgs[0].Size.Height * scale2)),
                                                                                           resImgCfgs[0], false);
                            }
                            else
                            {
                                imgs[0] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[0],
                                                                                           new Size((int)(resImgCfgs[0].Size.Width * scale2), (int)(resImgCfgs[0].Size.Height * scale2)),
                                                                                           resImgCfgs[0]);
                            }
                            if (System.IO.File.Exists(resImgCfgs[1].Path))
                            {
                                imgs[1] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[1].Path,
                                                                                           new Size((int)(resImgCfgs[1].Size.Width * scale2), (int)(resImgCfgs[1].Size.Height * scale2)),
                                                                                           resImgCfgs[1], false);
                            }
                            else
                            {
                                imgs[1] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[1],
                                                                                           new Size((int)(resImgCfgs[1].Size.Width * scale2), (int)(resImgCfgs[1].Size.Height * scale2)),
                                                                                           resImgCfgs[1]);
                            }
                            // The icon's left edge is the bar's right edge minus Width / 3 * 4,
                            // with integer division first. For a 23-wide icon that is 7 * 4 = 28,
                            // so its right edge ends 5 pixels inside the bar. Its top is lowered
                            // by a third of its height. Placement uses the size of the image
                            // GetImage returned, not the requested size.
                            g.DrawImage(imgs[0], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale2) + width * scale2 - imgs[0].Width / 3 * 4), (int)(0.1 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale2) + imgs[0].Height / 3), imgs[0].Width, imgs[0].Height);
                            g.DrawImage(imgs[1], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale2) + width * scale2 - imgs[1].Width / 3 * 4), (int)(0.5 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale2) + imgs[1].Height / 3), imgs[1].Width, imgs[1].Height);
                        }
                        else if (height * scale1 <= size2)
                        {
                            // Width-limited case, reached when the bar at row height would be too
                            // wide. Example: a 300x200 box gives size1 = 240, size2 = 80 and
                            // scale1 ≈ 1.111. The bar is 240x38 at x = 30, with rows at y = 40 and
                            // y = 120.
                            if (System.IO.File.Exists(resImgCfgs[2].Path))
                            {
                                imgs[2] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[2].Path,
                                                                                           new Size((int)(width * scale1), (int)(height * scale1)),
                                                                                           resImgCfgs[2], false);
                            }
                            else
                            {
                                imgs[2] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[2],
                                                                                           new Size((int)(width * scale1), (int)(height * scale1)),
                                                                                           resImgCfgs[2]);
                            }
                            // Same centring as the height-limited case, but every bar dimension
                            // uses scale1.
                            g.DrawImage(imgs[2], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale1)), (int)(0.1 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale1)), (int)(width * scale1), (int)(height * scale1));
                            g.DrawImage(imgs[2], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale1)), (int)(0.5 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale1)), (int)(width * scale1), (int)(height * scale1));
                            if (System.IO.File.Exists(resImgCfgs[0].Path))
                            {
                                imgs[0] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[0].Path,
                                                                                           new Size((int)(resImgCfgs[0].Size.Width * scale1), (int)(resImgCfgs[0].Size.Height * scale1)),
                                                                                           resImgCfgs[0], false);
                            }
                            else
                            {
                                imgs[0] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[0],
                                                                                           new Size((int)(resImgCfgs[0].Size.Width * scale1), (int)(resImgCfgs[0].Size.Height * scale1)),
                                                                                           resImgCfgs[0]);
                            }
                            if (System.IO.File.Exists(resImgCfgs[1].Path))
                            {
                                imgs[1] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[1].Path,
                                                                                           new Size((int)(resImgCfgs[1].Size.Width * scale1), (int)(resImgCfgs[1].Size.Height * scale1)),
                                                                                           resImgCfgs[1], false);
                            }
                            else
                            {
                                imgs[1] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[1],
                                                                                           new Size((int)(resImgCfgs[1].Size.Width * scale1), (int)(resImgCfgs[1].Size.Height * scale1)),
                                                                                           resImgCfgs[1]);
                            }
                            // Icons follow the same right-edge and one-third offsets as before,
                            // measured from the bar scaled by scale1.
                            g.DrawImage(imgs[0], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale1) + width * scale1 - imgs[0].Width / 3 * 4), (int)(0.1 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale1) + imgs[0].Height / 3), imgs[0].Width, imgs[0].Height);
                            g.DrawImage(imgs[1], (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale1) + width * scale1 - imgs[1].Width / 3 * 4), (int)(0.5 * pictureBox1.Height + 0.5 * size2 - 0.5 * (height * scale1) + imgs[1].Height / 3), imgs[1].Width, imgs[1].Height);
                        }
                        else
                        {
                            // Fallback when neither fit test passes: images are loaded and drawn
                            // at the unscaled 216x35 and the configs' own icon sizes.
                            if (System.IO.File.Exists(resImgCfgs[2].Path))
                            {
                                imgs[2] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[2].Path,
                                                                                           new Size(width, height),
                                                                                           resImgCfgs[2], false);
                            }
                            else
                            {
                                imgs[2] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[2],
                                                                                           new Size(width, height),
                                                                                           resImgCfgs[2]);
                            }
                            // With no scaling, bars are placed at the box corner (10% of width,
                            // and 10% or 50% of height) instead of being centred.
                            g.DrawImage(imgs[2], (int)(pictureBox1.Width * 0.1), (int)(0.1 * pictureBox1.Height), width, height);
                            g.DrawImage(imgs[2], (int)(pictureBox1.Width * 0.1), (int)(0.5 * pictureBox1.Height), width, height);
                            if (System.IO.File.Exists(resImgCfgs[0].Path))
                            {
                                imgs[0] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[0].Path,
                                                                                           new Size(resImgCfgs[0].Size.Width, resImgCfgs[0].Size.Height),
                                                                                           resImgCfgs[0], false);
                            }
                            else
                            {
                                imgs[0] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[0],
                                                                                           new Size(resImgCfgs[0].Size.Width, resImgCfgs[0].Size.Height),
                                                                                           resImgCfgs[0]);
                            }
                            if (System.IO.File.Exists(resImgCfgs[1].Path))
                            {
                                imgs[1] = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[1].Path,
                                                                                           new Size(resImgCfgs[1].Size.Width, resImgCfgs[1].Size.Height),
                                                                                           resImgCfgs[1], false);
                            }
                            else
                            {
                                imgs[1] = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[1],
                                                                                           new Size(resImgCfgs[1].Size.Width, resImgCfgs[1].Size.Height),
                                                                                           resImgCfgs[1]);
                            }
                            // Icon x uses the fixed 216 bar width as the right edge.
                            g.DrawImage(imgs[0], (int)(pictureBox1.Width * 0.1 + width - imgs[0].Width / 3 * 4), (int)(0.1 * pictureBox1.Height + imgs[0].Height / 3), imgs[0].Width, imgs[0].Height);
                            g.DrawImage(imgs[1], (int)(pictureBox1.Width * 0.1 + width - imgs[0].Width / 3 * 4), (int)(0.5 * pictureBox1.Height + imgs[1].Height / 3), imgs[1].Width, imgs[1].Height);
                        }

                    }
                }
            }
            else
            {
                // Single-image layout: only entry 0 is used, so the list needs just one non-null
                // entry.
                if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[0] != null)
                {
                    // The base size is 216x133, and the whole 80% height is one area instead of
                    // two rows.
                    int width = 216;
                    int height = 133;
                    double size1 = pictureBox1.Width * 0.8;//占pictureBox1的0.8
                    double size2 = pictureBox1.Height * 0.8;
                    double scale1 = (double)(size1) / width;
                    double scale2 = (double)(size2) / height;
                    Bitmap img = null;
                    // Same aspect-fit choice as the two-row layout. Example: a 300x200 box gives
                    // size1 = 240, size2 = 160, scale1 ≈ 1.111 and scale2 ≈ 1.203. Since 216 *
                    // 1.203 ≈ 260 > 240, the width-limited branch is taken.
                    if (width * scale2 <= size1)
                    {
                        // The file path has priority, and the picKey entry is the fallback, as in
                        // the other layout.
                        if (System.IO.File.Exists(resImgCfgs[0].Path))
                        {
                            img = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[0].Path,
                                                                                       new Size((int)(width * scale2), (int)(height * scale2)),
                                                                                       resImgCfgs[0], false);

                        }
                        else
                        {
                            img = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[0],
                                                                                      new Size((int)(width * scale2), (int)(height * scale2)),
                                                                                       resImgCfgs[0]);
                        }
                        // The image is centred in the 80% box at the height-fitted size.
                        g.DrawImage(img, (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale2)), (int)(pictureBox1.Height * 0.1 + 0.5 * size2 - 0.5 * (height * scale2)), (int)(width * scale2), (int)(height * scale2));
                    }
                    else if (height * scale1 <= size2)
                    {
                        // Width-limited branch. Continuing the 300x200 example, the image is
                        // 240x147, drawn at x = 30 and y = 20 + 80 - 73.9 ≈ 26.
                        if (System.IO.File.Exists(resImgCfgs[0].Path))
                        {
                            img = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[0].Path,
                                                                                       new Size((int)(width * scale1), (int)(height * scale1)),
                                                                                       resImgCfgs[0], false);
                        }
                        else
                        {
                            img = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[0],
                                                                                       new Size((int)(width * scale1), (int)(height * scale1)),
                                                                                       resImgCfgs[0]);
                        }
                        // The image is centred in the 80% box using scale1 for both dimensions.
                        g.DrawImage(img, (int)(pictureBox1.Width * 0.1 + 0.5 * size1 - 0.5 * (width * scale1)), (int)(pictureBox1.Height * 0.1 + 0.5 * size2 - 0.5 * (height * scale1)), (int)(width * scale1), (int)(height * scale1));
                    }
                    else
                    {
                        // Unscaled fallback: the image is loaded at 216x133 and drawn from the
                        // box's top-left corner without centring.
                        if (System.IO.File.Exists(resImgCfgs[0].Path))
                        {
                            img = ProjectControl.Instance.ProjectResourceControl.GetImage(resImgCfgs[0].Path,
                                                                                       new Size(width, height),
                                                                                       resImgCfgs[0], false);
                        }
                        else
                        {
                            img = ProjectControl.Instance.ProjectResourceControl.GetImage(picKey[0],
                                                                                       new Size(width, height),
                                                                                       resImgCfgs[0]);
                        }
                        g.DrawImage(img, (int)(pictureBox1.Width * 0.1), (int)(pictureBox1.Height * 0.1), width, height);
                    }

                }
            }



        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call. Only then are the managed components
            // released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class's cleanup runs whether or not disposing is true, and after the
            // components, so the form's own resources are released last.
            base.Dispose(disposing);
        }

    }
}
