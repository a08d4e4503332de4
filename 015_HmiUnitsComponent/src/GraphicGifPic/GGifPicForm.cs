/*
 * Edits one picture component (a GGifPicUnit) in a tabbed dialog with basic, security and position
 * pages, and previews the chosen picture. Form_load copies the unit's settings and resource lists
 * into the controls and into form-level working lists, then starts backgroundWorker1. On the
 * worker thread, FadeoutThread reads the picture from disk or from project resources into bitmap
 * (still images) or imageGif (GIFs). It then resizes it, optionally applies the fade-out colour,
 * and for GIFs re-encodes the frames into a temporary GIF under Resource. RunWorkerCompleted shows
 * the result in the preview. OK and Apply write the controls back, and SaveKey/SaveRes turn the
 * selected path into the unit's first resource reference before the working lists are copied back
 * onto the unit.
 */
using Hmi.Project.Units.Resource;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Svg;
using Hmi.Project.Units.Comm;
using Hmi.OBVITEC.Core.Tool;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.ResourceForm;
using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Units;
using Hmi.Project.Control;
using System;
using Hmi.Project.Units;
using System.Drawing.Drawing2D;
using Hmi.Project.Units.Tools;
using Hmi.Units.Component.Graphic;
using Hmi.Units.Component.Graphic.GraphicGifPic;

namespace Hmi.Units.Component.GraphicGifPic
{
    /// <summary>
    /// Property dialog for a GGifPicUnit. It works on copies of the unit's lists, and only
    /// GetObjectModule (reached from OnOk or OnApply) writes them back. Image loading and
    /// conversion run on backgroundWorker1, and no second run is started while one is busy.
    /// </summary>
    public class GGifPicForm : HMIBaseForm
    {

        /// <summary>
        /// 图片
        /// </summary>
        private GGifPicUnit gif;
        /// <summary>
        /// 图片
        /// </summary>
        public GGifPicUnit Gif { get => gif; set => gif = value; }
        #region 原图片处理后对象
        /// <summary>
        /// 自定义图片处理后，的bitmap
        /// </summary>
        private Image bitmap = null;
        /// <summary>
        /// 自定义GIF图片处理后，处理过的bitmap集合
        /// </summary>
        private Image imageGif = null;

        /// <summary>
        /// 自定义图片处理后，待于保存的资源
        /// </summary>
        private List<Image> waitToSaveKeyImg = new List<Image>();
        /// <summary>
        /// 自定义GIF图片处理后，待于保存的资源
        /// </summary>
        private List<Image> waitToSaveOriginKeyImg = new List<Image>();
        /// <summary>
        /// //自定义GIF图片处理后，有几帧
        /// </summary>
        private int currentPicCount = 0;
        #endregion
        /// <summary>
        /// 待保存的原图片
        /// </summary>
        public List<ResIdRef> originRes = new List<ResIdRef>();
        /// <summary>
        /// 待保存的图片
        /// </summary>
        public List<ResIdRef> resIdRefs = new List<ResIdRef>();
        /// <summary>
        /// 待保存的延时
        /// </summary>
        public List<int> delayTime = new List<int>();

        /// <summary>
        /// Converted frames that ConvertGif builds and hands to HeCheng for encoding into path1.
        /// </summary>
        private List<Image> bitmapList = new List<Image>();


        /// <summary>
        /// 图片路径
        /// </summary>
        string gifPath;
        /// <summary>
        /// 进度窗口
        /// </summary>
        Hmi.Units.Component.Graphic.GraphicGifPic.ProgressFrm progressFrm;
        /// <summary>
        /// 转换图片时保存的路径
        /// </summary>
        string path1, path2, path3;
        /// <summary>
        /// 后台线程是否完毕
        /// </summary>
        public bool isFinish = true;
        /// <summary>
        /// 窗口是否加载完毕
        /// </summary>
        bool isLoadOver = true;

        /// <summary>
        /// Owns timer1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.TableLayoutPanel tlpSecurity;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnCustomizePic;
        private System.Windows.Forms.Button btnStandardPic;
        /// <summary>
        /// Source of the rotate, fade-out and fade colour settings. Its three events are wired to
        /// the handlers further down.
        /// </summary>
        private Hmi.UI.GifPictureVarySettingPanel gifPictureVarySettingPanel;
        /// <summary>
        /// Preview control. It is cleared before each background run and refilled from deep clones
        /// of bitmap or imageGif.
        /// </summary>
        private Hmi.UI.PictureBoxImageGifVaryShow pictureBoxImageVaryShow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckBox chkFlashing;
        /// <summary>
        /// Drives flashing in the preview. Its interval is the numeric box value converted from
        /// seconds to milliseconds.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Hmi.UI.SecurityPanel securityPanel;
        private Hmi.UI.UserControls.LocationPanel locationPanel1;
        private Hmi.UI.ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Runs FadeoutThread. It reports progress and supports cancellation, and the three
        /// handlers below are attached in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelFalshing;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Flash period in seconds, with one decimal place: 0.5 to 25.5 in steps of 0.1, as set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudFalshing;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelCycle;
        private System.Windows.Forms.CheckBox chkCycle;

        /// <summary>
        /// 初始化GIfPic界面
        /// </summary>
        /// <param name="gif">GIf</param>
        /// <param name="del">委托</param>
        /// <param name="isoncreat">是否是新构件</param>
        public GGifPicForm(GGifPicUnit gif, UpdatePropertyDel del, bool isoncreat)
        {
            // Set before InitializeComponent because the constructor reads gif.CtrlName below to
            // build the temporary file paths.
            this.Gif = gif;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Created with this form as owner. After the first completed run it is replaced by an
            // owner-less ProgressFrm in ShowProGress.
            progressFrm = new ProgressFrm(this);
            // Load runs Form_load, which populates the controls and starts the first background
            // run.
            this.Load += new EventHandler(Form_load);
            this.updatePropertyDel = del;
            //如果为新图片构件，控件的应用按钮设为不可用
            SetBtnApplyEnable(!isoncreat);
            // If the user empties the text of the numeric box, leaving it restores the text from
            // its current Value.
            this.nudFalshing.LostFocus += (sender, e) =>
            {
                SetNudValue(this.nudFalshing);
            };
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
            // Example: for CtrlName "Pic1", path1 is Resource\Pic1_convertGif.gif, path2 is
            // Resource\Pic1_convertGif2.gif and path3 is Resource\Pic1_convertGifOld.gif.
            path1 = "Resource" + "\\" + gif.CtrlName + "_convertGif.gif";
            path2 = "Resource" + "\\" + gif.CtrlName + "_convertGif2.gif";
            path3 = "Resource" + "\\" + gif.CtrlName + "_convertGifOld.gif";
        }

        /// <summary>
        /// Also called from OnApply to reload the controls from the freshly cloned unit.
        /// </summary>
        private void Form_load(object sender, EventArgs e)
        {
            this.isLoadOver = false;
            // The position page is filled first, so the location panel already holds the unit's
            // size when SetObjectModule starts the background run, which reads that size to scale
            // the picture.
            this.SetPosModule();
            this.SetObjectModule();
            this.SetSecurityModule();
            this.isLoadOver = true;
        }

        /// <summary>
        /// 用户确定按钮，保存数据
        /// </summary>
        protected override void OnOk()
        {
            // All three getters run before the dialog closes, because GetObjectModule ends by
            // calling base.OnOk.
            this.GetSecurityModule();
            this.GetPosModule();
            this.GetObjectModule();

        }
        /// <summary>
        /// 用户点击取消按钮
        /// </summary>
        protected override void OnCancel()
        {
            // Only the base handling runs. The unit's lists stay untouched because the form edits
            // the copies made in SetObjectModule.
            base.OnCancel();

        }
        private void GGifPicForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the preview's images when the dialog closes, whichever button closed it.
            pictureBoxImageVaryShow.Clear();
        }

        /// <summary>
        /// Apply commits the edits without closing. It invalidates the old bounds, writes the
        /// values back, passes the unit to the update delegate, then swaps in a clone and reloads
        /// the dialog from it.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();
            // The old area is widened by 10 pixels on each side. Example: X=100, Y=50, W=80, H=40
            // gives the rectangle (90, 40, 100, 60).
            var invalidateRec = new Rectangle(Gif.X - 10, Gif.Y - 10,
                                                    Gif.Width + 20, Gif.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidateRec);

            // Runs the same write-back as OK, including SaveKey and the resource-list copies.
            OnOk();
            this.updatePropertyDel(Gif, 0);//更新xml图元数据

