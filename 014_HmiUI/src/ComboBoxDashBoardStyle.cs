/*
 * Lists the image files of one folder as a drop-down of pictures and maps the chosen picture to a
 * project image resource. SetValue rebuilds the list by scanning ImageFileFolder with
 * FileMatchString and selects the entry whose relative path matches the resource's stored path.
 * The GetValue overloads later write a config for the selected path back under the same resource
 * reference. Items hold only empty strings, so the DrawItem handler paints each row from the path
 * at the same index. ImageFileFolder and FileMatchString must be set before SetValue runs.
 */
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// 自定义控件：供仪表渲染样式使用控件
    /// </summary>
    public class ComboBoxDashBoardStyle : ComboBox
    {
        /// <summary>
        /// Resource reference kept from the last non-null SetValue call and passed to IsModify and
        /// AddImageRes; a null argument to SetValue leaves the earlier reference in place.
        /// </summary>
        Project.Units.Resource.ResIdRef IdRef;

        /// <summary>
        /// 图像的文件夹: 不带文件夹附属符是绝对路径
        /// </summary>
        public string ImageFileFolder { get => _imageFileFolder; set => _imageFileFolder = value; }

        /// <summary>
        /// 加载图像的文件夹规则
        /// </summary>
        public string FileMatchString { get => _fileMatchString; set => _fileMatchString = value; }

        /// <summary>
        /// Items里Item的高度
        /// </summary>
        public int ItemImageHeight { get => itemImageHeight; set => itemImageHeight = value; }

        /// <summary>
        /// Items里Item的宽度
        /// </summary>
        public int ItemImageWidth { get => itemImageWidth; set => itemImageWidth = value; }

        /// <summary>
        /// 图案的x偏移量，调整相对ItemRect的位置
        /// </summary>
        public float DrawImageXoffSet { get => _drawImageXoffSet; set => _drawImageXoffSet = value; }

        /// <summary>
        /// 图案的y偏移量，调整相对ItemRect的位置
        /// </summary>
        public float DrawImageYoffSet { get => _drawImageYoffSet; set => _drawImageYoffSet = value; }

        #region 变量
        /// <summary>
        /// Relative paths and file names of the scanned images are filled together in one loop, so
        /// index i in either list, and in Items, names the same file.
        /// </summary>
        private List<string> ImagePathList = new List<string>();        
        private List<string> ImageNameList = new List<string>();

        #region 成员
        /// <summary>
        /// 加载图像的文件夹规则
        /// </summary>
        private string _fileMatchString;
        /// <summary>
        /// 图像的文件夹
        /// </summary>
        private string _imageFileFolder;
        private int itemImageHeight = 50;
        private int itemImageWidth = 50;
        /// <summary>
        /// 图案的x偏移量，调整相对ItemRect的位置
        /// </summary>
        private float _drawImageXoffSet;
        /// <summary>
        /// 图案的y偏移量，调整相对ItemRect的位置
        /// </summary>
        private float _drawImageYoffSet;
        #endregion

        #endregion

        public ComboBoxDashBoardStyle()
        {
            // Owner drawing makes the control raise DrawItem for each row, which is where the
            // pictures appear since the items are empty text; the drop-down list style keeps the
            // user from typing a value.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawItem += ComboBoxDashBoardStyle_DrawItem;

            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #region Method

        public void SetValue(ResIdRef resourceImageRef)
        {
            // The folder is rescanned on every call, so the selected index always refers to the
            // fresh lists.
            PrivateInit();
            if (resourceImageRef == null)
                this.SelectedIndex = 0;
            else
            {
                IdRef = resourceImageRef; //透传

                var config = ProjectControl.Instance.ProjectResourceControl.GetResImageConfig(resourceImageRef);
                if (config == null || config.Path == null)
                    this.SelectedIndex = 0;
                else
                    this.SelectedIndex = ImagePathList.FindIndex(x => x == config.Path);
            }
        }

        public void GetValue(int width, int height)
        {
            if (this.SelectedIndex == -1)
                return;

            string path = ImagePathList[this.SelectedIndex];

            // Only size and path are filled here; the resource is added only when IsModify reports
            // a change against the one held under IdRef and the path is not empty.
            ResImageConfig Config = new ResImageConfig();
            Config.Size = new Size(width, height);
            Config.Path = path;

            if (!ProjectControl.Instance.ProjectResourceControl.IsModify(Config, IdRef) || string.IsNullOrEmpty(Config.Path))
                return;

            ProjectControl.Instance.ProjectResourceControl.AddImageRes(Config.Path, Config, IdRef);

        }

        public void GetValue(int width, int height, System.Drawing.Color FillColor, System.Drawing.Color BorderColor)
        {
            if (this.SelectedIndex == -1)
                return;

            string path = ImagePathList[this.SelectedIndex];

            // CreateConfig builds the config from the file; its fill and grid layers, when
            // present, get the given colors before the same change check as the other overload.
            ResImageConfig Config = ProjectControl.Instance.ProjectResourceControl.CreateConfig(path, new Size(width, height));

            if (Config.FillLayer != null)  //使得资源看起来好看点
            {
                Config.FillLayer.IsFillUsed = true;
                Config.FillLayer.FillStyle = 0;
                Config.FillLayer.BeginColor = FillColor;   
                
            }

            if (Config.GridLayer != null)  //使得资源看起来好看点
            {
                Config.GridLayer.IsFillUsed = true;
                Config.GridLayer.FillStyle = 0;
                Config.GridLayer.BeginColor = BorderColor;
            }

            if (!ProjectControl.Instance.ProjectResourceControl.IsModify(Config, IdRef) || string.IsNullOrEmpty(Config.Path))
                return;

            ProjectControl.Instance.ProjectResourceControl.AddImageRes(Config.Path, Config, IdRef);

        }


        public string GetSelectedImagePath()
        {
            if (this.SelectedIndex == -1)
                return null;

            string path = ImagePathList[this.SelectedIndex];

            return path;
        }

        public string GetSelectedImageName()
        {
            if (this.SelectedIndex == -1)
                return null;

            string name = ImageNameList[this.SelectedIndex];

            return name;
        }


        private void PrivateInit()
        {
            this.Items.Clear();
            LoadDashBoardStyleImagePaths();
            for (int i = 0; i < ImagePathList.Count; i++)
            {
                // One empty string per path keeps Items.Count equal to ImagePathList.Count, so a
                // row index can look up its path directly.
                this.Items.Add(string.Empty);
            }
        }

        /// <summary>
        /// 读取图片文件的路径
        /// </summary>
        /// <returns></returns>
        private void LoadDashBoardStyleImagePaths()
        {
            ImagePathList.Clear();
            ImageNameList.Clear();

            DirectoryInfo root = new DirectoryInfo(ImageFileFolder);
            // GetFiles searches only the top folder with the wildcard pattern; each full path is
            // turned into a relative path by PathHelper before it is stored.
            FileInfo[] files = root.GetFiles(FileMatchString);
            foreach (FileInfo file in files)
            {
                string path = BaseTool.PathHelper.GetRelativePath(file.FullName);
                ImagePathList.Add(path);
                ImageNameList.Add(file.Name);
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 下拉选择框重绘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxDashBoardStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            // Rows whose index is at least 0 get a white background and their picture; an index of
            // -1, used for the empty edit area, only gets the focus rectangle.
            if (e.Index >= 0 && e.Index <= ImagePathList.Count)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rect); //设置item背景为白色

                //根据图片全路径创建对应display--Image
                Image img = null;

                if (ImagePathList.Count > e.Index)
                {
                    // The image is read and scaled from disk on every repaint of the row; nothing
                    // is cached.
                    img = ToImage(ImagePathList[e.Index]);
                }

                // The offsets shift the picture inside the row, and it is drawn at ItemImageWidth
                // by ItemImageHeight whatever the row height.
                if (img != null)
                    g.DrawImage(img, rect.X + DrawImageXoffSet, rect.Y + DrawImageYoffSet,
                        ItemImageWidth, ItemImageHeight);
            }
            e.DrawFocusRectangle(); //绘制线条
        }

        public Bitmap ToImage(String path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            Bitmap back = null;
            // The stored relative path is appended directly to the application base directory, and
            // the whole file is read into memory before decoding.
            using (Stream stream = new MemoryStream(SrcHelper.GetFileData(AppDomain.CurrentDomain.BaseDirectory + path)))
            {
                string Extension = new FileInfo(path).Extension;
                // SVG files are rendered at the item size; other formats are decoded and copied
                // into a new bitmap of that size, so each result is ItemImageWidth by
                // ItemImageHeight.
                if (Hmi.BaseTool.PicExtensionCompareExtend.ExtEqual(Extension, ".svg"))
                {
                    SvgDocument svgDocument = SvgDocument.Open<SvgDocument>(stream);
                    svgDocument.Width = ItemImageWidth;
                    svgDocument.Height = (SvgUnit)itemImageHeight;
                    back = svgDocument.Draw(ItemImageWidth, ItemImageHeight);
                }
                else
                {
                    back = new Bitmap(new Bitmap(stream), ItemImageWidth, ItemImageHeight);
                }
                stream.Close();
            }

            return back;
        }

        /// <summary>
        /// 获取当前选中图像的路径，索引超出范围时返回null
        /// </summary>
        /// <returns></returns>
        public string GetCurrentSelectedImagePath()
        {
            if (this.SelectedIndex == -1)
                return null;

            // Unlike GetSelectedImagePath, this also returns null when the selected index lies
            // beyond the path list.
            if (ImagePathList.Count > this.SelectedIndex)
                return ImagePathList[this.SelectedIndex];
            else
                return null;

        }
        #endregion




        #region NO
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ComboBoxDashBoardStyle
            //
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ItemHeight = 100;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
