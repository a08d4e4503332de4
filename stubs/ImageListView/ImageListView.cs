// Stand-in for the ImageListView library (Manina.Windows.Forms, not served): a thumbnail list
// built on ListView with the members the resource form (ResourceForm) calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    /// <summary>
    /// Items live in a plain large-icon ListView, and each 64x64 thumbnail is read from its file at
    /// once on the adding thread, unlike ImageListView, which derives from Control, draws its own
    /// items and builds thumbnails in the background.
    /// </summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item, MouseButtons buttons) { Item = item; Buttons = buttons; }
        public ImageListViewItem Item { get; }
        public MouseButtons Buttons { get; }
    }

    public class ImageListViewItem
    {
        internal ImageListView Owner;
        internal readonly ListViewItem ListItem;

        public ImageListViewItem(string fileName)
        {
            FileName = fileName;
            ListItem = new ListViewItem(Path.GetFileName(fileName)) { Tag = this };
        }

        public string FileName { get; }
        public int Index => ListItem.Index;
        public bool Selected
        {
            get => ListItem.Selected;
            set { selected = value; ListItem.Selected = value; }
        }
        internal bool selected;
    }

    public class ImageListView : ListView
    {
        readonly ImageList thumbs = new ImageList { ImageSize = new Size(64, 64), ColorDepth = ColorDepth.Depth32Bit };

        public ImageListView()
        {
            View = View.LargeIcon;
            HideSelection = false;
            LargeImageList = thumbs;
            Items = new ImageListViewItemCollection(this);
            MouseClick += (s, e) =>
            {
                var hit = GetItemAt(e.X, e.Y);
                if (hit != null) ItemClick?.Invoke(this, new ItemClickEventArgs((ImageListViewItem)hit.Tag, e.Button));
            };
        }

        public new ImageListViewItemCollection Items { get; }
        public new List<ImageListViewItem> SelectedItems
        {
            get
            {
                var list = new List<ImageListViewItem>();
                foreach (ListViewItem i in base.SelectedItems) list.Add((ImageListViewItem)i.Tag);
                return list;
            }
        }
        /// <summary>
        /// Stored but never read here, unlike ImageListView, which uses them for its disk thumbnail
        /// cache and WIC decoding.
        /// </summary>
        public string PersistentCacheDirectory { get; set; }
        public long PersistentCacheSize { get; set; }
        public bool UseWIC { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal int Thumbnail(string file)
        {
            if (thumbs.Images.ContainsKey(file)) return thumbs.Images.IndexOfKey(file);
            try
            {
                using (var img = Image.FromFile(file))
                    thumbs.Images.Add(file, new Bitmap(img, thumbs.ImageSize));
                return thumbs.Images.IndexOfKey(file);
            }
            catch (Exception) { return -1; } // not an image the framework can read (svg, gif frames...)
        }

        public class ImageListViewItemCollection
        {
            readonly ImageListView owner;
            internal ImageListViewItemCollection(ImageListView owner) { this.owner = owner; }

            public int Count => owner.BaseItems.Count;
            public ImageListViewItem this[int index] => (ImageListViewItem)owner.BaseItems[index].Tag;

            public void Add(ImageListViewItem item)
            {
                item.Owner = owner;
                item.ListItem.ImageIndex = owner.Thumbnail(item.FileName);
                owner.BaseItems.Add(item.ListItem);
                if (item.selected) item.ListItem.Selected = true;
            }
            public void RemoveAt(int index) => owner.BaseItems.RemoveAt(index);
            public void Clear() => owner.BaseItems.Clear();
        }

        internal ListViewItemCollection BaseItems => base.Items;
    }
}