            // From here on the dialog edits a separate copy, so the unit just handed to the
            // delegate is not changed by further edits.
            Gif = ObjectClone.DeepClone(Gif);//克隆之后的图元
            // Reloads every page from the clone, which also starts a new background load of the
            // picture.
            Form_load(this, new EventArgs());
            // The new bounds are repainted after the reload, using the clone's position and size.
            invalidateRec = new Rectangle(Gif.X, Gif.Y, Gif.Width, Gif.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(invalidateRec);//对应区域重绘

            this.SetBtnApplyEnable(false);//应用按钮不可用
        }
        #region 对象属性设置
        /// <summary>
        /// Copies the unit into the controls and the working lists, decides which options panel
        /// fits the picture type, and ends by starting the background load.
        /// </summary>
        private void SetObjectModule()
        {
            ctrlDescPanel.SetCtrlIdAndDesc(this.gif);
            this.chkFlashing.Checked = this.gif.UseFlashing;
            this.chkCycle.Checked = this.gif.UseCycle;
            // While flashing is on, the preview starts hidden and timer1 makes it reappear.
            this.pictureBoxImageVaryShow.SetIsImageVisible(!this.gif.UseFlashing);
            // Frequency is stored in milliseconds and shown in seconds. Example: 500 becomes 0.5.
            this.nudFalshing.Value = Convert.ToDecimal(this.gif.Frequency * 0.001);
            if (this.chkFlashing.Checked)
            {
                this.panelFalshing.Show();
            }
            else
            {
                this.panelFalshing.Hide();
            }


            //赋值时必须建一个新的对象用来存resIdRefs，然后通过调用SaveKey方法复制给gif.ResIdRefs
            //从而做到新建图元时点取消不会覆盖之前的图元的资源索引
            if (this.delayTime == null) this.delayTime = new List<int>();
            // Null lists on the unit are replaced with empty ones, so the AddRange calls here and
            // the Clear/AddRange calls in GetObjectModule can rely on them.
            if (this.gif.DelayTime == null) this.gif.DelayTime = new List<int>();
            this.delayTime.Clear();
            this.delayTime.AddRange(this.gif.DelayTime);

            if (this.resIdRefs == null) this.resIdRefs = new List<ResIdRef>();
            if (this.gif.ResIdRefs == null) this.gif.ResIdRefs = new List<ResIdRef>();
            this.resIdRefs.Clear();
            this.resIdRefs.AddRange(this.gif.ResIdRefs);

            if (this.originRes == null) this.originRes = new List<ResIdRef>();
            if (this.gif.OriginRes == null) this.gif.OriginRes = new List<ResIdRef>();
            this.originRes.Clear();
            this.originRes.AddRange(this.gif.OriginRes);

            // This only seeds the path. The extension checks below and the background run both
            // read this field, not the unit.
            this.gifPath = this.gif.GifPath;

            #region 控件显示设置
            //不采用上级路径抬头进行判断，采用xml是否存在GIF对资源图片进行判断
            if (!String.IsNullOrEmpty(this.gifPath))
            {
                // GIFs get only the cycle option, and flashing is switched off. Unchecking it runs
                // chkFlashing_CheckedChanged, which stops the timer. Other types get only the
                // flashing option, and cycling is switched off. The check matches only the ".gif"
                // and ".GIF" spellings.
                if (this.gifPath.EndsWith(".gif")||this.gifPath.EndsWith(".GIF"))
                {
                    this.panel1.Hide();
                    this.panelCycle.Show();
                    if (this.chkFlashing.Checked)
                        this.chkFlashing.Checked = false;
                }
                else
                {
                    this.panel1.Show();
                    this.panelCycle.Hide();
                    if (this.chkCycle.Checked)
                        this.chkCycle.Checked = false;
                }
            }
            else
            {
                this.panel1.Show();
                this.panelCycle.Hide();
                if (this.chkCycle.Checked)
                    this.chkCycle.Checked = false;
            }

            #endregion
            var imageFmt = this.gif.ImageFmt;
            // The angle is mirrored: a becomes 360 - a, and 0 stays 0. Example: 90 is shown as
            // 270. GetObjectModule applies the same mapping when saving, so 270 goes back to 90.
            imageFmt.RotateAngle = (360-this.gif.ImageFmt.RotateAngle)==360?0:360 - this.gif.ImageFmt.RotateAngle;
            this.gifPictureVarySettingPanel.SetImageFmt(imageFmt);
            this.gifPictureVarySettingPanel.setBtnImage(HMIService.Resource.GetUserPic("取色.png"));

            // Starts the background load of the unit's current picture. A message box appears
            // instead if a run is still busy.
            this.HandleBackgroundWorker();
        }


        /// <summary>
        /// Writes the controls back onto the unit, builds the resource reference from the selected
        /// picture and copies the working lists back.
        /// </summary>
        private void GetObjectModule()
        {
            this.gif.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
            this.gif.UseFlashing = this.chkFlashing.Checked;

            this.gif.UseCycle = this.chkCycle.Checked;

            // Seconds back to milliseconds. Example: 0.5 becomes 500.
            this.gif.Frequency = Convert.ToDouble(this.nudFalshing.Value * 1000);

            this.gif.ImageFmt = this.gifPictureVarySettingPanel.GetImageFmt();
            // Undoes the mirroring done in SetObjectModule, so the stored angle is 360 minus the
            // angle shown, and 0 stays 0.
            this.gif.ImageFmt.RotateAngle = (360 - this.gif.ImageFmt.RotateAngle) == 360 ? 0 : 360 - this.gif.ImageFmt.RotateAngle;

            int rectWidth = this.locationPanel1.GetRectangleWidth();
            int rectHeight = this.locationPanel1.GetRectangleHeight();

            Debug.WriteLine("gifform.GetObjectModule()");
            LoggingService.Info("gifform.GetObjectModule()");
            pictureBoxImageVaryShow.Clear();

            // The path is stored before SaveKey, which reads gifPath to choose the resource
            // format.
            this.gif.GifPath = this.gifPath;
            //调用SaveKey方法保存修改后的数据
            SaveKey();
            #region 重新复制一边图元信息信息
            // The working lists are copied back only after SaveKey, because SaveRes may have added
            // or removed entries in resIdRefs.
            this.gif.DelayTime.Clear();
            this.gif.DelayTime.AddRange(delayTime);

            this.gif.ResIdRefs.Clear();
            this.gif.ResIdRefs.AddRange(this.resIdRefs);

            // OriginRes is emptied and not refilled here, so after OK the unit keeps only the
            // references in ResIdRefs.
            this.gif.OriginRes.Clear();
            #endregion
            //清除资源图片

            pictureBoxImageVaryShow.Clear();

            // Each held image, both processed and original, is passed to ClearImage, followed by
            // imageGif and bitmap, before the dialog closes through base.OnOk.
            foreach (var item in waitToSaveKeyImg)
            {
                item.ClearImage();
            }
            foreach (var item in waitToSaveOriginKeyImg)
            {
                item.ClearImage();
            }

            imageGif.ClearImage();
            bitmap.ClearImage();
            GC.Collect();
            base.OnOk();
        }
        #endregion

        private void btnStandardPic_Click(object sender, EventArgs e)
        {
            // Library picker. Its SelPath goes through the same size and format check as a file
            // from disk.
            ResourceForm f = new ResourceForm(null, true);
            if (f.ShowDialog() == DialogResult.OK)
            {

                //检查图片大小
                if (!CanLoadPic(f.SelPath)) return;
                selectPicAfterOk(f.SelPath);
            }
        }

