using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.UI.Forms.General.ResourceForm;

namespace Hmi.UI.UI.UserControls
{
    /// <summary>
    /// The picture of each status of a control: a list of statuses, a preview with the status text,
    /// and buttons that choose a picture from the resource library (ResourceForm) or remove it.
    /// Chosen pictures enter the project's resources only in OnOk.
    /// </summary>
    public class ImageSetPanel : UserControl
    {
        /// <summary>One status: its resource, and a picture chosen but not yet stored.</summary>
        private class StatusImage
        {
            public ResIdRef Key;
            public ResImageConfig Pending;
            public bool Removed;
            public string Text = string.Empty;
            public StringStyle Style;
        }

        private readonly List<StatusImage> statuses = new List<StatusImage>();
        private readonly ListBox lstStatus;
        private readonly PictureBox picPreview;
        private readonly Button btnSelect;
        private readonly Button btnCancel;
        private bool isShowImg = true;

        public delegate void StateHandler(object sender, EventArgs e);

        public event StateHandler SelectedStateChanged;

        public ImageSetPanel()
        {
            lstStatus = new ListBox { Dock = DockStyle.Left, Width = 90, IntegralHeight = false };
            picPreview = new PictureBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            btnSelect = new Button { Text = "选择图片", AutoSize = true };
            btnCancel = new Button { Text = "取消图片", AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnSelect);
            Controls.Add(picPreview);
            Controls.Add(lstStatus);
            Controls.Add(buttons);
            Size = new Size(489, 332);
            LanguageHelper.Ins.SetControlLaunguage(this);

            lstStatus.SelectedIndexChanged += (s, e) => { picPreview.Invalidate(); SelectedStateChanged?.Invoke(this, EventArgs.Empty); };
            picPreview.Paint += PicPreview_Paint;
            btnSelect.Click += BtnSelect_Click;
            btnCancel.Click += BtnCancel_Click;
        }

        /// <summary>The selected status; -1 when none. The callers' -1 (the background) keeps the status shown.</summary>
        public int Status
        {
            get { return lstStatus.SelectedIndex; }
            set { if (value >= 0 && value < lstStatus.Items.Count) lstStatus.SelectedIndex = value; }
        }

        public string CtrlName { get; set; }

        public ushort WinNo { get; set; }

        /// <summary>A status may be left without a picture (kept apart from btnCancel.Visible, which reads false while the panel's tab is hidden).</summary>
        public bool CanCancelImage
        {
            get { return canCancelImage; }
            set { btnCancel.Visible = canCancelImage = value; }
        }
        private bool canCancelImage;

        /// <summary>The preview shows the picture; else only the text.</summary>
        public bool IsShowImg
        {
            get { return isShowImg; }
            set { isShowImg = value; picPreview.Invalidate(); }
        }

        public void Init(ResIdRef key, bool used)
        {
            Init(new[] { key }, used);
        }

        /// <summary>
        /// One status a key; each status shows the picture its key has. used is the caller's "the
        /// control has its pictures" and takes none away: only 取消图片 or a new picture does.
        /// </summary>
        public void Init(ResIdRef[] keys, bool used)
        {
            statuses.Clear();
            foreach (var key in keys)
                statuses.Add(new StatusImage { Key = key });
            RefreshStatusList(0);
        }

        public void InsertStatus(int index)
        {
            statuses.Insert(Math.Min(index, statuses.Count), new StatusImage { Key = new ResIdRef() });
            RefreshStatusList(index);
        }

        public void DeleteStatus(int index)
        {
            if (index < 0 || index >= statuses.Count) return;
            statuses.RemoveAt(index);
            RefreshStatusList(Math.Min(index, statuses.Count - 1));
        }

        /// <summary>The text shown on the selected status's preview.</summary>
        public void SetString(string text, StringStyle style = null)
        {
            int i = Math.Max(Status, 0);
            if (i >= statuses.Count) return;
            statuses[i].Text = text ?? string.Empty;
            if (style != null) statuses[i].Style = style;
            picPreview.Invalidate();
        }

