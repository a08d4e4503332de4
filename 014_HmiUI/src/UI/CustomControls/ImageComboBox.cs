using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Svg;

namespace Hmi.UI
{
    /// <summary>
    /// A drop-down list of pictures: each item is a picture's path (an SVG or bitmap file), drawn at
    /// ItemImageWidth × ItemImageHeight from (DrawImageXoffSet, DrawImageYoffSet) in its row; an item
    /// that is no file (such as "自定义") shows as its text. Each picture may have a mask picture.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        private readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public float DrawImageXoffSet { get; set; }

        public float DrawImageYoffSet { get; set; }

        public int ItemImageWidth { get; set; } = 50;

        public int ItemImageHeight { get; set; } = 90;

        /// <summary>The mask picture of each picture path.</summary>
        protected virtual Dictionary<string, string> MaskPaths { get; } = new Dictionary<string, string>();

        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Fills the list; called before an item is looked up.</summary>
        protected virtual void LoadItems()
        {
        }

        public string GetCurrentSelectedImagePath()
        {
            return SelectedItem as string ?? string.Empty;
        }

        public string GetCurrentSelectedImageMaskPath()
        {
            return MaskPaths.TryGetValue(GetCurrentSelectedImagePath(), out string mask) ? mask : string.Empty;
        }

        /// <summary>Selects the item of that path, adding it when the list lacks it.</summary>
        public void SetSelectedImagePath(string path)
        {
            if (Items.Count == 0)
                LoadItems();
            if (!Items.Contains(path))
                Items.Add(path);
            SelectedItem = path;
        }

        private Image GetImage(string path)
        {
            if (!images.TryGetValue(path, out Image image))
            {
                try
                {
                    if (!File.Exists(path))
                        image = null;
                    else if (path.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
                        image = SvgDocument.Open(path).Draw(ItemImageWidth, ItemImageHeight);
                    else
                        image = new Bitmap(Image.FromFile(path), ItemImageWidth, ItemImageHeight);
                }
                catch (Exception)
                {
                    image = null;
                }
                images[path] = image;
            }
            return image;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string path = Items[e.Index] as string ?? string.Empty;
                Image image = GetImage(path);
                if (image != null)
                    e.Graphics.DrawImage(image, e.Bounds.X + DrawImageXoffSet, e.Bounds.Y + DrawImageYoffSet, ItemImageWidth, ItemImageHeight);
                else
                    TextRenderer.DrawText(e.Graphics, path, Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Image image in images.Values)
                    image?.Dispose();
                images.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