        private void btnCustomizePic_Click(object sender, EventArgs e)
        {
            // Single-file picker that starts in the working directory, or in the current picture's
            // location when that file exists.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.InitialDirectory = Environment.CurrentDirectory;
            if (!String.IsNullOrEmpty(this.gifPath) && File.Exists(this.gifPath))
            {
                openFileDialog.InitialDirectory = this.gif.GifPath;
            }
            openFileDialog.Filter = LanguageHelper.Ins.GetValueFromText("图片文件|*.jpg;*.JPG;*.GIF;*.GIF;*.BMP;*.BMP;*.png;*.png");

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //检查文件大小，超过5M不能加载
                if (!CanLoadPic(openFileDialog.FileName)) return;
                selectPicAfterOk(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Returns false after showing a message when an existing file is over 5 MB (5,242,880
        /// bytes) or is not a supported image format, and returns false silently on an exception. A
        /// path that does not exist passes this check, and selectPicAfterOk then reports it.
        /// </summary>
        private bool CanLoadPic(String path)
        {
            try
            {
                //可能报【路径中存在非法字符】的错，这种字符串路径进行判断是有File.Exists是会有错误的
                if (File.Exists(path))
                {
                    FileInfo info = new FileInfo(path);
                    if (info.Length > 5 * 1024 * 1024)
                    {

                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("图片过大无法加载，请选择小于5M的图片"));
                        return false;
                    }

                    if (!FileHelper.IsSupportImageFormat(path))
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("不是支持的图片格式"));
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                //ex是【路径中存在非法字符】的提示
                return false;
            }

            return true;
        }
        /// <summary>
        /// Enables Apply even when the path turns out to be missing. A path that exists becomes
        /// gifPath and is processed in the background.
        /// </summary>
        public void selectPicAfterOk(String path)
        {
            SetBtnApplyEnable(true);
            if (!String.IsNullOrEmpty(path) && File.Exists(path))
            {
                gifPath = path;
                this.HandleBackgroundWorker();
            }
            else
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("图片不存在"));
            }
        }
        #region 处理图片方法


        /// <summary>
        /// //保存SaveKey信息
        /// </summary>
        public void SaveKey()
        {

            int rectWidth = this.locationPanel1.GetRectangleWidth();
            int rectHeight = this.locationPanel1.GetRectangleHeight();
            Debug.WriteLine("gifform.SaveKey()");
            LoggingService.Info("gifform.SaveKey()");
            pictureBoxImageVaryShow.Clear();

            #region 保存处理过后的GIF和BMP图片
            // The original-image list is passed, so resIdRefs ends up with one entry per image as
            // read.
            SaveRes(resIdRefs, waitToSaveOriginKeyImg, rectWidth, rectHeight);
            #endregion

            try
            {
                //清除掉之前处理后的gif图片和bmp图片
                DeleteFile(path1);
                DeleteFile(path2);
                //清除掉转换为gif图的文件的保存路径
                DeleteFile(path3);
            }
            catch (Exception)
            {
                //清空资源上传的图不能因为報錯而导致整个保存方法return掉
            }


        }

