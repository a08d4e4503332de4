/*
 * Manages the sound library folder under the program folder. It lists files whose extension
 * appears in ConstValueBase.SoundFilters, and it imports, deletes and previews them. The playing
 * field tracks at most one item being played; Delete, the play button, the stop callback and form
 * close all check or clear it. OK needs a selected row and sets SoundPath to that file's full path
 * inside the library folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Resource;

namespace Hmi.UI.Forms.General.ResourceForm
{
    /// <summary>
    /// The sound library (project tree > 音频资源库, and the sound picker of the control
    /// dialogs): the sound files of the library folder, which can be imported, deleted and
    /// played; OK hands the chosen file back in SoundPath.
    /// </summary>
    public class SoundResourceForm : Form
    {
        /// <summary>The library folder, under the program folder.</summary>
        public static string LibraryDir => Path.Combine(HMIEnv.Ins.AppRootDir, "HMI", "Sound");

        private readonly ListView lvSounds = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly Button btnPlay = new Button { Width = 75 };
        /// <summary>
        /// Item currently being previewed, or null. The play button toggles on this field.
        /// </summary>
        private SoundItem playing;

        /// <summary>
        /// The ResIdRef argument is not read. The form opens with no row preselected and SoundPath
        /// null.
        /// </summary>
        public SoundResourceForm(ResIdRef res) : this((string)null)
        {
        }

        public SoundResourceForm(string soundPath)
        {
            Text = LanguageHelper.Ins.GetValueFromText("音频资源库");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            lvSounds.Columns.Add(LanguageHelper.Ins.GetValueFromText("名称"), 280);
            lvSounds.Columns.Add(LanguageHelper.Ins.GetValueFromText("大小"), 100);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.LeftToRight };
            var btnImport = new Button { Text = LanguageHelper.Ins.GetValueFromText("导入"), Width = 75 };
            var btnDelete = new Button { Text = LanguageHelper.Ins.GetValueFromText("删除"), Width = 75 };
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Width = 75 };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Width = 75, DialogResult = DialogResult.Cancel };
            btnPlay.Text = LanguageHelper.Ins.GetValueFromText("播放");
            btnImport.Click += (s, e) => Import();
            btnDelete.Click += (s, e) => Delete();
            btnPlay.Click += (s, e) => PlayOrStop();
            btnOk.Click += (s, e) =>
            {
                // With no row selected, OK does nothing and the dialog stays open.
                if (Selected == null) return;
                // Always points into the library folder, even when the starting path was somewhere
                // else.
                SoundPath = Path.Combine(LibraryDir, Selected.Name);
                DialogResult = DialogResult.OK;
            };
            bar.Controls.AddRange(new Control[] { btnImport, btnDelete, btnPlay, btnOk, btnCancel });
            Controls.Add(lvSounds);
            Controls.Add(bar);
            CancelButton = btnCancel;
            SoundPath = soundPath;
            // Only the file name is matched, so a path outside the library preselects a library
            // file with the same name.
            Reload(soundPath == null ? null : Path.GetFileName(soundPath));
        }

        /// <summary>The chosen sound file (full path), after OK.</summary>
        public string SoundPath { get; private set; }

        /// <summary>
        /// Returns the SoundItem stored in the selected row's Tag, or null when no row is selected.
        /// </summary>
        private SoundItem Selected => lvSounds.SelectedItems.Count == 0 ? null : (SoundItem)lvSounds.SelectedItems[0].Tag;

        private void Reload(string select)
        {
            // Creates the folder if it is missing, so listing it cannot fail on a first run.
            Directory.CreateDirectory(LibraryDir);
            // Each comma-separated pattern loses its leading asterisks and is lower-cased, so
            // "*.ext" becomes ".ext" and can be compared with FileInfo.Extension.
            var exts = ConstValueBase.SoundFilters.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.TrimStart('*').ToLowerInvariant()).ToList();
            lvSounds.Items.Clear();
            int id = 0;
            foreach (var file in new DirectoryInfo(LibraryDir).GetFiles().Where(f => exts.Contains(f.Extension.ToLowerInvariant())).OrderBy(f => f.Name))
            {
                // Ids count up in name order. The size is shown in KB with one decimal, for
                // example 1536 bytes as "1.5 KB".
                var item = new SoundItem(id++, file.Name, (file.Length / 1024.0).ToString("0.0") + " KB");
                var row = new ListViewItem(new[] { item.Name, item.Size }) { Tag = item };
                lvSounds.Items.Add(row);
                if (item.Name == select) row.Selected = true;
            }
        }

        private void Import()
        {
            // The filter drops the trailing comma and turns commas into semicolons, the separator
            // OpenFileDialog uses between patterns.
            using (var dlg = new OpenFileDialog { Multiselect = true, Filter = "Sound|" + ConstValueBase.SoundFilters.TrimEnd(',').Replace(',', ';') })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                foreach (var file in dlg.FileNames)
                    File.Copy(file, Path.Combine(LibraryDir, Path.GetFileName(file)), true);
                // Selects the last file imported.
                Reload(Path.GetFileName(dlg.FileNames.Last()));
            }
        }

        private void Delete()
        {
            var item = Selected;
            if (item == null) return;
            // Stops the preview first if the item being deleted is the one playing.
            if (playing == item) PlayOrStop();
            File.Delete(Path.Combine(LibraryDir, item.Name));
            Reload(null);
        }

        private void PlayOrStop()
        {
            // A second press stops the current preview instead of starting another.
            if (playing != null)
            {
                playing.Player.Stop();
                playing.IsPlaying = false;
                playing = null;
                btnPlay.Text = LanguageHelper.Ins.GetValueFromText("播放");
                return;
            }
            var item = Selected;
            if (item == null) return;
            item.Player = new MusicPlayer(Path.Combine(LibraryDir, item.Name));
            // The handler is moved onto the form's thread with BeginInvoke. It resets the button
            // only if this item is still the one playing, so a late stop from an earlier player
            // cannot clear a newer one.
            item.Player.PlaybackStopped += (s, e) => BeginInvoke(new Action(() =>
            {
                item.IsPlaying = false;
                if (playing == item) { playing = null; btnPlay.Text = LanguageHelper.Ins.GetValueFromText("播放"); }
            }));
            item.IsPlaying = true;
            playing = item;
            btnPlay.Text = LanguageHelper.Ins.GetValueFromText("停止");
            item.Player.Play();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops any preview still running when the form closes.
            playing?.Player.Stop();
            base.OnFormClosed(e);
        }
    }
}