        /// <summary>The text shown on the selected status's preview, in its style.</summary>
        public void SetCurrentText(string text)
        {
            SetString(text, null);
        }

        /// <summary>The texts of the statuses, in order; styles may be null to keep them.</summary>
        public void SetStrings(string[] texts, StringStyle[] styles = null)
        {
            for (int i = 0; i < statuses.Count; i++)
            {
                if (texts != null && i < texts.Length) statuses[i].Text = texts[i] ?? string.Empty;
                if (styles != null && i < styles.Length) statuses[i].Style = styles[i];
            }
            picPreview.Invalidate();
        }

        public void SetFontStyle(StringStyle style)
        {
            SetFontStyle(style, Math.Max(Status, 0), true);
        }

        public void SetFontStyle(StringStyle style, int index, bool refresh = true)
        {
            if (index < 0 || index >= statuses.Count) return;
            statuses[index].Style = style;
            if (refresh) picPreview.Invalidate();
        }

        /// <summary>
        /// Stores the pictures chosen into the project's resources, sized to the control, and
        /// empties the statuses whose picture was taken away. Pictures replaced or taken away stay in
        /// the project for undo; they are released when the change leaves the undo history.
        /// False, with a message, when a status needs a picture and has none.
        /// </summary>
        public bool OnOk(int width, int height)
        {
            if (!CanCancelImage && statuses.Any(s => s.Pending == null && (s.Removed || s.Key == null || s.Key.IsEmpty)))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请为每个状态选择图片"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            var resources = ProjectControl.Instance.ProjectResourceControl;
            foreach (var status in statuses)
            {
                if (status.Pending != null)
                {
                    status.Pending.Size = new Size(width, height);
                    status.Key = resources.AddImageRes(status.Pending.Path, status.Pending);
                    status.Pending = null;
                }
                else if (status.Removed && status.Key != null && !status.Key.IsEmpty)
                {
                    status.Key = new ResIdRef();
                }
            }
            return true;
        }

        public ResIdRef GetResIdRef()
        {
            return statuses.Count == 0 ? new ResIdRef() : statuses[0].Key ?? new ResIdRef();
        }

        public ResIdRef[] GetResIdRefs()
        {
            return statuses.Select(s => s.Key ?? new ResIdRef()).ToArray();
        }

        private void RefreshStatusList(int select)
        {
            lstStatus.Items.Clear();
            for (int i = 0; i < statuses.Count; i++)
                lstStatus.Items.Add(LanguageHelper.Ins.GetValueFromText("状态") + " " + i);
            if (select >= 0 && select < statuses.Count)
                lstStatus.SelectedIndex = select;
            picPreview.Invalidate();
        }

        private StatusImage Selected => Status >= 0 && Status < statuses.Count ? statuses[Status] : null;

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            var status = Selected;
            if (status == null) return;
            var resources = ProjectControl.Instance.ProjectResourceControl;
            var config = status.Pending ?? (status.Key != null && !status.Key.IsEmpty ? resources.GetResImageConfig(status.Key) : null);
            using (var form = new ResourceForm(config, false))
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK || form.Config == null)
                    return;
                status.Pending = form.Config;
                if (string.IsNullOrEmpty(status.Pending.Path)) status.Pending.Path = form.SelPath;
                status.Removed = false;
            }
            picPreview.Invalidate();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            var status = Selected;
            if (status == null) return;
            status.Pending = null;
            status.Removed = true;
            picPreview.Invalidate();
        }

        private void PicPreview_Paint(object sender, PaintEventArgs e)
        {
            var status = Selected;
            if (status == null) return;
            var size = picPreview.ClientSize;
            if (isShowImg && size.Width > 0 && size.Height > 0)
            {
                var resources = ProjectControl.Instance.ProjectResourceControl;
                Bitmap image = null;
                if (status.Pending != null)
                    image = resources.GetImage(status.Pending.Path, size, status.Pending, true);
                else if (!status.Removed && status.Key != null && !status.Key.IsEmpty)
                    image = resources.GetImage(status.Key, size);
                if (image != null)
                    using (image) e.Graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            TextRenderer.DrawText(e.Graphics, status.Text, Font, picPreview.ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