        /// <summary>
        /// 删除缓存中处理的图片
        /// </summary>
        /// <param name="path"></param>
        public void DeleteFile(string path)
        {

            //当前保存处理后的gif图的文件缓存
            if (File.Exists(PathHelper.GetAbsPathWithOutExist(path)))
            {
                if (!PartHelper.IsOccupied(PathHelper.GetAbsPathWithOutExist(path)))
                {
                    File.Delete(PathHelper.GetAbsPathWithOutExist(path));
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// 根据gif加载的图片生成处理过的 gif图 / bmp格式的图像，以保存
        /// </summary>
        /// <param name="resIdRefs">资源集合</param>
        /// <param name="waitToSaveKeyImg">加载的图片集合</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        private void SaveRes(List<ResIdRef> resIdRefs, List<Image> waitToSaveKeyImg, int width, int height, bool needHandle=true)
        {
            // Example: 1 reference and 3 images means 2 empty ResIdRef entries are appended.
            if (resIdRefs.Count < waitToSaveKeyImg.Count)
            {
                //待保存的图片数量比当前资源数量多（主要原因是动态轮播添加新的图片）
                int n = waitToSaveKeyImg.Count - resIdRefs.Count;
                for (int i = 0; i < n; i++)
                    resIdRefs.Add(new ResIdRef());
            }
            else if (resIdRefs.Count > waitToSaveKeyImg.Count)
            {
                //待保存的图片数量比当前资源数量少（主要原因是动态轮播删除新的图片）
                int resCount = resIdRefs.Count;
                int n = resIdRefs.Count - waitToSaveKeyImg.Count;
                // Example: 3 references and 1 image means the items at indexes 1 and 2 are set to
                // null, then 2 entries are removed from the end, leaving one.
                for (int i = waitToSaveKeyImg.Count; i < resCount; i++)
                {
                    resIdRefs[i].Item = null;
                }
                for (int i = 0; i < n; i++)
                {
                    resIdRefs.RemoveAt(resIdRefs.Count - 1);//把重复添加的第一张图的tempitem清除掉
                }
            }

            //下面这个判断是随便模式的时候，gifPath为空的时候，图库初始值给的是Resource的目录，就会报错
            if (resIdRefs != null && resIdRefs.Count > 0 && resIdRefs[0] == null)
            {
                // A null first slot is replaced with a new ResIdRef before SetGifResourceItem
                // writes into it.
                resIdRefs[0] = new ResIdRef();
            }
            if (!string.IsNullOrEmpty(gifPath) && resIdRefs.Count > 0)
            {
                // The extension decides the stored format: .gif/.GIF gives GIF and .svg/.SVG gives
                // SVG. Every other ending, including other letter cases such as ".Gif", is stored
                // as PNG.
                if (gifPath.EndsWith(".gif") || gifPath.EndsWith(".GIF"))
                {
                    PartHelper.SetGifResourceItem(gif, resIdRefs[0], gifPath, GifConfig.PictureFormat.GIF);
                }
                else if (gifPath.EndsWith(".svg") || gifPath.EndsWith(".SVG"))
                {
                    PartHelper.SetGifResourceItem(gif, resIdRefs[0], gifPath, GifConfig.PictureFormat.SVG);
                }
                else
                {
                    PartHelper.SetGifResourceItem(gif, resIdRefs[0], gifPath, GifConfig.PictureFormat.PNG);
                }
            }
            else
            {
            }
        }
        #endregion
        /// <summary>
        /// Keeps the preview in step with the rotate settings, repainting only when the flag or the
        /// angle actually differs. The angle is copied only while rotation is on.
        /// </summary>
        private void gifPictureVarySettingPanel_ValueChangedEvent(object sender, EventArgs e)
        {
            if (!(this.pictureBoxImageVaryShow.UseRotate == this.gifPictureVarySettingPanel.UseRotate))
            {
                //是否用旋转标志 重绘
                this.pictureBoxImageVaryShow.UseRotate = this.gifPictureVarySettingPanel.UseRotate;
                this.pictureBoxImageVaryShow.Refresh();
            }

            if (this.gifPictureVarySettingPanel.UseRotate)
            {
                //用旋转时，看下旋转角度是否不同，不同重绘
                if (!(this.pictureBoxImageVaryShow.RotateAngle == this.gifPictureVarySettingPanel.RotateAngle))
                {
                    this.pictureBoxImageVaryShow.RotateAngle = this.gifPictureVarySettingPanel.RotateAngle;
                    pictureBoxImageVaryShow.Refresh();
                }
            }
        }

        /// <summary>
        /// The preview flag is updated even during loading, but reprocessing starts only after
        /// loading. Tracing the branches: a new background run starts unless fade-out is on and
        /// gifPath is empty, the one case that does nothing.
        /// </summary>
        private void gifPictureVarySettingPanel_Ckbx_UseFadeout_CheckedChangedEvent(object sender, EventArgs e)
        {
            this.pictureBoxImageVaryShow.UseFadeout = this.gifPictureVarySettingPanel.UseFadeout;
            if (isLoadOver == false) return;
            //是使用渐变时
            if (this.gifPictureVarySettingPanel.UseFadeout)
            {
                if (!String.IsNullOrEmpty(gifPath))
                {
                    if (File.Exists(gifPath))
                    {
                        this.HandleBackgroundWorker();

                    }
                    else //既有路径又没有图像取透明
                    {
                        HandleBackgroundWorker();
                    }
                }
            }
            if (!this.gifPictureVarySettingPanel.UseFadeout)
            {
                HandleBackgroundWorker();
            }
        }

        /// <summary>
        /// A colour change reprocesses the picture only while fade-out is on and a path is set,
        /// whether or not that path is on disk. In that case FadeoutThread falls back to the stored
        /// resources.
        /// </summary>
        private void gifPictureVarySettingPanel_ComboBoxColorPicker1_SelectedColorChangedEvent(object sender, EventArgs e)
        {
            this.pictureBoxImageVaryShow.FadeoutColor = this.gifPictureVarySettingPanel.FadeoutColor;
            if (isLoadOver == false) return;

            if (this.gifPictureVarySettingPanel.UseFadeout)
            {
                if (!string.IsNullOrEmpty(gifPath))
                {
                    if (File.Exists(gifPath))
                    {
                        if (this.gifPictureVarySettingPanel.UseFadeout)
                        {
                            this.HandleBackgroundWorker();
                        }
                    }
                    else
                    {
                        this.HandleBackgroundWorker();
                    }
                }
            }
        }

        #region 闪烁控件
        /// <summary>
        /// Turning flashing on hides the image and starts the timer. Turning it off stops the timer
        /// and, for non-GIF pictures, redraws a clone of bitmap so the preview is not left in its
        /// hidden phase.
        /// </summary>
        private void chkFlashing_CheckedChanged(object sender, EventArgs e)
        {

            pictureBoxImageVaryShow.SetIsImageVisible(!this.chkFlashing.Checked);
            if (this.chkFlashing.Checked)
            {
                //如果是选中状态
                panelFalshing.Show();
                // Example: 0.5 s gives an interval of 500 ms. The timer shows and hides the image
                // on alternate ticks, so one full blink takes two intervals.
                timer1.Interval = (int)(this.nudFalshing.Value * 1000); //(timer控件的单位是ms，此时界面显示的是秒s，则需要转换)
                timer1.Start();
            }
            else
            {
                panelFalshing.Hide();
                timer1.Stop();

                //非GIF图需要绘制图片回去
                if (gifPath != null && !this.gifPath.EndsWith(".gif") && !this.gifPath.EndsWith(".GIF"))
                {
                    if (this.bitmap != null)
                    {
                        pictureBoxImageVaryShow.Clear();
                        // The preview gets its own deep copy, so clearing the preview later does
                        // not affect bitmap.
                        var imageSource = ObjectClone.DeepClone(this.bitmap) as Bitmap;
                        //重新绘制图片
                        this.pictureBoxImageVaryShow.SetImage(imageSource);
                        pictureBoxImageVaryShow.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// The interval is updated live only while flashing runs. Otherwise it is set when flashing
        /// is next switched on.
        /// </summary>
        private void nudFalshing_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkFlashing.Checked)
            {
                timer1.Interval = (int)(this.nudFalshing.Value * 1000);//(timer控件的单位是ms，此时界面显示的是秒s，则需要转换)
            }
        }

        /// <summary>
        /// Alternates the preview's visibility. It hides only a non-GIF picture that has a loaded
        /// bitmap, and it shows the image on any tick where it is hidden.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.pictureBoxImageVaryShow.isImageVisible)
            {
                if (!string.IsNullOrEmpty(gifPath))
                {
                    if (!this.gifPath.EndsWith(".gif") && !this.gifPath.EndsWith(".GIF"))
                    {
                        if (this.bitmap != null)

                        {
                            //隐藏图片
                            pictureBoxImageVaryShow.SetIsImageVisible(false);
                            this.pictureBoxImageVaryShow.Refresh();
                        }
                    }
                }


            }
            else
            {
                //打开图片
                pictureBoxImageVaryShow.SetIsImageVisible(true);

                this.pictureBoxImageVaryShow.Refresh();
            }
        }


        /// <summary>
        /// 获取gif的总帧数
        /// </summary>
        /// <param name="gif">gif图片源</param>
        /// <returns></returns>
        public int GetGifFrameNum(Image gif)
        {
            try
            {
                FrameDimension dimension = new FrameDimension(gif.FrameDimensionsList[0]);
                int count = gif.GetFrameCount(dimension);
                gif.ClearImage();
                GC.Collect();
                return count;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取不同帧数的GIF图进行转换
        /// </summary>
        /// <param name="res"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        Image GetGifEachImg(Image res, int index)
        {
            int w = res.Width;
            int h = res.Height;
            Image first = new Bitmap(w, h);
            Image other = new Bitmap(w, h);

            Graphics firstGraphics = Graphics.FromImage(first);
            Rectangle rect = new Rectangle(0, 0, w, h);
            Graphics otherg = Graphics.FromImage(other);


            int k = 0;
            foreach (Guid guid in res.FrameDimensionsList)
            {//在.net中图片动画都会有一个frames去描述，比如gif动画

                FrameDimension f = new FrameDimension(guid);

                FrameDimension time = FrameDimension.Time;

                int count = res.GetFrameCount(f);
                for (int i = 0; i < count; i++)
                {
                    // Frames are selected along FrameDimension.Time, whichever dimension is being
                    // counted.
                    res.SelectActiveFrame(time, i);//选择gif动画的每一帧，i表示帧的编号
                    if (i == 0)
                    {

                        if (k == index)
                        {
                            //获取到目标帧
                            firstGraphics.DrawImage(res, rect);
                            res.ClearImage();
                            other.ClearImage();
                            firstGraphics.ClearGraphics();
                            otherg.ClearGraphics();
                            GC.Collect();
                            return first;
                        }

                    }
                    else
                    {

                        if (k == index)
                        {
                            //获取到目标帧
                            otherg.DrawImage(res, rect);
                            res.ClearImage();
                            first.ClearImage();
                            firstGraphics.ClearGraphics();
                            otherg.ClearGraphics();
                            GC.Collect();
                            return other;
                        }
                    }
                    // k counts frames across every dimension in the list, so index refers to that
                    // running position.
                    k++;
                }

            }
            res.ClearImage();
            other.ClearImage();
            first.ClearImage();
            firstGraphics.ClearGraphics();
            otherg.ClearGraphics();
            GC.Collect();
            return null;
        }

        /// <summary>
        /// 获取gif图中ImageDelayTime元素的延时时间
        /// </summary>
        /// <param name="img">gif图片源</param>
        /// <returns></returns>
        public int GetGifDelayTime(Image img)
        {
            delayTime.Clear(); //不清0会有问题
            FrameDimension pageguid = new FrameDimension(img.FrameDimensionsList[0]);
            int delaytime = 0;
            //获取Gif图片的帧数   
            int frameCount = img.GetFrameCount(pageguid);
            //遍历每一帧获取帧延时时间   
            for (int index = 0; index < frameCount; index++)
            {
                img.SelectActiveFrame(pageguid, index);
                //GIF动画每帧延时时间在ID为0x5100的属性里，类型为Int32   
                for (int i = 0; i < img.PropertyIdList.Length; i++)
                {
                    if ((int)img.PropertyIdList.GetValue(i) == 0x5100)
                    {
                        PropertyItem pFirst = (PropertyItem)img.PropertyItems.GetValue(i);
                        //每帧延时值=参数值*10ms
                        // GDI+ lists every frame's delay; Mono's libgdiplus only the active frame's.
                        int at = pFirst.Value.Length > index * 4 ? index * 4 : 0;
                        byte[] temp = new byte[4];
                        temp[0] = pFirst.Value[at];
                        temp[1] = pFirst.Value[1 + at];
                        temp[2] = pFirst.Value[2 + at];
                        temp[3] = pFirst.Value[3 + at];
                        // Example: a stored value of 5 becomes 50 ms.
                        delaytime = BitConverter.ToInt32(temp, 0) * 10;

                        delayTime.Add(delaytime);
                        break;
                    }
                }
            }
            img.Dispose();
            img = null;
            return delaytime;
        }
        #endregion
        #region 安全界面设置
        private void SetSecurityModule()
        {
            // Fills the security page from the unit's permission settings. GetSecurityModule
            // writes them back on OK.
            this.securityPanel.SetSecureProperty(this.gif.Perm);
        }

        private void GetSecurityModule()
        {
            this.securityPanel.GetSecureProperty(this.gif.Perm, this.gif.CtrlName);
        }
        #endregion
        #region 位置设置
        private void SetPosModule()
        {
            // Fills the position page from the unit. The background processing later reads its
            // rectangle size to scale the picture.
            this.locationPanel1.SetControlSize(this.gif);

        }

        private void GetPosModule()
        {
            this.locationPanel1.GetControlSize(this.gif);
        }


        #endregion

        #region 后台
        /// <summary>
        /// 处理窗口后台相关数据：延时图片的弹出，预览一直闪
        /// </summary>
        private void HandleBackgroundWorker()
        {
            if (!backgroundWorker1.IsBusy && isFinish)
            {
                Debug.WriteLine("gifform.HandleBackgroundWorker()");
                LoggingService.Info("gifform.HandleBackgroundWorker()");

                // The preview is cleared first, so nothing stale shows while the new images are
                // built.
                pictureBoxImageVaryShow.Clear();
                backgroundWorker1.RunWorkerAsync();

            }

            else MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请勿频繁操作"));
        }
        /// <summary>
        /// 后台线程启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("GGifPicForm ,backgroundWorker1_DoWork start");
            LoggingService.Info("GGifPicForm ,backgroundWorker1_DoWork start");
            WorkResult result = new WorkResult();
            Exception error = null;
            try
            {
                e.Result = result;
                // Set here rather than in HandleBackgroundWorker. It is reset to true only in
                // RunWorkerCompleted.
                isFinish = false;
                if (!string.IsNullOrEmpty(gifPath) && (this.gifPath.EndsWith(".gif") || this.gifPath.EndsWith(".GIF")))
                {
                    // The progress dialog must be created on the UI thread, so it is posted with
                    // BeginInvoke and shown only for GIFs, whose frame conversion takes longest.
                    MethodInvoker method = new MethodInvoker(this.ShowProGress);
                    BeginInvoke(method);
                }

                FadeoutThread();

            }
            catch (Exception ex)
            {
                error = ex;
                // A progress report is still sent after a failure, so an open progress dialog
                // receives an update.
                backgroundWorker1.ReportProgress(1, 1);
            }
            if (error != null)
            {
                result.Error = error;
            }
            Debug.WriteLine("GGifPicForm ,backgroundWorker1_DoWork over");
            LoggingService.Info("GGifPicForm ,backgroundWorker1_DoWork start over");
        }

        /// <summary>
        /// Every ReportProgress call in this form passes an int as user state, which is cast here
        /// and passed with the progress value to the dialog.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (progressFrm != null && !progressFrm.IsDisposed)
            {
                progressFrm.SetProgress(e.ProgressPercentage, (int)(e.UserState));
            }
        }

        /// <summary>
        /// 任务完成
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Debug.WriteLine("GGifPicForm ,backgroundWorker1_RunWorkerCompleted start");
            LoggingService.Info("GGifPicForm ,backgroundWorker1_RunWorkerCompleted start");
            if (progressFrm != null)
            {
                progressFrm.Close();
                // Set to null so ShowProGress builds a fresh dialog for the next GIF run.
                progressFrm = null;
            }
            isFinish = true;
            var result = e.Result as WorkResult;
            // A null result means the worker returned without the WorkResult that DoWork sets at
            // its start. The method returns before touching the preview.
            if (result == null)
            {
                Debug.WriteLine("GGifPicForm ,backgroundWorker1_RunWorkerCompleted 异步返回异常");
                LoggingService.Info("GGifPicForm ,backgroundWorker1_RunWorkerCompleted 异步返回异常");
                return;
            }
            else if (result.Error != null || e.Error != null)
            {
                Debug.WriteLine("GGifPicForm ,backgroundWorker1_RunWorkerCompleted,Error:" + result.Error?.ToString() + "," + e.Error?.ToString());

                LoggingService.Info("GGifPicForm ,backgroundWorker1_RunWorkerCompleted,Error:" + result.Error?.ToString() + "," + e.Error?.ToString());
            }
            else
            {
                Debug.WriteLine("GGifPicForm ,backgroundWorker1_RunWorkerCompleted 正常进行中");
                LoggingService.Info("GGifPicForm ,backgroundWorker1_RunWorkerCompleted 正常进行中");

                if (!string.IsNullOrEmpty(gifPath))
                {
                    if (this.gifPath.EndsWith(".gif") || this.gifPath.EndsWith(".GIF"))
                    {
                        if (imageGif != null)
                        {
                            //深克隆图片防止在处理时会出现【各自字符串或该位置处当前正在使用资源】的问题
                            pictureBoxImageVaryShow.LoadGIF(ObjectClone.DeepClone(imageGif));
                        }
                        if (this.chkFlashing.Checked)
                        {
                            // GIFs cannot flash, so the box is unchecked, which stops timer1
                            // through its handler.
                            this.chkFlashing.Checked = false;
                        }
                        this.panel1.Hide();
                        this.panelCycle.Show();
                    }
                    else
                    {
                        if (bitmap != null)
                        {
                            pictureBoxImageVaryShow.Clear();
                            //深克隆图片防止在处理时会出现【各自字符串或该位置处当前正在使用资源】的问题
                            var imageSource = ObjectClone.DeepClone(this.bitmap) as Bitmap;
                            //重新绘制图片
                            this.pictureBoxImageVaryShow.SetImage(imageSource);
                        }
                        this.panel1.Show();
                        this.panelCycle.Hide();
                        // Still images cannot cycle, so the cycle option is hidden and unchecked.
                        if (this.chkCycle.Checked) this.chkCycle.Checked = false;
                    }
                }
                pictureBoxImageVaryShow.Refresh();

            }
            Debug.WriteLine("GGifPicForm ,backgroundWorker1_RunWorkerCompleted over");
            LoggingService.Info("GGifPicForm ,backgroundWorker1_RunWorkerCompleted over");
        }



        /// <summary>
        /// 显示进度条
        /// </summary>
        private void ShowProGress()
        {
            if (!isFinish)
            {
                if (progressFrm == null || progressFrm.IsDisposed)
                {
                    progressFrm = new ProgressFrm();
                }
                Debug.WriteLine("GGifPicForm ,ShowProGress");
                LoggingService.Info("GGifPicForm ,ShowProGress");
                if (!progressFrm.Visible)
                {
                    progressFrm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 从字节数组中加载
        /// </summary>
        /// <param name="bytes"></param>
        public void ReadImageFromBytes(byte[] bytes, string end)
        {
            if (end.EndsWith(".gif", StringComparison.OrdinalIgnoreCase))
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromBytes,gif");
                LoggingService.Info("GGifPicForm ,ReadImageFromBytes,gif");
                imageGif.ClearImage();
                MemoryStream ms = new MemoryStream(bytes);
                //图片流读进
                imageGif = ObjectClone.DeepClone(Image.FromStream(ms));
                //memorystream关闭
                ms.ClearStream();
                GC.Collect();
            }
            else if (end.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromBytes,svg");
                LoggingService.Info("GGifPicForm ,ReadImageFromBytes,svg");
                try
                {
                    // SVG is rendered at the location panel's rectangle size. If parsing or
                    // drawing throws, the same bytes are decoded as an ordinary bitmap, and an
                    // error from that is rethrown to the caller.
                    SvgDocument sd = HMIService.Reses.GetSvgDocument(bytes);

                    bitmap.ClearImage();
                    bitmap = HMIService.Reses.Draw(sd, locationPanel1.GetRectangle().Width, locationPanel1.GetRectangle().Height);
                }
                catch (Exception)
                {
                    try
                    {
                        bitmap.ClearImage();
                        MemoryStream ms = new MemoryStream(bytes);
                        bitmap = new Bitmap(ms);
                        ms.ClearStream();
                        GC.Collect();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }


            }
            else if (end.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase))
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromBytes,other bitmap");
                LoggingService.Info("GGifPicForm ,ReadImageFromBytes,other bitmap");
                bitmap.ClearImage();
                MemoryStream ms = new MemoryStream(bytes);
                bitmap = new Bitmap(ms);
                ms.ClearStream();
                GC.Collect();
            }
            else
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromBytes,else");
                LoggingService.Info("GGifPicForm ,ReadImageFromBytes,else");
                backgroundWorker1.ReportProgress(1, 1);
            }
        }

        /// <summary>
        /// 从图片中加载
        /// </summary>
        /// <param name="img">图片</param>
        public void ReadImageFromImg(Image img, string end)
        {
            if (end.EndsWith(".gif", StringComparison.OrdinalIgnoreCase))
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromImg,gif");
                LoggingService.Info("GGifPicForm ,ReadImageFromImg,gif");
                imageGif.ClearImage();
                imageGif = ObjectClone.DeepClone(img);
            }
            else if (end.EndsWith(".svg", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || end.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase))
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromImg,other bitmap");
                LoggingService.Info("GGifPicForm ,ReadImageFromImg,other bitmap");
                bitmap.ClearImage();
                bitmap = ObjectClone.DeepClone(img);
            }
            else
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromImg,else");
                LoggingService.Info("GGifPicForm ,ReadImageFromImg,else");
                backgroundWorker1.ReportProgress(1, 1);
            }
        }

