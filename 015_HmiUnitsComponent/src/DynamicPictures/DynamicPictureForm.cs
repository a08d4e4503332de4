/*
 * Edits one GDynamicPictures object in a dialog. The constructor stores the object and builds the
 * controls, then SetForm copies its settings into them and loads each original image from the
 * project resources. Three lists stay index-aligned throughout editing: OriginalBitmaps, the
 * working formats in SoloveBitmapFormats, and the rows of lstBxPictures. The add, insert, modify,
 * move and delete handlers change all three together. OnOk checks the custom order text, writes
 * the settings back and calls SaveImage, which registers the original and transformed images as
 * resources and trims any surplus entries. The static DrawBitmap renders one frame from stored
 * settings for callers outside the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Hmi.Project;
using Hmi.Project.Var;
using Hmi.Project.Format;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Control;
using System.Diagnostics;
using Hmi.UI.Forms;
using Hmi.Project.Enums;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using ImageFormat = Hmi.Project.Format.ImageFormat;
namespace Hmi.Units.Component.DynamicPictures
{
    public partial class DynamicPictureForm : HMIBaseForm
    {
        /// <summary>
        /// gDnSettings must be assigned before SetForm runs, and InitializeComponent must come
        /// before the handler wiring and DataSource assignments because it creates those controls.
        /// </summary>
        public DynamicPictureForm(GDynamicPictures gDnSettings, bool isOnCreate)
        {
            this.gDnSettings = gDnSettings;
            InitializeComponent();
            //Translation
            LanguageHelper.Ins.SetControlLaunguage(this);
            txtExchangeSort.TextChanged += new EventHandler(TxtExchangeSort_TextChanged);
            txtExchangeSort.Validating += new CancelEventHandler(TxtExchangeSort_Validating);
            // Both trigger lists are filled from the BitTrigConditions names in declaration order,
            // so each SelectedIndex maps straight to an enum value by position in SetForm and
            // OnOk.
            this.cboStartTrig.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetNames(typeof(BitTrigConditions)));
            this.cboEndTrig.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetNames(typeof(BitTrigConditions)));
            SetForm();
        }
        /// <summary>
        /// The first failed leave cancels the focus change, selects all the text and shows the
        /// message. If the same message is already showing, it returns without cancelling, so a
        /// second attempt to leave with unchanged bad input succeeds.
        /// </summary>
        private void TxtExchangeSort_Validating(object sender, CancelEventArgs e)
        {
            string resultMessage;
            if (!validExchangeInput(this.txtExchangeSort.Text, out resultMessage))
            {
                string oldMessage = errorProvider1.GetError(this.txtExchangeSort);
                if (oldMessage == resultMessage)
                    return;
                e.Cancel = true;
                this.txtExchangeSort.Select(0, this.txtExchangeSort.Text.Length);
                this.errorProvider1.SetError(this.txtExchangeSort, resultMessage);
            }
            else
            {
                this.errorProvider1.SetError(this.txtExchangeSort, string.Empty);
            }
        }
        private void TxtExchangeSort_Validated(object sender, EventArgs e)
        {
            this.errorProvider1.SetError(this.txtExchangeSort, string.Empty);
        }
        /// <summary>
        /// Runs on every keystroke and only updates the error icon. It never blocks focus, so
        /// Validating is the handler that can hold the user in the box.
        /// </summary>
        private void TxtExchangeSort_TextChanged(object sender, EventArgs e)
        {
            string resultMessage;
            if (!validExchangeInput(this.txtExchangeSort.Text, out resultMessage))
            {
                this.errorProvider1.SetError(this.txtExchangeSort, resultMessage);
            }
            else
            {
                this.errorProvider1.SetError(this.txtExchangeSort, string.Empty);
            }
        }
        /// <summary>
        /// Returns false with a translated message for null or empty input. Otherwise it splits on
        /// commas and skips empty parts, so "1,,2" and "1," pass. Each part must parse as an int
        /// and must not be 0 or larger than the number of working formats. The check stops at the
        /// first failure. Duplicates are not checked. For example, with three pictures "1,2,4"
        /// fails at 4 with the count message, and "3,0" fails at 0.
        /// </summary>
        private bool validExchangeInput(string input,out string outputmessage)
        {
            if (string.IsNullOrEmpty(input))
            {
                outputmessage = LanguageHelper.Ins.GetValueFromText("输入不能为空");
                return false;
            } 
            else
            {
                string[] values = input.Split(',');
                bool  validInput= true;
                outputmessage = string.Empty;
                foreach (string value in values)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    bool valid;
                    int tem;
                    valid = int.TryParse(value.ToString(), out tem);
                    if (!valid)
                    {
                        outputmessage = LanguageHelper.Ins.GetValueFromText("输入字符错误,请遵守输入规则");
                        validInput = false;
                        break;
                    }
                    if (tem == 0)
                    {
                        outputmessage = LanguageHelper.Ins.GetValueFromText("不允许输入0");
                        validInput= false;
                        break;
                    }
                    if (tem > this.SoloveBitmapFormats.Count)
                    {
                        outputmessage = LanguageHelper.Ins.GetValueFromText("输入的数字请小于添加的图片数目");
                        validInput = false;
                        break;
                    }
                }
                return validInput;
            }
        }
        /// <summary>
        /// The object being edited. Its fields are changed only in OnOk and SaveImage, so
        /// cancelling the dialog leaves it untouched.
        /// </summary>
        public GDynamicPictures DnSettings { get { return gDnSettings; } }
        private GDynamicPictures gDnSettings = null;
        private List<Bitmap> OriginalBitmaps = new List<Bitmap>();   //原图片数组
        /// <summary>
        /// Working copies of the per-image formats, one per list row. The panel edits these, and
        /// only selected fields are copied back in SaveImage.
        /// </summary>
        private List<ImageFormat> SoloveBitmapFormats = new List<ImageFormat>();  //源图格式,不要放入工程属性
        /// <summary>
        /// Filled by the PartHelper calls from the stored CycleVarId and the address button, and
        /// passed to UpdateDataVarId on OK.
        /// </summary>
        private DataVarInfo CycleVarInfo = null;
        private ProjectPortVarsInfo projectportvarinfo;
        /// <summary>
        /// SetForm
        /// </summary>
        private void SetForm()
        {
            // Logs the caller's file name and line number, then leaves every control at its
            // designer default.
            if (gDnSettings == null)
            {
                LoggingService.Error("Null object Error On:" + new StackTrace(1, true).GetFrame(0).GetFileLineNumber() + "," + new StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }
            this.nmtxbxPeriodSecond.DigitValue = gDnSettings.PeriodSecond;
            this.cmbxSwitchMode.SelectedIndex = (int)gDnSettings.SwitchMode;
            this.cmbxSwitchSeq.SelectedIndex = (int)gDnSettings.SwitchSeq;
            // Adds one row per stored format, labelled with the translated prefix and a 1-based
            // number, before any bitmap is loaded.
            for (int i = 0; i < gDnSettings.ImageFmtList.Count; i++)
            {
                string str = LanguageHelper.Ins.GetValueFromText("图") + (lstBxPictures.Items.Count + 1);
                lstBxPictures.Items.Add(str);
            }
            // A deep copy, so panel edits made before OK cannot change gDnSettings.ImageFmtList
            // through shared references.
            SoloveBitmapFormats.AddRange(SerializableHelper.DeepCopyByBinary(gDnSettings.ImageFmtList));

            // Must run after the rows and formats exist, because it removes the entries whose
            // image cannot be found.
            LoadBitmap();
            // Selecting row 0 fires lstBxPictures_SelectedIndexChanged, which loads the first
            // bitmap and format into the panel. This is why LoadBitmap has to finish first.
            if (lstBxPictures.Items.Count > 0)
            {
                this.lstBxPictures.SelectedIndex = 0;
            }
            else
            {
                pictureVarySettingPanel1.Enabled = false;
            }

            //过程线可以设置起始信号,以兼容以前的组件
            this.xjGroupBoxStartAddr.Checked = gDnSettings.UseStartSign;
            this.xjGroupBoxStopAddr.Checked = gDnSettings.UseStopSign;
            // The stored address is applied only when the panel reports a successful
            // initialisation. Otherwise the panel keeps its own state.
            if (generalAddrInfoStart.InitialAddrPanel())
            {
                generalAddrInfoStart.SetAddr(gDnSettings.DataStartSign, GeneralAddrPanelInitData.CreatNew(isOpenFirst, gDnSettings.GetType(), "DataStartSign"), 0); 
            }
            if (generalAddrInfoStop.InitialAddrPanel())
            {
                 generalAddrInfoStop.SetAddr(gDnSettings.DataStopSign, GeneralAddrPanelInitData.CreatNew(isOpenFirst, gDnSettings.GetType(), "DataStopSign"), 0);
            }
            // The range check uses cboEndTrig's count for both lists. Both lists share the same
            // enum source, so the counts match. Out-of-range stored values leave the selection as
            // it is.
            int selectIndex = (int)gDnSettings.StartTrigCondition;
            if (selectIndex >= 0 && selectIndex < this.cboEndTrig.Items.Count)
                this.cboStartTrig.SelectedIndex = (int)gDnSettings.StartTrigCondition;

            selectIndex = (int)gDnSettings.EndTrigCondition;
            if (selectIndex >= 0 && selectIndex < this.cboEndTrig.Items.Count)
                this.cboEndTrig.SelectedIndex = (int)gDnSettings.EndTrigCondition;
            locationPanel1.SetControlSize(gDnSettings);
            securityPanel1.SetSecureProperty(gDnSettings.Perm);
            PartHelper.SetVarIdInit(gDnSettings.CycleVarId, ref CycleVarInfo, btnDynamicTimeAddr, projectportvarinfo);
            // Checking the box fires chkTimeByAddr_CheckedChanged, which makes the address button
            // visible.
            chkTimeByAddr.Checked = !gDnSettings.CycleVarId.IsEmpty;
            // Runs after the sequence combo has been set, so the stored order overrides the text
            // generated by the combo's change handler.
            txtExchangeSort.Text = gDnSettings.RandomSort;
            ctrlDescPanel.SetCtrlIdAndDesc(gDnSettings);

        }
        /// <summary>
        /// 加载图片
        /// </summary>
        private void LoadBitmap()
        {
            foreach (ResIdRef item in gDnSettings.OriginalImages)
            {
                ProjectResourceItem resitem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(item);
                // Only resources that resolve to BmpProjectResourceItem with an original file are
                // loaded. Other entries are dropped with their format and one list row, so the
                // lists stay index-aligned.
                BmpProjectResourceItem bmpResItem = resitem as BmpProjectResourceItem;
                // Looks up the stored original file by the resource's file hash. Any resource that
                // is not a BmpProjectResourceItem gives null here without a lookup.
                OriginalFile originalImageFile = bmpResItem == null ? null : ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(bmpResItem.FileHash);
                if (originalImageFile != null)
                {
                    Bitmap bitmap = PartHelper.GetBitmapFromData(originalImageFile.FileData);
                    OriginalBitmaps.Add(bitmap);
                }
                else if (SoloveBitmapFormats.Count > OriginalBitmaps.Count)
                {
                    SoloveBitmapFormats.RemoveAt(OriginalBitmaps.Count);
                    lstBxPictures.Items.RemoveAt(lstBxPictures.Items.Count - 1);
                }
            }
        }

        /// <summary>
        /// The order check applies only to random order (index 2). On failure, DialogResult.None
        /// keeps the dialog open and the method returns before anything is written.
        /// </summary>
        protected override void OnOk()
        {
            if (gDnSettings == null)
            {
                LoggingService.Error("Null object Error On:" + new StackTrace(1, true).GetFrame(0).GetFileLineNumber() + "," + new StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }
            if (this.cmbxSwitchSeq.SelectedIndex == 2)
            {
                string resultMessage;
                if (!validExchangeInput(txtExchangeSort.Text, out resultMessage))
                {
                    this.errorProvider1.SetError(this.txtExchangeSort, resultMessage);
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请修正输入次序错误。"), LanguageHelper.Ins.GetValueFromText("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Must run before SaveImage, because SaveImage renders every frame at the control's
            // Width and Height.
            locationPanel1.GetControlSize(gDnSettings);
            SaveImage();
            gDnSettings.PeriodSecond = (int)nmtxbxPeriodSecond.DigitValue;
            gDnSettings.SwitchMode = (PicSwitchMode)cmbxSwitchMode.SelectedIndex;
            gDnSettings.SwitchSeq = (PicSwitchSeq)cmbxSwitchSeq.SelectedIndex;
            gDnSettings.UseStartSign = this.xjGroupBoxStartAddr.Checked;
            gDnSettings.UseStopSign = this.xjGroupBoxStopAddr.Checked;
            if (gDnSettings.UseStartSign)
            {
                // The address is replaced only when the panel's OnOK succeeds. Otherwise the
                // previous DataStartSign stays. When the signal is unused, a non-empty address
                // keeps its object and only loses its VarInfo.
                if (generalAddrInfoStart.OnOK(gDnSettings.CtrlName, -10))
                {
                    gDnSettings.DataStartSign = generalAddrInfoStart.GetAddr();
                }
            }
            else
            {
                if (!gDnSettings.DataStartSign.IsEmpty)
                {
                    gDnSettings.DataStartSign.VarInfo = null;
                }
            }
            if (gDnSettings.UseStopSign)
            {
                if (generalAddrInfoStop.OnOK(gDnSettings.CtrlName, -10))
                {
                    gDnSettings.DataStopSign = generalAddrInfoStop.GetAddr();
                }
            }
            else
            {
                if (!gDnSettings.DataStopSign.IsEmpty)
                {
                    gDnSettings.DataStopSign.VarInfo = null;
                }
            }
            // Saved even when the order is not random, so switching back to random later brings
            // back the last entered text.
            gDnSettings.RandomSort = this.txtExchangeSort.Text;
            gDnSettings.StartTrigCondition = (BitTrigConditions)cboStartTrig.SelectedIndex;
            gDnSettings.EndTrigCondition = (BitTrigConditions)cboEndTrig.SelectedIndex;
            securityPanel1.GetSecureProperty(gDnSettings.Perm, gDnSettings.CtrlName);
            gDnSettings.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // Whether the period comes from an address follows the checkbox state at OK time, and
            // CycleVarInfo holds the variable picked with the address button.
            PartHelper.UpdateDataVarId(chkTimeByAddr.Checked, gDnSettings.CycleVarId, CycleVarInfo, gDnSettings.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
        }
        /// <summary>
        /// 图片处理&保存
        /// </summary>
        private void SaveImage()
        {
            // For each working image, the original is registered either into a new resource
            // (appended to OriginalImages) or into the existing reference at the same index. Then
            // a transformed copy is produced. When a stored format exists at i, the working fields
            // are copied into it, so its ResIdRef is reused. Otherwise a new format is created,
            // registered and appended.
            for (int i = 0; i < OriginalBitmaps.Count; i++)
            {
                if (gDnSettings.OriginalImages.Count - 1 < i)
                {
                    ResImageConfig resConfig1 = new ResImageConfig();
                    resConfig1.Size = OriginalBitmaps[i].Size;
                    gDnSettings.OriginalImages.Add(ProjectControl.Instance.ProjectResourceControl.AddImageRes(OriginalBitmaps[i], resConfig1));
                }
                else
                {
                    ResImageConfig resConfig1 = new ResImageConfig();
                    resConfig1.Size = OriginalBitmaps[i].Size;
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(OriginalBitmaps[i], resConfig1, gDnSettings.OriginalImages[i]);
                }
                if (!(gDnSettings.ImageFmtList.Count - 1 < i))
                {
                    CopyFormateData(gDnSettings.ImageFmtList[i], SoloveBitmapFormats[i]);
                    Bitmap bitmap = pictureVarySettingPanel1.TransFormBitmap(OriginalBitmaps[i], gDnSettings.ImageFmtList[i], gDnSettings.Width, gDnSettings.Height);
                    // && binds tighter than ||, so the frame is re-rendered when rotation is
                    // enabled with an angle from 0 to 360, or when mirroring is enabled with a
                    // state other than None.
                    if (gDnSettings.EnableRoate() && gDnSettings.RotateAngle >= 0 && gDnSettings.RotateAngle <= 360 || (gDnSettings.EnableMirror() && gDnSettings.MirrorState != MirrorStateEM.None))
                    {
                        bitmap = PartHelper.RoateBitmap(bitmap, gDnSettings.RotateAngle, gDnSettings.Width, gDnSettings.Height, gDnSettings.MirrorState);
                    }
                    ResImageConfig resConfig1 = new ResImageConfig();
                    resConfig1.Size = bitmap.Size;
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(bitmap, resConfig1, gDnSettings.ImageFmtList[i].ResIdRef);
                }
                else
                {
                    ImageFormat imageFormat = new ImageFormat();
                    CopyFormateData(imageFormat, SoloveBitmapFormats[i]);
                    Bitmap bitmap = pictureVarySettingPanel1.TransFormBitmap(OriginalBitmaps[i], imageFormat, gDnSettings.Width, gDnSettings.Height);
                    if (gDnSettings.EnableRoate() && gDnSettings.RotateAngle >= 0 && gDnSettings.RotateAngle <= 360 || (gDnSettings.EnableMirror() && gDnSettings.MirrorState != MirrorStateEM.None))
                    {
                        bitmap = PartHelper.RoateBitmap(bitmap, gDnSettings.RotateAngle, gDnSettings.Width, gDnSettings.Height, gDnSettings.MirrorState);
                    }
                    ResImageConfig resConfig1 = new ResImageConfig();
                    resConfig1.Size = bitmap.Size;
                    ProjectControl.Instance.ProjectResourceControl.AddImageRes(bitmap, resConfig1, imageFormat.ResIdRef);

                    gDnSettings.ImageFmtList.Add(imageFormat);
                }
            }
            // Surplus stored entries are cut from the tail. Each pass clears the reference's Item,
            // then removes at the same index. Example: with 5 stored and 3 working, index 3 is
            // removed twice.
            if (gDnSettings.OriginalImages.Count > OriginalBitmaps.Count)
            {
                int count = gDnSettings.OriginalImages.Count - OriginalBitmaps.Count;
                for (int i = 0; i < count; i++)
                {
                    gDnSettings.OriginalImages[OriginalBitmaps.Count].Item = null;
                    gDnSettings.OriginalImages.RemoveAt(OriginalBitmaps.Count);
                }
            }
            // The same tail trim as above for the stored formats, clearing each format's image
            // reference before removing it.
            if (gDnSettings.ImageFmtList.Count > SoloveBitmapFormats.Count)
            {
                int count = gDnSettings.ImageFmtList.Count - SoloveBitmapFormats.Count;
                for (int i = 0; i < count; i++)
                {
                    gDnSettings.ImageFmtList[SoloveBitmapFormats.Count].ResIdRef.Item = null;
                    gDnSettings.ImageFmtList.RemoveAt(SoloveBitmapFormats.Count);
                }
            }
        }
        /// <summary>
        /// Copies only the rotate and fade fields from the second format into the first. Every
        /// other member of the target, including its ResIdRef, is left as it was.
        /// </summary>
        private void CopyFormateData(ImageFormat imageFormat1, ImageFormat imageFormat2)
        {
            imageFormat1.UseRotate = imageFormat2.UseRotate;
            imageFormat1.RotateAngle = imageFormat2.RotateAngle;
            imageFormat1.UseFadeout = imageFormat2.UseFadeout;
            imageFormat1.FadeoutPecent = imageFormat2.FadeoutPecent;
            imageFormat1.FadeoutColor = imageFormat2.FadeoutColor;
        }
        /// <summary>
        /// 计算哈希值
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        private string CaculateHash(Bitmap bitmap)
        {
            // Encodes the bitmap as PNG into memory and returns the SHA-1 of those bytes as
            // computed by HashHelper, so equal pixels saved the same way give the same hash.
            MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            byte[] buffer = new byte[ms.Length];
            buffer = ms.ToArray();
            return HashHelper.ComputeSHA1(buffer);
        }
        #region 交换的次序输入验证
        /// <summary>
        /// Runs only when the sequence combo shows the translated random label. It repeats the
        /// Validating logic without cancelling anything, so adding or inserting an image re-checks
        /// the typed order against the new count.
        /// </summary>
        void UpdateExchangedSort()
        {
            if (this.cmbxSwitchSeq.Text == LanguageHelper.Ins.GetValueFromText("随机"))
            {
                string resultMessage;
                if (!validExchangeInput(txtExchangeSort.Text, out resultMessage))
                {
                    string oldMessage = errorProvider1.GetError(this.txtExchangeSort);
                    if (oldMessage == resultMessage)
                        return;
                    this.txtExchangeSort.Select(0, this.txtExchangeSort.Text.Length);
                    this.errorProvider1.SetError(this.txtExchangeSort, resultMessage);
                }
                else
                {
                    this.errorProvider1.SetError(this.txtExchangeSort, string.Empty);
                }
            }
        }
        #endregion
        /// <summary>
        /// 添加
        /// </summary>
        private void AddNewPic()
        {
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = LanguageHelper.Ins.GetValueFromText("图片文件|*.jpg;*.JPG;*.BMP;*.BMP;*.png;*.png");

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The format check comes before the Bitmap constructor so unsupported files are
                // rejected with a message.
                if (!FileHelper.IsSupportImageFormat(openFileDialog.FileName))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("不是支持的图片格式"));
                    return;
                }
                FileInfo tmpfileinfo = new FileInfo(openFileDialog.FileName);
                Bitmap tmpBitmap = new Bitmap(openFileDialog.FileName);

                // Only the pixel count is compared, not each side. For example, 2000×1000 =
                // 2,000,000 passes even though it is wider than 1920, while 1921×1080 = 2,074,680
                // fails.
                int imgSize = tmpBitmap.Width * tmpBitmap.Height;
                //原图规格1920*1080,大小不超过5mb。
                if (imgSize > 2073600)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择尺寸小于1920*1080的图片"));
                    return;
                }
                // 5×1024×1024 = 5,242,880 bytes, compared with the file's length on disk.
                const int imgMaxtLen = 5 * 1024 * 1024;
                if (tmpfileinfo.Length > imgMaxtLen)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择大小小于5mb的图片"));
                    return;
                }

                if (String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    return;
                }
                //原图
                OriginalBitmaps.Add(tmpBitmap);
                //设置
                ImageFormat imageFormat = new ImageFormat();
                // Each new image starts with a default working format, kept at the same index as
                // its bitmap and row.
                SoloveBitmapFormats.Add(imageFormat);
                //listbox
                string str = LanguageHelper.Ins.GetValueFromText("图") + (lstBxPictures.Items.Count + 1);
                lstBxPictures.Items.Add(str);
                pictureVarySettingPanel1.SetImageFmt(tmpBitmap, imageFormat);
                pictureVarySettingPanel1.Enabled = true;
                // Selecting the new last row fires lstBxPictures_SelectedIndexChanged, which
                // reloads the panel from the lists that were just extended.
                this.lstBxPictures.SelectedIndex = lstBxPictures.Items.Count - 1;
                UpdateExchangedSort();
            }
        }
        /// <summary>
        /// 插入
        /// </summary>
        private void InsertNewPic(int index)
        {
            // Needs a selected row. The new image goes in before it in all three lists.
            if (index == -1)
                return;
            openFileDialog.Multiselect = false;

            openFileDialog.Filter = @"图片文件|*.jpg;*.JPG;*.BMP;*.BMP;*.png;*.png";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the pixel-count limit is applied on this path.
                Bitmap tmpBitmap = new Bitmap(Image.FromFile(openFileDialog.FileName));
                int imgSize = tmpBitmap.Width * tmpBitmap.Height;
                //原图规格1920*1080
                if (imgSize > 2073600)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择尺寸小于1920*1080的图片"));
                    return;
                }
                if (String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    return;
                }
                //原图
                OriginalBitmaps.Insert(index, tmpBitmap);
                //设置
                ImageFormat imageFormat = new ImageFormat();
                SoloveBitmapFormats.Insert(index, imageFormat);
                //listbox
                string str = LanguageHelper.Ins.GetValueFromText("图") + (lstBxPictures.Items.Count + 1);
                lstBxPictures.Items.Insert(index, str);
                pictureVarySettingPanel1.SetImageFmt(tmpBitmap, imageFormat);
                pictureVarySettingPanel1.Enabled = true;
                UpdateExchangedSort();
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="index"></param>
        private void Modify(int index)
        {
            // Replaces the bitmap at the selected index and gives it a fresh default format, so
            // that row's earlier rotate and fade settings are dropped. The row label is unchanged.
            if (index == -1)
                return;
            openFileDialog.Multiselect = false;

            openFileDialog.Filter = LanguageHelper.Ins.GetValueFromText("图片文件|*.jpg;*.JPG;*.BMP;*.BMP;*.png;*.png");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap tmpBitmap = new Bitmap(Image.FromFile(openFileDialog.FileName));
                int imgSize = tmpBitmap.Width * tmpBitmap.Height;
                //原图规格1920*1080
                if (imgSize > 2073600)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择尺寸小于1920*1080的图片"));
                    return;
                }
                if (String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    return;
                }
                OriginalBitmaps[index] = tmpBitmap;
                ImageFormat imageFormat = new ImageFormat();
                SoloveBitmapFormats[index] = imageFormat;
                pictureVarySettingPanel1.SetImageFmt(tmpBitmap, imageFormat);
                pictureVarySettingPanel1.Enabled = true;
            }
        }
        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="preIndex"></param>
        private void MoveUp(int preIndex)
        {
            // Swaps the selected entry with the one above it in all three lists. Nothing happens
            // for no selection, the first row, or fewer than two rows.
            if (preIndex == -1 || preIndex == 0 || lstBxPictures.Items.Count < 2)
                return;
            Bitmap bmp = OriginalBitmaps[preIndex];
            OriginalBitmaps[preIndex] = OriginalBitmaps[preIndex - 1];
            OriginalBitmaps[preIndex - 1] = bmp;
            ImageFormat imgfmt = SoloveBitmapFormats[preIndex];
            SoloveBitmapFormats[preIndex] = SoloveBitmapFormats[preIndex - 1];
            SoloveBitmapFormats[preIndex - 1] = imgfmt;
            string preString = (string)lstBxPictures.Items[preIndex];
            //在更新下面的代码按钮时产生悬浮状态
            this.lstBxPictures.SelectedIndexChanged -= this.lstBxPictures_SelectedIndexChanged;
            // While the rows are reassigned the handler is detached, so the panel is not reloaded
            // halfway through the swap.
            lstBxPictures.Items[preIndex] = lstBxPictures.Items[preIndex - 1];
            lstBxPictures.Items[preIndex - 1] = preString;
            this.lstBxPictures.SelectedIndexChanged += this.lstBxPictures_SelectedIndexChanged;
            // Runs with the handler attached again, so the selection follows the moved picture.
            // Example: selected row 2 becomes row 1, and the panel shows that same picture at its
            // new index.
            lstBxPictures.SelectedIndex--;

        }
        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="preIndex"></param>
        private void MoveDown(int preIndex)
        {
            // Mirror of MoveUp. Nothing happens for no selection, the last row, or fewer than two
            // rows, and the selection follows the picture down.
            if (preIndex == -1 || preIndex == lstBxPictures.Items.Count - 1 || lstBxPictures.Items.Count < 2)
                return;
            Bitmap bmp = OriginalBitmaps[preIndex];
            OriginalBitmaps[preIndex] = OriginalBitmaps[preIndex + 1];
            OriginalBitmaps[preIndex + 1] = bmp;
            ImageFormat imgfmt = SoloveBitmapFormats[preIndex];
            SoloveBitmapFormats[preIndex] = SoloveBitmapFormats[preIndex + 1];
            SoloveBitmapFormats[preIndex + 1] = imgfmt;
            string preString = (string)lstBxPictures.Items[preIndex];
            this.lstBxPictures.SelectedIndexChanged -= this.lstBxPictures_SelectedIndexChanged;
            lstBxPictures.Items[preIndex] = lstBxPictures.Items[preIndex + 1];
            lstBxPictures.Items[preIndex + 1] = preString;
            this.lstBxPictures.SelectedIndexChanged += this.lstBxPictures_SelectedIndexChanged;
            lstBxPictures.SelectedIndex++;

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="index"></param>
        private void DelPic(int index)
        {
            if (index == -1)
                return;
            // Removes the entry from all three lists at the same index to keep them aligned.
            OriginalBitmaps.RemoveAt(index);
            SoloveBitmapFormats.RemoveAt(index);
            lstBxPictures.Items.RemoveAt(index);
            // Selects the previous row, or row 0 when the first row was deleted. This fires the
            // list handler, which refreshes the panel.
            if (lstBxPictures.Items.Count > 0)
                lstBxPictures.SelectedIndex = ((index == 0) ? 0 : index - 1);
            // Deleting lowers the count, so numbers in the order text may now be too high.
            // Example: "1,2,3" after deleting one of three pictures fails at 3. Only a warning is
            // shown; the text is left unchanged.
            if (this.cmbxSwitchSeq.SelectedIndex == 2)
            {
                string resultMessage;
                if (!validExchangeInput(txtExchangeSort.Text, out resultMessage))
                {
                    this.errorProvider1.SetError(this.txtExchangeSort, resultMessage);
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请修正输入次序错误。"), LanguageHelper.Ins.GetValueFromText("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        #region 鼠标或者按键事件
        /// <summary>
        /// 图片列表改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstBxPictures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against an empty list and no selection, so the index below is valid for both
            // lists.
            if (SoloveBitmapFormats.Count == 0 || lstBxPictures.SelectedIndex == -1)
                return;
            int index = lstBxPictures.SelectedIndex;
            pictureVarySettingPanel1.SetImageFmt(OriginalBitmaps[index], SoloveBitmapFormats[index]);
            pictureVarySettingPanel1.Enabled = true;
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_addPic_Click(object sender, EventArgs e)
        {
            AddNewPic();
        }
        /// <summary>
        /// 修改图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            Modify(lstBxPictures.SelectedIndex);
        }
        /// <summary>
        /// 上移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_moveup_Click(object sender, EventArgs e)
        {
            MoveUp(lstBxPictures.SelectedIndex);
        }
        /// <summary>
        /// 下移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_movedown_Click(object sender, EventArgs e)
        {
            MoveDown(lstBxPictures.SelectedIndex);
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delPic_Click(object sender, EventArgs e)
        {
            // Returns early only when there is no selection and the list is empty. With rows
            // present but none selected, DelPic(-1) returns by itself.
            if (lstBxPictures.SelectedIndex == -1 && lstBxPictures.Items.Count == 0)
                return;
            else
                DelPic(lstBxPictures.SelectedIndex);
        }
        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_insertPic_Click(object sender, EventArgs e)
        {
            if (lstBxPictures.SelectedIndex == -1)
                return;
            else
                InsertNewPic(lstBxPictures.SelectedIndex);
        }
        #endregion
        /// <summary>
        /// 动态周期地址数组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDynamicTimeAddr_Click(object sender, EventArgs e)
        {
            //收集内部变量
            PartHelper.SetVarId(btnDynamicTimeAddr, gDnSettings.CycleVarId, ref CycleVarInfo);
        }
        /// <summary>
        /// The address picker is shown only while the period is taken from an address.
        /// </summary>
        private void chkTimeByAddr_CheckedChanged(object sender, EventArgs e)
        {
            btnDynamicTimeAddr.Visible = chkTimeByAddr.Checked;
        }
        /// <summary>
        /// The order box and its hint are visible only for random order (index 2). Switching to
        /// random overwrites any typed order with the default "1,...,n" for the current rows.
        /// </summary>
        private void cmbxSwitchSeq_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtExchangeSort.Visible = lbExchageDesc.Visible = cmbxSwitchSeq.SelectedIndex == 2;
            if (cmbxSwitchSeq.SelectedItem.ToString() == LanguageHelper.Ins.GetValueFromText("随机"))
                txtExchangeSort.Text = CombinSeqString();
        }
        /// <summary>
        /// Builds "1,2,...,n" from the row count. Example: 4 rows give "1,2,3,4", and 0 rows give
        /// an empty string, which validation rejects.
        /// </summary>
        private string CombinSeqString()
        {
            int listcount = this.lstBxPictures.Items.Count;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < listcount; i++)
            {
                sb.Append((i + 1).ToString());
                if (i != listcount - 1)
                {
                    sb.Append(',');
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Remembers the folder of the chosen file so the next open dialog starts there.
        /// </summary>
        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string initpath = Path.GetDirectoryName(openFileDialog.FileName);
            openFileDialog.InitialDirectory = initpath;
        }
       
        #region 位图
        /// <summary>
        /// 动态图绘制计算，需要组态外部调用
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="newsize"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        static public Bitmap DrawBitmap(MoveableDisplayUnit unit, Size newsize, int index)
        {
            #region determine the bitmaps to draw out
            // Renders frame index from stored settings, not from the dialog's working lists. The
            // unit must be a GDynamicPictures, and index must be valid for both OriginalImages and
            // ImageFmtList. Returns null when the resource or its original file cannot be found.
            GDynamicPictures gDpSetting = unit as GDynamicPictures;
            ResIdRef resIdRef = gDpSetting.OriginalImages[index];
            ImageFormat imageFormat = gDpSetting.ImageFmtList[index];
            ProjectResourceItem resItem = ProjectControl.Instance.ProjectResourceControl.GetProjectResourceItem(resIdRef);
            if (resItem == null)
            {
                return null;
            }
            OriginalFile originalImageFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(resItem.FileHash);
            if (originalImageFile == null)
            {
                return null;
            }
            Bitmap originalBitmap = PartHelper.GetBitmapFromData(originalImageFile.FileData);

            Bitmap targetBitmap;
           
            #region  根据旋转角度缩放大小范围
            // A rotated image needs a square canvas as wide as its diagonal, measured with integer
            // halves. Example: 300×400 gives sqrt(150²+200²)×2 = 500, so a 500×500 canvas fits any
            // angle.
            if (imageFormat.UseRotate)
            {
                double tempLength = Math.Sqrt(Math.Pow(originalBitmap.Width / 2, 2) + Math.Pow(originalBitmap.Height / 2, 2)) * 2;
                targetBitmap = new Bitmap((int)tempLength, (int)tempLength);
            }
            else
            {
                targetBitmap = new Bitmap(originalBitmap.Width, originalBitmap.Height);
            }
            #endregion
            Graphics targetGraphics = Graphics.FromImage(targetBitmap);
            Matrix matrix = new Matrix();
            Point point = new Point(targetBitmap.Width / 2, targetBitmap.Height / 2);
            // Moves the image so its centre sits on the canvas centre. Without rotation the canvas
            // equals the image, so the shift is zero. Appending RotateAt turns the image about
            // that centre point.
            matrix.Translate(point.X - originalBitmap.Width / 2, point.Y - originalBitmap.Height / 2, MatrixOrder.Append);
            if (imageFormat.UseRotate)
            {
                matrix.RotateAt(imageFormat.RotateAngle, point, MatrixOrder.Append);
            }
            targetGraphics.Transform = matrix;
            targetGraphics.DrawImage(originalBitmap, new Rectangle(0, 0, originalBitmap.Width, originalBitmap.Height));

            #endregion
            #region use fadeout
            if (imageFormat.UseFadeout)
            {
                Rectangle rect = new Rectangle(0, 0, targetBitmap.Width, targetBitmap.Height);
                // The bitmap is locked as 32bppArgb, so each pixel is four bytes in blue, green,
                // red, alpha order, and indices 3, 7, 11 and so on are alpha.
                BitmapData data = targetBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                IntPtr intPr = data.Scan0;
                int length = Math.Abs(data.Stride) * targetBitmap.Height;
                byte[] bytes = new byte[length];
                System.Runtime.InteropServices.Marshal.Copy(intPr, bytes, 0, length);
                int alpha = 255;
                // Integer maths. Example: a fade percent of 40 gives 40×255/100 = 102.
                alpha = imageFormat.FadeoutPecent * 255 / 100;
                //根据字节数组的属性，从第3个字节起，每4个字节表示一个颜色和位置
                for (int i = 3; i < bytes.Length; i += 4)
                {
                    // Only non-zero alpha is replaced, so the transparent canvas corners left by
                    // rotation stay transparent.
                    if (bytes[i] != 0)
                    {
                        bytes[i] = (byte)alpha;
                    }
                }
                //Copy字节数组返回到被锁定的the System drawing Bitmap中
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, intPr, length);
                targetBitmap.UnlockBits(data);
            }
            #endregion
            #region 根据规格变形
            targetGraphics.Dispose();
            // Scales the canvas into the requested size with separate X and Y factors. Example: a
            // 500×500 canvas drawn at 100×50 uses factors 0.2 and 0.1.
            Bitmap tmpDiscBitmap = new Bitmap(newsize.Width, newsize.Height);
            Graphics tmpDiscGraphics = Graphics.FromImage(tmpDiscBitmap);
            // 就是这句 把原始图像按照指定规格缩放，就像绘图一样 
            tmpDiscGraphics.ScaleTransform((float)newsize.Width / targetBitmap.Width, (float)newsize.Height / targetBitmap.Height, MatrixOrder.Append);
            tmpDiscGraphics.DrawImage(targetBitmap, 0, 0);
            tmpDiscGraphics.Dispose();
            #endregion
            #region 绘制旋转图形
            // The control-level rotation or mirroring is applied last, on the scaled frame, using
            // the same condition as SaveImage.
            if (unit.EnableRoate() && unit.RotateAngle >= 0 && unit.RotateAngle <= 360 || (unit.EnableMirror() && unit.MirrorState != MirrorStateEM.None))
            {
                tmpDiscBitmap = PartHelper.RoateBitmap(tmpDiscBitmap, unit.RotateAngle, newsize.Width, newsize.Height, unit.MirrorState);

            }
            #endregion
            return tmpDiscBitmap;
        }
        #endregion
    }
}
