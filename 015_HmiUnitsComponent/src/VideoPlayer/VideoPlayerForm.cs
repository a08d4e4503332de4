/*
 * Edits a VideoPlayerUnit in a dialog: where the video comes from (HMI-stored resource, U disk or
 * SD card), its folder and file name, play mode, background color, an optional playback-control
 * address, security and position. The Load handler copies the unit's values into the controls, and
 * OnOk validates them and writes them back. Any failure in OnOk sets DialogResult.None so the
 * dialog stays open. For the HMI source the video is a project resource, previewed through a temp
 * copy on load. On OK it is re-added only when isModify was set by the import button or the
 * file-name validator, which share videoPath with OnOk.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Hmi.UI.UserControls;
using WMPLib;

namespace Hmi.Units.Component.VideoPlayer
{
    public partial class VideoPlayerForm : HMIBaseForm
    {
        #region 字段+属性

        /// <summary>
        /// The unit being edited; OnOk writes every accepted value straight into this object.
        /// </summary>
        private VideoPlayerUnit videoPlayerUnit;
        public VideoPlayerUnit VedioPlayerObject
        {
            get { return this.videoPlayerUnit; }
        }

        /// <summary>
        /// 视频路径
        /// </summary>
        private string videoPath;

        /// <summary>
        /// 是否修改视频文件
        /// </summary>
        private bool isModify;

        #endregion

        /// <summary>
        /// Handlers are attached before Load runs, so the radio assignments in VedioPlayerForm_Load
        /// raise RdoType_CheckedChanged and build the play-mode list before the saved mode index is
        /// applied.
        /// </summary>
        public VideoPlayerForm(VideoPlayerUnit videoPlayerUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            // While videoPath is empty, the file-name validator does not rebuild a path; only Load
            // (with an existing resource) or an import fills it.
            this.videoPath = string.Empty;

            this.InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.videoPlayerUnit = videoPlayerUnit;

            this.Load += VedioPlayerForm_Load;
            this.rdoHMI.CheckedChanged += RdoType_CheckedChanged;
            this.rdoUDisk.CheckedChanged += RdoType_CheckedChanged;
            this.rdoSDCard.CheckedChanged += RdoType_CheckedChanged;

            // A failed check here only shows a message and does not cancel the event, so focus
            // still leaves the box; OnOk re-validates both fields.
            this.txtVedioDir.Validating += (sender, e) =>
            {
                TextBox textBox = sender as TextBox;
                this.ValidateVedioPath(textBox.Text, true);
            };

            // For the HMI source with a known path, the directory of videoPath is kept and the
            // typed name replaces the file part, e.g. "C:\v\a.mp4" plus "b.mp4" becomes
            // "C:\v\b.mp4".
            this.txtVedioFile.Validating += (sender, e) =>
            {
                TextBox textBox = sender as TextBox;
                this.ValidateVedioPath(textBox.Text, false);
                if (this.rdoHMI.Checked)
                {
                    if (!string.IsNullOrEmpty(this.videoPath))
                    {
                        this.videoPath = Path.GetDirectoryName(videoPath) + "\\" + textBox.Text;
                        // The player is closed before its URL changes unless it is already in the
                        // ready state.
                        if (mediaPlayer.playState != WMPPlayState.wmppsReady)
                        {
                            mediaPlayer.close();
                        }
                        if (File.Exists(this.videoPath))
                        {
                            mediaPlayer.URL = this.videoPath;
                        }
                        else
                        {
                            mediaPlayer.URL = string.Empty;
                            mediaPlayer.currentPlaylist.clear();
                        }

                        this.isModify = true;
                    }
                }
            };
            this.btnImport.Click += BtnImport_Click;
            this.chkDisplayControl.CheckedChanged += ChkDisplayControl_CheckedChanged;
            this.chkPlayAndStop.CheckedChanged += (sender, e) =>
            {
                this.UpdateReview();
            };
            this.dvDisplayControl.SelectedDeviceChanged += (sender, e) =>
            {
                this.UpdateReview();
            };
            this.dvDisplayControl.SelectedTypeChanged += (sender, e) =>
            {
                this.UpdateReview();
            };
            this.dvDisplayControl.AddrValueChanged += (sender, e) =>
            {
                this.UpdateReview();
            };
            this.dvDisplayControl.SelectedOffsetChanged += (sender, e) =>
            {
                this.UpdateReview();
            };
            this.lblErrorNo.Click += LblErrorNo_Click;
            // The version is compared as a string, character by character, not as numbers.
            this.lblErrorNo.Visible = ConstValue.GetShowVersion.CompareTo("2.3.2") >= 0;

            // With autoStart off, assigning URL loads the clip into the preview without playing
            // it.
            this.mediaPlayer.settings.autoStart = false;
            // Starts disabled; RdoType_CheckedChanged enables it only when the HMI source is not
            // selected.
            this.txtVedioFile.Enabled = false;
        }

        #region 相关事件

        /// <summary>
        /// VedioType 0, 1 and 2 select HMI, U disk and SD card; any other value leaves all three
        /// radios unchecked.
        /// </summary>
        void VedioPlayerForm_Load(object sender, EventArgs e)
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.videoPlayerUnit);
            this.rdoHMI.Checked = this.videoPlayerUnit.VedioType == 0;
            this.rdoUDisk.Checked = this.videoPlayerUnit.VedioType == 1;
            this.rdoSDCard.Checked = this.videoPlayerUnit.VedioType == 2;
            // An empty stored folder is shown as "./", which passes directory validation in OnOk
            // even when the folder box is hidden.
            this.txtVedioDir.Text = string.IsNullOrEmpty(this.videoPlayerUnit.VedioPath) ? "./" : this.videoPlayerUnit.VedioPath;

            // The resource is found by its file hash and its bytes are written to a temp file
            // named after the original, overwriting any earlier copy, so the preview plays from
            // disk; videoPath keeps the original path. If the lookup returns null the file name
            // stays empty.
            if (this.rdoHMI.Checked && !this.videoPlayerUnit.VideoRes.IsEmpty)
            {
                OriginalFile file = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(this.videoPlayerUnit.VideoRes.Item.FileHash);
                if (file != null)
                {
                    this.txtVedioFile.Text = Path.GetFileName(file.Path);
                    this.videoPath = file.Path;
                    string playPath = Path.Combine(Path.GetTempPath(), this.txtVedioFile.Text);
                    using (FileStream fs = new FileStream(playPath, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(file.FileData, 0, file.FileData.Length);
                    }

                    this.mediaPlayer.URL = playPath;
                }
            }
            else
            {
                this.txtVedioFile.Text = this.videoPlayerUnit.VedioName;
            }

            // The list holds two modes for HMI and four for U disk, so a stored index outside the
            // current list, e.g. 3 with the HMI source, is ignored.
            if (this.videoPlayerUnit.PlayMode >= 0 && this.videoPlayerUnit.PlayMode < this.cmbPlayerMode.Items.Count)
            {
                this.cmbPlayerMode.SelectedIndex = this.videoPlayerUnit.PlayMode;
            }

            this.cmbColor.Color = ConvertHelper.IntToColor(this.videoPlayerUnit.BackColor);
            this.chkDisplayControl.Checked = this.videoPlayerUnit.IsVedioControlUsed;



            this.chkPlayAndStop.Checked = this.videoPlayerUnit.VedioControl.PlayAndStop;
            // Slot 0 holds the start/stop address; slot 1 is derived from it in OnOk.
            this.dvDisplayControl.SetAddr(this.videoPlayerUnit.VedioControl.VarIdRef[0]);
            this.UpdateReview();

            this.securityPanel.SetSecureProperty(this.videoPlayerUnit.Perm);
            this.localPanel.SetControlSize(this.videoPlayerUnit);
        }

        /// <summary>
        /// Validation runs after base.OnOk; each early return sets DialogResult.None so the form
        /// does not close.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();
            if (!this.ValidateVedioPath(this.txtVedioDir.Text, true))
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!this.ValidateVedioPath(this.txtVedioFile.Text, false))
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            this.videoPlayerUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
            // Any state other than HMI or U disk is saved as 2.
            this.videoPlayerUnit.VedioType = this.rdoHMI.Checked ? 0 : (this.rdoUDisk.Checked ? 1 : 2);
            this.videoPlayerUnit.VedioPath = this.videoPlayerUnit.VedioType == 0 ? string.Empty : this.txtVedioDir.Text;
            if (mediaPlayer.playState != WMPPlayState.wmppsReady)
            {
                mediaPlayer.close();
            }
            if (this.rdoHMI.Checked)
            {
                // A missing file is rejected only when the unit has no resource yet; an unchanged
                // existing resource needs no file on disk.
                if (this.videoPlayerUnit.VideoRes.IsEmpty && !File.Exists(this.videoPath))
                {
                    MessageBox.Show(this.videoPath + LanguageHelper.Ins.GetValueFromText("文件不存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // The resource is added only when the file was imported or renamed; otherwise the
                // existing VideoRes and VedioName stay as they are.
                if (this.isModify)
                {
                    ResIdRef idRef = ProjectControl.Instance.ProjectResourceControl.AddVideoRes(this.videoPath);
                    if (idRef == null)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    this.videoPlayerUnit.VideoRes = idRef;
                    // The stored name comes from the resource hash, not the chosen file, e.g. hash
                    // "abc" gives "abc.mp4".
                    this.videoPlayerUnit.VedioName = idRef.Item.FileHash + ".mp4";
                }
            }
            else
            {
                // For U disk or SD card the typed name is stored and any HMI resource reference is
                // cleared.
                this.videoPlayerUnit.VedioName = this.txtVedioFile.Text;
                this.videoPlayerUnit.VideoRes.Clear();
            }

            // SelectedIndex is stored as is, so -1 is saved when nothing is selected.
            this.videoPlayerUnit.PlayMode = this.cmbPlayerMode.SelectedIndex;
            this.videoPlayerUnit.BackColor = ConvertHelper.ColorToInt(this.cmbColor.Color);

            this.videoPlayerUnit.IsVedioControlUsed = this.chkDisplayControl.Checked;
            this.videoPlayerUnit.VedioControl.PlayAndStop = this.chkPlayAndStop.Checked;
            // The addresses are written only when the address panel's own OnOK succeeds; otherwise
            // the previous VarIdRef values remain and the dialog still closes.
            if (dvDisplayControl.OnOK(this.videoPlayerUnit.CtrlName,this.videoPlayerUnit.WinNo))
            {
                this.videoPlayerUnit.VedioControl.VarIdRef[0] = this.dvDisplayControl.GetAddr();
                if (this.videoPlayerUnit.VedioControl.PlayAndStop)
                {
                    // Two variable infos are derived from the start/stop address; the second
                    // becomes the play/pause address, tagged with this control's name and window
                    // number. UpdateReview shows the same pair as its preview.
                    var infos = PartHelper.GetVarInfos(2, this.videoPlayerUnit.VedioControl.VarIdRef[0].VarInfo);
                    infos[1].CtrlName = this.videoPlayerUnit.CtrlName;
                    infos[1].WinNo = (ushort)this.videoPlayerUnit.WinNo;
                    this.videoPlayerUnit.VedioControl.VarIdRef[1].VarInfo = infos[1];
                }
                else
                {
                    this.videoPlayerUnit.VedioControl.VarIdRef[1].Clear();
                }
            }

            this.securityPanel.GetSecureProperty(this.videoPlayerUnit.Perm, this.videoPlayerUnit.CtrlName);
            this.localPanel.GetControlSize(this.videoPlayerUnit);
        }

        /// <summary>
        /// HMI/U盘/SD卡 radio Checked改变
        /// </summary>
        private void RdoType_CheckedChanged(object sender, EventArgs e)
        {
            // The HMI source shows the preview player and the import button (column 3 widened from
            // 0 to 30) and hides the folder fields.
            this.mediaPlayer.Visible = this.rdoHMI.Checked;
            this.lblVedioDir.Visible = !this.rdoHMI.Checked;
            this.txtVedioDir.Visible = !this.rdoHMI.Checked;

            // The index is captured before DataSource is replaced, because rebinding resets the
            // selection; it is restored only if it fits the new list. The SD card branch leaves
            // the list unchanged.
            int index = this.cmbPlayerMode.SelectedIndex;
            //显示视频片段选择
            this.tlpVedioClip.ColumnStyles[3].Width = this.rdoHMI.Checked ? 30 : 0;
            this.btnImport.Visible = this.rdoHMI.Checked;
            this.txtVedioFile.Enabled = !this.rdoHMI.Checked;

            if (this.rdoHMI.Checked)
            {
                this.cmbPlayerMode.DataSource = LanguageHelper.Ins.GetValuesFromStringList(new List<string>() { "不回放", "单一循环" });
            }
            else if (this.rdoUDisk.Checked)
            {
                this.cmbPlayerMode.DataSource = LanguageHelper.Ins.GetValuesFromStringList(new List<string>() { "不回放", "单一循环", "顺序播放", "循环播放" });
            }
            if (index >= 0 && index < this.cmbPlayerMode.Items.Count)
            {
                this.cmbPlayerMode.SelectedIndex = index;
            }

            if (mediaPlayer.playState != WMPPlayState.wmppsReady)
            {
                mediaPlayer.close();
            }
        }

        /// <summary>
        /// 校验文件路径是否合法
        /// </summary>
        private bool ValidateVedioPath(string path, bool isDir)
        {
            // Shows a message and returns false at the first failing check. The empty-input
            // message names the folder even when a file name is checked.
            if (String.IsNullOrWhiteSpace(path))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件夹名称不能为空"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (isDir)
            {
                var chars = System.IO.Path.GetInvalidPathChars();
                if (path.IndexOfAny(chars) != -1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件夹名称不合法"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                // Invalid file-name characters include path separators, so a file name must be a
                // bare name without folders.
                var chars = System.IO.Path.GetInvalidFileNameChars();
                if (path.IndexOfAny(chars) != -1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("文件名称不合法"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                string ext = System.IO.Path.GetExtension(path);
                // The comparison ignores case, so ".MP4" is accepted.
                if (!ext.Equals(".mp4", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("仅支持mp4格式文件"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless the HMI source is selected.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            if (this.rdoHMI.Checked)
            {
                OpenFileDialog dialog = new OpenFileDialog()
                {
                    Filter = "Video|" + ConstValueBase.VedioFilters.Replace(',', ';'),
                    Title = LanguageHelper.Ins.GetValueFromText("打开文件"),
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(dialog.FileName);
                    // The limit is 10 * 1024 * 1024 = 10,485,760 bytes; a larger file is rejected
                    // before any field or the player changes.
                    if (fileInfo.Length > 10 * 1024 * 1024)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择小于10M的视频"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    this.txtVedioFile.Text = Path.GetFileName(dialog.FileName);
                    // The preview plays the chosen file directly. The name still has to pass the
                    // .mp4 check in OnOk, even if the dialog filter allows other types.
                    this.mediaPlayer.URL = dialog.FileName;
                    this.videoPath = dialog.FileName;
                    this.isModify = true;
                }
            }
        }

        /// <summary>
        /// The play/pause option, address panel and preview label appear only while playback
        /// control is enabled.
        /// </summary>
        private void ChkDisplayControl_CheckedChanged(object sender, EventArgs e)
        {
            this.chkPlayAndStop.Visible = this.chkDisplayControl.Checked;
            this.dvDisplayControl.Visible = this.chkDisplayControl.Checked;
            this.lblReview.Visible = this.chkDisplayControl.Checked;
        }

        /// <summary>
        /// Rebuilds the address preview from the panel's current address: the first derived
        /// variable is labelled start/stop and, when play/pause is checked, the second as
        /// play/pause. If the helper does not return exactly two infos, the label is cleared.
        /// </summary>
        private void UpdateReview()
        {
            var info = this.dvDisplayControl.GetAddrInfo(false);
            var infos = PartHelper.GetVarInfos(2, info);
            if (infos == null || infos.Length != 2)
            {
                this.lblReview.Text = string.Empty;
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0} : {1}", LanguageHelper.Ins.GetValueFromText("开始/停止"), ProjectControl.Instance.ProjectDeviceControl.GetVarName(infos[0]));
            if (this.chkPlayAndStop.Checked)
            {
                sb.AppendFormat("\r\n{0} : {1}", LanguageHelper.Ins.GetValueFromText("播放/暂停"), ProjectControl.Instance.ProjectDeviceControl.GetVarName(infos[1]));
            }
            this.lblReview.Text = sb.ToString();

        }

        public void LblErrorNo_Click(object sender, EventArgs e)
        {
            // The tips form opens modally at the label's top-right corner, converted to screen
            // coordinates, and is disposed when it closes.
            using (ErrorTipsForm frm = new ErrorTipsForm(false))
            {
                Point loc = new Point(this.lblErrorNo.Right, this.lblErrorNo.Top);
                frm.Location = this.PointToScreen(loc);
                frm.ShowDialog();
            }
        }
        #endregion
    }
}