        /// <summary>
        /// 从本地路径加载
        /// </summary>
        /// <param name="path">路径</param>
        public void ReadImageFromPath(string path)
        {
            Debug.WriteLine("GGifPicForm ,ReadImageFromPath");
            LoggingService.Info("GGifPicForm ,ReadImageFromPath");
            using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read,
                                                          System.IO.FileShare.ReadWrite))
            {
                //获取文件长度
                int n = (int)fileStream.Length;

                //建立一个字节数组
                var bytes = new byte[n];

                //把文件读进字节数组
                fileStream.Read(bytes, 0, n);
                fileStream.ClearStream();

                // An empty file produces only a progress report, so bitmap and imageGif keep their
                // earlier contents.
                if (bytes.Length == 0)
                {
                    backgroundWorker1.ReportProgress(1, 1);
                    return;
                }
                ReadImageFromBytes(bytes, path);
            }

        }

        /// <summary>
        /// 从资源文件中加载
        /// </summary>
        /// <param name="res">资源</param>
        public void ReadImageFromRes(List<ResIdRef> res, string end)
        {
            if (res.Count == 1)
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromRes,count==1");
                LoggingService.Info("GGifPicForm ,ReadImageFromRes,count==1");
                byte[] bytes = null;
                if (!res[0].IsEmpty)
                {
                    //获取原图
                    bytes = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(res[0].Item?.FileHash)?.FileData;
                }

                // A plain bitmap resource item is decoded as ".bmp", whatever extension the caller
                // passed.
                if (!(res[0].Item is SvgProjectResourceItem) && !(res[0].Item is GifProjectResourceItem) && res[0].Item is BmpProjectResourceItem)
                {
                    end = ".bmp";
                }

                // No bytes means an empty reference, a missing hash or a missing file. Only a
                // progress report is sent.
                if (bytes == null || bytes.Length == 0)
                {
                    backgroundWorker1.ReportProgress(1, 1);
                    return;
                }
                ReadImageFromBytes(bytes, end);
            }
            else
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromRes,count!=1");
                LoggingService.Info("GGifPicForm ,ReadImageFromRes,count!=1");
                List<Image> imgs = new List<Image>();
                for (int i = 0; i < res.Count; i++)
                {
                    ResImageConfig conf = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(res[i]);
                    ResImageConfig conf2 = ResImageConfig.Clone(conf);
                    Image img = ProjectControl.Instance.ProjectResourceControl.GetImage(res[i], conf2.Size, conf2);
                    imgs.Add(img);
                }

                // Delay for every assembled frame: the first entry of delayTime, or 100 ms when
                // the list is null or empty.
                int time = delayTime != null ? delayTime.Count > 0 ? delayTime[0] : 100 : 100;
                HeCheng(imgs, time, path3);
                if (File.Exists(PathHelper.GetAbsPathWithOutExist(path3)))
                {
                    // path3 ends in .gif, so reading it back fills imageGif rather than bitmap.
                    ReadImageFromPath(PathHelper.GetAbsPathWithOutExist(path3));
                }
                else
                {
                    Debug.WriteLine("GGifPicForm ,ReadImageFromRes,else File.Exists(PathHelper.GetAbsPathWithOutExist(path3))");
                    LoggingService.Info("GGifPicForm ,ReadImageFromRes ,else File.Exists(PathHelper.GetAbsPathWithOutExist(path3))");
                    backgroundWorker1.ReportProgress(1, 1);
                }

            }
        }

        /// <summary>
        /// 从图片集合中读取
        /// </summary>
        /// <param name="imgs">图片集合</param>
        public void ReadImageFromImgList(List<Image> imgs, string end)
        {
            if (imgs.Count == 1)
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromImgList,count==1");
                LoggingService.Info("GGifPicForm ,ReadImageFromImgList,count==1");
                ReadImageFromImg(imgs[0], end);

            }
            else
            {
                Debug.WriteLine("GGifPicForm ,ReadImageFromImgList,count!=1");
                LoggingService.Info("GGifPicForm ,ReadImageFromImgList,count!=1");
                int time = delayTime != null ? delayTime.Count > 0 ? delayTime[0] : 100 : 100;
                HeCheng(imgs, time, path3);
                if (File.Exists(PathHelper.GetAbsPathWithOutExist(path3)))
                {
                    ReadImageFromPath(PathHelper.GetAbsPathWithOutExist(path3));
                }
                else
                {
                    Debug.WriteLine("GGifPicForm ,ReadImageFromImgList,else File.Exists(PathHelper.GetAbsPathWithOutExist(path3))");
                    LoggingService.Info("GGifPicForm ,ReadImageFromImgList ,else File.Exists(PathHelper.GetAbsPathWithOutExist(path3))");
                    backgroundWorker1.ReportProgress(1, 1);
                }

            }
        }

        /// <summary>
        /// 处理gif图
        /// </summary>   
        public void AfterReadGif()
        {
            if (imageGif != null)
            {
                Debug.WriteLine("GGifPicForm ,AfterReadGif,imageGif != null");
                LoggingService.Info("GGifPicForm ,AfterReadGif,imageGif != null");
                waitToSaveOriginKeyImg.Clear();
                waitToSaveOriginKeyImg.Add(imageGif);
                Color color = ConvertHelper.IntToColor(this.gifPictureVarySettingPanel.FadeoutColor);
                ConvertGif(imageGif, color);
                ReadImageFromPath(PathHelper.GetAbsPathWithOutExist(path1));

                waitToSaveKeyImg.Clear();
                waitToSaveKeyImg.Add(imageGif);

            }
            // Sent even when imageGif is null, so the progress dialog gets an update in every
            // case.
            backgroundWorker1.ReportProgress(1, 1);
        }

        /// <summary>
        /// Scales bitmap to fit inside the location rectangle, recolouring it when fade-out is on,
        /// and keeps both the original and the result for SaveKey.
        /// </summary>
        public void AfterReadOther()
        {
            if (bitmap != null)
            {
                Debug.WriteLine("GGifPicForm ,AfterReadOther,bitmap != null");
                LoggingService.Info("GGifPicForm ,AfterReadOther,bitmap != null");

                waitToSaveOriginKeyImg.Clear();
                waitToSaveOriginKeyImg.Add(bitmap);


                int rectWidth = this.locationPanel1.GetRectangleWidth();
                int rectHeight = this.locationPanel1.GetRectangleHeight();
                //前景色
                Color color = ConvertHelper.IntToColor(this.gifPictureVarySettingPanel.FadeoutColor);
                Image img1;
                if (gifPictureVarySettingPanel.UseFadeout)
                {
                    // Each side is clamped separately to the rectangle, so the aspect ratio can
                    // change. Example: 800x600 in a 200x300 rectangle becomes 200x300, and 100x50
                    // stays 100x50.
                    img1 = bitmap.ConvertBitmap(bitmap.Width < rectWidth ? bitmap.Width : rectWidth, bitmap.Height < rectHeight ? bitmap.Height : rectHeight, color.A, color.R, color.G, color.B, 0, Color.Black.R, Color.Black.G, Color.Black.B, 20);

                }
                else
                {
                    img1 = bitmap.ConvertTo32bppArgb(bitmap.Width < rectWidth ? bitmap.Width : rectWidth, bitmap.Height < rectHeight ? bitmap.Height : rectHeight);
                }

                bitmap.ClearImage();
                bitmap = img1;
                waitToSaveKeyImg.Clear();
                waitToSaveKeyImg.Add(bitmap);
            }
            backgroundWorker1.ReportProgress(1, 1);
        }




        /// <summary>
        /// 多线程处理，将背景层颜色转换成透明背景
        /// </summary>
        private void FadeoutThread()
        {
            Debug.WriteLine("GGifPicForm ,FadeoutThread");
            LoggingService.Info("GGifPicForm ,FadeoutThread");
            if (!string.IsNullOrEmpty(gifPath))
            {
                Debug.WriteLine("GGifPicForm ,FadeoutThread,if (!String.IsNullOrEmpty(this.gifPath))");
                LoggingService.Info("GGifPicForm ,FadeoutThread,if (!String.IsNullOrEmpty(this.gifPath))");
                if (File.Exists(this.gifPath))
                {
                    Debug.WriteLine("GGifPicForm ,FadeoutThread,if (File.Exists(this.gifPath))");
                    LoggingService.Info("GGifPicForm ,FadeoutThread,if (File.Exists(this.gifPath))");
                    //从本地正常加载图片

                    try
                    {
                        ReadImageFromPath(this.gifPath);
                        //处理是导入的gif图还是正常的其他类型的图
                        if (!string.IsNullOrEmpty(this.gifPath) && (this.gifPath.EndsWith(".gif") || this.gifPath.EndsWith(".GIF")))
                        {
                            if (imageGif != null)
                            {
                                // Both helpers consume the image they are given, so each gets its
                                // own clone. The frame count must be set before AfterReadGif,
                                // because ConvertGif sizes its progress from it.
                                currentPicCount = GetGifFrameNum(ObjectClone.DeepClone(imageGif));
                                GetGifDelayTime(ObjectClone.DeepClone(imageGif));//加载Gif图片延时

                                AfterReadGif();
                            }
                        }
                        else
                        {
                            //除GIF图片之外的图片
                            if (bitmap != null)
                            {
                                currentPicCount = 1;
                                AfterReadOther();
                            }
                        }
                        backgroundWorker1.ReportProgress(1, 1);
                    }
                    catch (System.Exception ex)
                    {
                        Debug.WriteLine("GGifPicForm ,FadeoutThread,if (File.Exists(this.gifPath)),catch,ex:" + ex.ToString());
                        LoggingService.Info("GGifPicForm ,FadeoutThread,if (File.Exists(this.gifPath)),catch,ex:" + ex.ToString());
                        backgroundWorker1.ReportProgress(1, 1);
                    }




                }
                else
                {
                    Debug.WriteLine("GGifPicForm ,FadeoutThread,else (File.Exists(this.gifPath))");
                    LoggingService.Info("GGifPicForm ,FadeoutThread,else (File.Exists(this.gifPath))");
                    //从资源文件加载图片

                    if (gif.OriginRes != null && gif.OriginRes.Count > 0)
                    {
                        // The unit's own lists are read here, not the form's working copies.
                        ReadImageFromRes(gif.OriginRes, gifPath);
                    }
                    else if (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)
                    {
                        ReadImageFromRes(gif.ResIdRefs, gifPath);
                    }

                    //处理是导入的gif图还是正常的其他类型的图
                    if (!string.IsNullOrEmpty(this.gifPath) && (this.gifPath.EndsWith(".gif") || this.gifPath.EndsWith(".GIF")))
                    {
                        if (imageGif != null)
                        {
                            currentPicCount = GetGifFrameNum(ObjectClone.DeepClone(imageGif));
                            GetGifDelayTime(ObjectClone.DeepClone(imageGif));//加载Gif图片延时

                            AfterReadGif();
                        }
                    }
                    else
                    {
                        //除GIF图片之外的图片
                        if (bitmap != null)
                        {
                            currentPicCount = 1;
                            AfterReadOther();
                        }
                    }
                    backgroundWorker1.ReportProgress(1, 1);
                }
            }
            else if (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)
            {
                Debug.WriteLine("GGifPicForm ,FadeoutThread,else (!String.IsNullOrEmpty(this.gifPath)) if (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)");
                LoggingService.Info("GGifPicForm ,FadeoutThread,else (!String.IsNullOrEmpty(this.gifPath)) if (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)");
                //从资源文件加载图片
                String end;
                // Several references are treated as an animation. Example: 3 references give
                // ".gif", and ReadImageFromRes assembles them into path3 before reading it as a
                // GIF.
                if (gif.ResIdRefs.Count > 1)
                {
                    end = ".gif";
                }
                else
                {
                    end = ".png";
                }

                if (gif.OriginRes != null && gif.OriginRes.Count > 0)
                {
                    ReadImageFromRes(gif.OriginRes, end);
                }
                else if (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)
                {
                    ReadImageFromRes(gif.ResIdRefs, end);
                }

                if (gif.ResIdRefs.Count > 1)
                {
                    if (imageGif != null)
                    {
                        currentPicCount = GetGifFrameNum(ObjectClone.DeepClone(imageGif));
                        GetGifDelayTime(ObjectClone.DeepClone(imageGif));//加载Gif图片延时

                        AfterReadGif();
                    }
                }
                else
                {
                    if (bitmap != null)
                    {
                        currentPicCount = 1;
                        AfterReadOther();
                    }
                }

                backgroundWorker1.ReportProgress(1, 1);
            }
            else
            {
                Debug.WriteLine("GGifPicForm ,FadeoutThread,else (!String.IsNullOrEmpty(this.gifPath)) else (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)");
                LoggingService.Info("GGifPicForm ,FadeoutThread,else (!String.IsNullOrEmpty(this.gifPath)) else (gif.ResIdRefs != null && gif.ResIdRefs.Count > 0)");
                backgroundWorker1.ReportProgress(1, 1);
            }

        }
        /// <summary>
        /// 转换为GIF图
        /// </summary>
        public void ConvertGif(Image img, Color temp)
        {
            Debug.WriteLine("GGifPicForm ,ConvertGif");
            LoggingService.Info("GGifPicForm ,ConvertGif");
            int currentNum = currentPicCount;
            bitmapList.ClearBitmapList();
            int width = this.locationPanel1.GetRectangleWidth();
            int height = this.locationPanel1.GetRectangleHeight();
            Image[] image = GifHelper.GetImagesFromGIF(ObjectClone.DeepClone(img), new Size(img.Width < width ? img.Width : width, img.Height < height ? img.Height : height), null, true);
            #region 使用GetImagesFromGIF分成几张图片来处理，循环执行

            for (int i = 0; i < image.Length; i++)
            {
                Image resImagei = image[i];
                Image newImage;
                if (gifPictureVarySettingPanel.UseFadeout)
                {
                    newImage = (resImagei.ConvertBitmap(resImagei.Width < width ? resImagei.Width : width, resImagei.Height < height ? resImagei.Height : height, temp.A, temp.R, temp.G, temp.B, 0, Color.Black.R, Color.Black.G, Color.Black.B, 20));
                }
                else
                {
                    newImage = (resImagei.ConvertTo32bppArgb(resImagei.Width < width ? resImagei.Width : width, resImagei.Height < height ? resImagei.Height : height));
                }


                resImagei.ClearImage();    //清除掉被分割的图片
                bitmapList.Add(newImage);

                // Conversion reports the first half of the progress. Example: with 10 frames it
                // reports 0 to 9 out of 20, and HeCheng continues from 10 to 20 out of 20.
                backgroundWorker1.ReportProgress(i, currentNum * 2);
            }


            // Every frame gets the first frame's delay, or 100 ms when no delays were read.
            HeCheng(bitmapList, delayTime.Count > 0 ? delayTime[0] : 100, path1);  //将转换的集合生成GIF图保存到resource目录下
            #endregion
        }



        /// <summary>
        /// 合成GIF图片
        /// </summary>
        /// <param name="list"></param>
        /// <param name="delay">延迟时间毫秒数</param>
        /// <param name="outputFilePath">输出文件路径</param>
        public void HeCheng(List<Image> list, int delay, String outputFilePath)
        {
            Debug.WriteLine("GGifPicForm ,HeCheng");
            LoggingService.Info("GGifPicForm ,HeCheng");

            outputFilePath = PathHelper.GetAbsPathWithOutExist(outputFilePath);
            AnimatedGifEncoder a = new AnimatedGifEncoder();

            a.Start(outputFilePath);
            a.SetDelay(delay);
            //-1:no repeat,0:always repeat
            a.SetRepeat(0);
            if (list.Count > 0)
            {

                for (int i = 0; i < list.Count; i++)
                {
                    if (i < list.Count)
                        a.AddFrame(list[i], i);

                    // Pauses 20 ms per frame. Encoding progress runs from list.Count to
                    // list.Count*2.
                    Thread.Sleep(20);
                    //进度条
                    backgroundWorker1.ReportProgress(list.Count + i, list.Count * 2);
                }
            }

            bool finish = a.Finish();
            //合成完毕
            backgroundWorker1.ReportProgress(list.Count * 2, list.Count * 2);
        }

        #region 辅助方法
        /// <summary>
        /// 不足值设置到最大
        /// </summary>
        /// <param name="nud">数值框控件</param>
        private void SetNudValue(NumericUpDown nud)
        {
            if (nud == null) return;
            if (nud.ActiveControl != null && nud.ActiveControl.Text == "") nud.ActiveControl.Text = nud.Value.ToString();
        }

        #endregion
        #endregion

        private void chkCycle_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the cycle choice straight to the preview. The unit gets the value in
            // GetObjectModule.
            pictureBoxImageVaryShow.UseCycle = this.chkCycle.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it releases the timer along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages (basic properties, security, position), sets the numeric box
        /// range, and wires every event handler that this form relies on, including the background
        /// worker's three events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCustomizePic = new System.Windows.Forms.Button();
            this.btnStandardPic = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFalshing = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.nudFalshing = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chkFlashing = new System.Windows.Forms.CheckBox();
            this.panelCycle = new System.Windows.Forms.Panel();
            this.chkCycle = new System.Windows.Forms.CheckBox();
            this.gifPictureVarySettingPanel = new Hmi.UI.GifPictureVarySettingPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBoxImageVaryShow = new Hmi.UI.PictureBoxImageGifVaryShow();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tlpObject.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelFalshing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFalshing)).BeginInit();
            this.panelCycle.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageVaryShow)).BeginInit();
            this.tlpSecurity.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.panel3, 0, 1);
            this.tlpObject.Controls.Add(this.panel, 0, 2);
            this.tlpObject.Controls.Add(this.gifPictureVarySettingPanel, 0, 3);
            this.tlpObject.Controls.Add(this.panel2, 0, 4);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 5;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpObject.Size = new System.Drawing.Size(496, 666);
            this.tlpObject.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(28, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(465, 60);
            this.ctrlDescPanel.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCustomizePic);
            this.panel3.Controls.Add(this.btnStandardPic);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(490, 38);
            this.panel3.TabIndex = 20;
            // 
            // btnCustomizePic
            // 
            this.btnCustomizePic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCustomizePic.Location = new System.Drawing.Point(148, 9);
            this.btnCustomizePic.Name = "btnCustomizePic";
            this.btnCustomizePic.Size = new System.Drawing.Size(75, 23);
            this.btnCustomizePic.TabIndex = 5;
            this.btnCustomizePic.Text = "自定义";
            this.btnCustomizePic.UseVisualStyleBackColor = true;
            this.btnCustomizePic.Click += new System.EventHandler(this.btnCustomizePic_Click);
            // 
            // btnStandardPic
            // 
            this.btnStandardPic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnStandardPic.Location = new System.Drawing.Point(16, 9);
            this.btnStandardPic.Name = "btnStandardPic";
            this.btnStandardPic.Size = new System.Drawing.Size(75, 23);
            this.btnStandardPic.TabIndex = 4;
            this.btnStandardPic.Text = "选择图库...";
            this.btnStandardPic.UseVisualStyleBackColor = true;
            this.btnStandardPic.Click += new System.EventHandler(this.btnStandardPic_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.panelCycle);
            this.panel.Location = new System.Drawing.Point(3, 113);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(489, 50);
            this.panel.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelFalshing);
            this.panel1.Controls.Add(this.chkFlashing);
            this.panel1.Location = new System.Drawing.Point(-3, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 46);
            this.panel1.TabIndex = 24;
            // 
            // panelFalshing
            // 
            this.panelFalshing.Controls.Add(this.label5);
            this.panelFalshing.Controls.Add(this.nudFalshing);
            this.panelFalshing.Controls.Add(this.label4);
            this.panelFalshing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panelFalshing.Location = new System.Drawing.Point(80, 8);
            this.panelFalshing.Name = "panelFalshing";
            this.panelFalshing.Size = new System.Drawing.Size(206, 29);
            this.panelFalshing.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(165, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "秒";
            // 
            // nudFalshing
            // 
            this.nudFalshing.DecimalPlaces = 1;
            this.nudFalshing.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudFalshing.Location = new System.Drawing.Point(61, 3);
            this.nudFalshing.Maximum = new decimal(new int[] { 255, 0, 0, 65536 });
            this.nudFalshing.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nudFalshing.Name = "nudFalshing";
            this.nudFalshing.Size = new System.Drawing.Size(103, 23);
            this.nudFalshing.TabIndex = 10;
            this.nudFalshing.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "闪烁频率";
            // 
            // chkFlashing
            // 
            this.chkFlashing.AutoSize = true;
            this.chkFlashing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkFlashing.Location = new System.Drawing.Point(20, 13);
            this.chkFlashing.Name = "chkFlashing";
            this.chkFlashing.Size = new System.Drawing.Size(51, 21);
            this.chkFlashing.TabIndex = 8;
            this.chkFlashing.Text = "闪烁";
            this.chkFlashing.UseVisualStyleBackColor = true;
            this.chkFlashing.CheckedChanged += new System.EventHandler(this.chkFlashing_CheckedChanged);
            // 
            // panelCycle
            // 
            this.panelCycle.Controls.Add(this.chkCycle);
            this.panelCycle.Location = new System.Drawing.Point(0, -1);
            this.panelCycle.Name = "panelCycle";
            this.panelCycle.Size = new System.Drawing.Size(489, 46);
            this.panelCycle.TabIndex = 23;
            // 
            // chkCycle
            // 
            this.chkCycle.AutoSize = true;
            this.chkCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkCycle.Location = new System.Drawing.Point(20, 13);
            this.chkCycle.Name = "chkCycle";
            this.chkCycle.Size = new System.Drawing.Size(51, 21);
            this.chkCycle.TabIndex = 12;
            this.chkCycle.Text = "循环";
            this.chkCycle.UseVisualStyleBackColor = true;
            this.chkCycle.CheckedChanged += new System.EventHandler(this.chkCycle_CheckedChanged);
            // 
            // gifPictureVarySettingPanel
            // 
            this.gifPictureVarySettingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gifPictureVarySettingPanel.FadeoutColor = 0;
            this.gifPictureVarySettingPanel.Location = new System.Drawing.Point(3, 169);
            this.gifPictureVarySettingPanel.Name = "gifPictureVarySettingPanel";
            this.gifPictureVarySettingPanel.RotateAngle = 0;
            this.gifPictureVarySettingPanel.Size = new System.Drawing.Size(490, 232);
            this.gifPictureVarySettingPanel.TabIndex = 6;
            this.gifPictureVarySettingPanel.UseFadeout = false;
            this.gifPictureVarySettingPanel.UseRotate = false;
            this.gifPictureVarySettingPanel.ValueChangedEvent += new Hmi.UI.GifPictureVarySettingPanel.ValueChangedDelegate(this.gifPictureVarySettingPanel_ValueChangedEvent);
            this.gifPictureVarySettingPanel.Ckbx_UseFadeout_CheckedChangedEvent += new Hmi.UI.GifPictureVarySettingPanel.ValueChangedDelegate(this.gifPictureVarySettingPanel_Ckbx_UseFadeout_CheckedChangedEvent);
            this.gifPictureVarySettingPanel.ComboBoxColorPicker1_SelectedColorChangedEvent += new Hmi.UI.GifPictureVarySettingPanel.ValueChangedDelegate(this.gifPictureVarySettingPanel_ComboBoxColorPicker1_SelectedColorChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.pictureBoxImageVaryShow);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 407);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(490, 256);
            this.panel2.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(3, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "图片预览";
            // 
            // pictureBoxImageVaryShow
            // 
            this.pictureBoxImageVaryShow.Animateimg = null;
            this.pictureBoxImageVaryShow.FadeoutColor = -1;
            this.pictureBoxImageVaryShow.Img = null;
            this.pictureBoxImageVaryShow.Location = new System.Drawing.Point(0, 31);
            this.pictureBoxImageVaryShow.Name = "pictureBoxImageVaryShow";
            this.pictureBoxImageVaryShow.RotateAngle = 0;
            this.pictureBoxImageVaryShow.Size = new System.Drawing.Size(486, 222);
            this.pictureBoxImageVaryShow.TabIndex = 0;
            this.pictureBoxImageVaryShow.TabStop = false;
            this.pictureBoxImageVaryShow.UseCycle = false;
            this.pictureBoxImageVaryShow.UseFadeout = false;
            this.pictureBoxImageVaryShow.UseRotate = false;
            // 
            // tlpSecurity
            // 
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 8);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 706F));
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 706F));
            this.tlpSecurity.Size = new System.Drawing.Size(496, 666);
            this.tlpSecurity.TabIndex = 5;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 3);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(490, 700);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = true;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabControl1, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(520, 713);
            this.tlpBase.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(65, 20);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(504, 702);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tlpObject);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage1.Size = new System.Drawing.Size(496, 674);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tlpSecurity);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage2.Size = new System.Drawing.Size(496, 674);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "安全设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.locationPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(496, 674);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "位置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.CanScale = true;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(496, 674);
            this.locationPanel1.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // GGifPicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 753);
            this.Controls.Add(this.tlpBase);
            this.Name = "GGifPicForm";
            this.Text = "图片";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GGifPicForm_FormClosed);
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpObject.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelFalshing.ResumeLayout(false);
            this.panelFalshing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFalshing)).EndInit();
            this.panelCycle.ResumeLayout(false);
            this.panelCycle.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageVaryShow)).EndInit();
            this.tlpSecurity.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 后台任务结果
        /// </summary>
        private class WorkResult
        {
            /// <summary>
            /// Set by DoWork when FadeoutThread throws, and checked together with e.Error in
            /// RunWorkerCompleted.
            /// </summary>
            public Exception Error { get; set; }

            public string Result { get; set; }
        }
    }
}
