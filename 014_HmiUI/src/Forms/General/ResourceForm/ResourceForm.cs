/*
 * Lets the user browse picture folders under ConstValueBase.SourcePath, pick one picture and style
 * its fill and border layers, with a live preview. The constructor stores a working
 * ResImageConfig; Load builds the folder tree, selects a starting folder, and fills the picture
 * list via LoadPicView. Clicking a picture runs UpdateImageConfig, which rebuilds the config and
 * pushes it into the layer editors through LoadImageConfig. The shared fields selPath (chosen
 * picture), folderPath (listed folder, target for new items), config and layerIndex (layer being
 * edited) tie these steps together. OnOk rejects GIFs when they are not allowed and clears layers
 * that have no name.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Resource;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Windows.Forms;
using ML = Manina.Windows.Forms;

namespace Hmi.UI.Forms.General.ResourceForm
{
    public partial class ResourceForm : HMIBaseForm
    {
        /// <summary>
        /// Win32 DeleteFile, used by DeleteDir and BtnDelFile; it returns false on failure, and
        /// SetLastError lets the error code be read through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "DeleteFile", SetLastError = true)]
        private static extern bool DeleteFile(string lpFileName);
        /// <summary>
        /// Win32 CopyFile; when bFailIfExists is true, the call fails if the target file already
        /// exists.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CopyFile", SetLastError = true)]
        private static extern bool CopyFile(string lpExistingFileName, string lpNewFileName, bool bFailIfExists);

        /// <summary>
        /// Path of the chosen picture, as returned by PathHelper.GetRelativePath. Empty means
        /// nothing is chosen, and PicView_Paint then draws only the frame. LoadPicView compares it
        /// with each file to reselect the item, and GetDefaultNode matches folder names inside it.
        /// </summary>
        string selPath = string.Empty;
        /// <summary>
        /// Working config that every layer handler edits in place. It stays null until one is
        /// passed in or a picture is selected, so most handlers that dereference it assume a
        /// picture has been chosen first.
        /// </summary>
        ResImageConfig config;
        /// <summary>
        /// 文件夹路径，用以新增文件夹和文件位置
        /// </summary>
        string folderPath = string.Empty;
        /// <summary>
        /// Preview target size: the picture box size less 20 pixels each way, set in Load. A
        /// 206x156 box gives 186x136.
        /// </summary>
        Size size;
        /// <summary>
        /// 0：填充层， 1：边框层
        /// </summary>
        int layerIndex = -1;
        /// <summary>
        /// 是否支持GIF
        /// </summary>
        bool isGIFUsed = true;
        /// <summary>
        /// 0:替换， 1：叠加
        /// </summary>
        int function = 0;
        /// <summary>
        /// Exposes the working config after the dialog closes, including the layer resets made in
        /// OnOk.
        /// </summary>
        public ResImageConfig Config { get => config; }
        public string SelPath => selPath;

        /// <summary>
        /// Set by the radio buttons: 0 when replace is checked, 1 when overlay is checked.
        /// </summary>
        public int Function { get => function; set => function = value; }

        /// <summary>
        /// config is optional; when it is null, Load picks the first picture of the starting folder
        /// and creates a config for it. isGIFUsed false makes OnOk refuse a .gif selection.
        /// </summary>
        public ResourceForm(ResImageConfig config = null,bool isGIFUsed = true)
                {
            // InitializeComponent creates every control, so it must run before any of the handler
            // and image assignments below.
            InitializeComponent();
            // Context menu strips are components rather than child controls of the form, so each
            // one is passed to the language helper separately.
            LanguageHelper.Ins.SetControlLaunguage(this);
            LanguageHelper.Ins.SetControlLaunguage(cmsDir);
            LanguageHelper.Ins.SetControlLaunguage(cmsFile);
            if (config != null)
            {
                // All later edits go to the object returned by DeepCopyByBinary. selPath is taken
                // from the argument's Path so the tree and picture list can reselect it.
                this.config = config.DeepCopyByBinary<ResImageConfig>();
                selPath = config.Path;
            }
            this.isGIFUsed = isGIFUsed;
            // The tree is built in Load rather than here, so the picture box already has its
            // laid-out size when the preview size is taken.
            this.Load += new EventHandler(ResourceForm_Load);
            this.tvDir.MouseDown += new MouseEventHandler(TvDir_MouseDown);
            this.tvDir.DrawNode += new DrawTreeNodeEventHandler(TvDir_DrawNode);
            this.imageListView.ItemClick += new ML::ItemClickEventHandler(ImageListView_ItemClick);
            this.picView.Paint += new PaintEventHandler(PicView_Paint);
            // The gradient combo lists the GradientStyle values in enum order. Its selected index
            // is what gets stored as Gradient, so that order defines the stored numbers.
            cmbGradient.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetValues((typeof(GradientStyle))));
            tsBtnSearch.Image = HMIService.Reses.GetIcon("Icon\\Tools\\控件窗口搜索.png");
            btnAddDir.Image = HMIService.Reses.GetIcon("Icon\\Tools\\添加文件.png");
            btnDelDir.Image = HMIService.Reses.GetIcon("Icon\\Tools\\删除文件.png");
            btnAddFile.Image= HMIService.Reses.GetIcon("Icon\\Tools\\添加元素.png");
            btnDelFile.Image = HMIService.Reses.GetIcon("Icon\\Tools\\删除元素.png");
            tsBtnAddDir.Image= HMIService.Reses.GetIcon("Icon\\Tools\\添加文件.png");
            tsBtnDelDir.Image = HMIService.Reses.GetIcon("Icon\\Tools\\删除文件.png");
            tsBtnAddFile.Image= HMIService.Reses.GetIcon("Icon\\Tools\\添加元素.png");
            tsBtnAddFile1.Image= HMIService.Reses.GetIcon("Icon\\Tools\\添加元素.png");
            tsBtnDelFile.Image = HMIService.Reses.GetIcon("Icon\\Tools\\删除元素.png");
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets the extended window style bit 0x02000000 (WS_EX_COMPOSITED in the Win32
                // API), which asks Windows to paint the form and its children double-buffered,
                // reducing flicker during the frequent preview and table repaints.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// 清空边框参数 不启用　不显示
        /// </summary>
        protected override void OnOk()
        {
            // The checks below run after base.OnOk. Setting DialogResult afterwards is what keeps
            // the dialog open.
            base.OnOk();
            if (config != null)
            {
                if (!isGIFUsed)
                {
                    // Path.GetExtension includes the dot, so "Icons\\run.gif" gives ".gif".
                    if (Path.GetExtension(config.Path) == ".gif")
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("控件不支持GIF图片格式"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // On a modal form, DialogResult None cancels the close, so the user can
                        // pick another picture.
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
            }
            if (config != null)
            {
                // A picture without a fill layer name has its fill settings reset to zero and
                // turned off, so they cannot affect rendering.
                if (string.IsNullOrEmpty(config.FillLayer.LayerName))
                {
                    config.FillLayer.IsFillUsed = false;
                    config.FillLayer.FillStyle = 0;
                    config.FillLayer.Gradient = 0;
                    config.FillLayer.Pattern = 0;
                }
                // An unnamed border layer is dropped entirely. UpdateImageConfig leaves an empty
                // name when the new picture has no border layer.
                if (config.GridLayer!=null && string.IsNullOrEmpty(config.GridLayer.LayerName))
                    config.GridLayer = null;
            }
        }
        private void ResourceForm_Load(object sender, EventArgs e)
        {
            // A null result ends Load early, leaving the tree, list and layer editors empty.
            DirectoryInfo di = FileHelper.GetDirectoryInfo(ConstValueBase.SourcePath,true);
            if (di == null) return;
            //根节点初始数据
            foreach (DirectoryInfo subD in di.GetDirectories())
            {
                // Each direct subfolder of the resource root becomes a top-level node. GetNodes
                // then fills in its descendants.
                TreeNode tn = new TreeNode(subD.Name);
                //系统资源文件夹排序使用
                string relatePath = subD.FullName.Replace(HMIEnv.Ins.AppRootDir, "") + "\\";
                // Tag holds the folder's index among the system resources, or -1. Only top-level
                // nodes get a Tag; deeper nodes keep a null Tag, which NodeSorter places after
                // tagged nodes.
                tn.Tag = ResourceParse.Reses.FindIndex(t => t.Path == relatePath);
                tvDir.Nodes.Add(tn);
                GetNodes(subD.FullName, tn);
            }
            // Assigning TreeViewNodeSorter sorts the whole tree at once, before GetDefaultNode
            // walks it.
            tvDir.TreeViewNodeSorter = new NodeSorter();//树排序
            //已配置，选中配置文件中的节点，未配置选中第一个节点
            tvDir.SelectedNode = GetDefaultNode(tvDir.Nodes.Count > 0 ? tvDir.Nodes[0] : null);
            // SelectedNode is null when the tree is empty or when GetDefaultNode finds no
            // top-level match for the configured path.
            if (tvDir.SelectedNode != null)
            {
                // The folder path is built by plain concatenation, as it is elsewhere with
                // ConstValueBase.SourcePath, so the base must already end with a separator.
                LoadPicView(di.FullName + tvDir.SelectedNode.FullPath);
                // Indexes 2, 3 and 4 are the delete, add element and rename items, in the order
                // the designer adds them to cmsDir. Reordering that menu changes which item these
                // lines enable.
                cmsDir.Items[2].Enabled = !IsSystemResource(tvDir.SelectedNode);//删除文件夹
                cmsDir.Items[3].Enabled = !IsSystemResource(tvDir.SelectedNode);//添加元素
                cmsDir.Items[4].Enabled = !IsSystemResource(tvDir.SelectedNode);//重命名
            }

            size = new Size(this.picView.Width - 20, this.picView.Height - 20);
            //未配置，默认选中第一个
            if (config == null)
            {
                // With no config, the first listed picture is selected and a fresh config is
                // created for it at the preview size. If the folder is empty, config stays null.
                if (imageListView.Items.Count > 0)
                {
                    imageListView.Items[0].Selected = true;
                    this.selPath = PathHelper.GetRelativePath(imageListView.Items[0].FileName);
                    config = ProjectControl.Instance.ProjectResourceControl.CreateConfig(selPath, size);
                }
            }
            // LoadImageConfig does nothing while config is null, so an empty starting folder
            // leaves the layer editors at their designer state.
            LoadImageConfig();
            this.picView.Refresh();
            // The comma-separated filter list becomes a file dialog filter. For example,
            // "*.png,*.jpg" gives "Picture|*.png;*.jpg".
            openFileDialog.Filter = "Picture|" + ConstValueBase.PicFilters.Replace(',', ';');
            ButtonEnabled();
        }
        /// <summary>
        /// 递归检索路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        private void GetNodes(string path, TreeNode node)
        {
            // Missing folders and over-long paths are skipped silently, while a folder without
            // read access is reported to the user. Either way, that branch of the tree is left
            // empty.
            if (!FileHelper.ExistDirectory(path)) return;
            if (FileHelper.IsPathLengthLong(path)) return;
            if (!FileHelper.UserHasDirectoryAccessRights(path, FileSystemRights.ReadAndExecute))
            {
                MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("对{0}文件夹没有读取权限"), path));
                return;
            }

            // Recursion depth follows folder depth. An exception in one folder is handed to
            // FileHelper.HandleException, so the caller keeps building the rest of the tree.
            try
            {
                //实例化对象;
                DirectoryInfo di = new DirectoryInfo(path);
                foreach (DirectoryInfo subD in di.GetDirectories())
                {
                    TreeNode subNode = new TreeNode(subD.Name);
                    node.Nodes.Add(subNode);
                    GetNodes(subD.FullName, subNode);
                }
            }
            catch (Exception ex)
            {
                FileHelper.HandleException(ex, path);
            }
        }
        /// <summary>
        /// 递归查找用于加载的初始选中节点
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private TreeNode GetDefaultNode(TreeNode parent)
        {
            // Walks down the sorted tree toward the folder that contains selPath. With no
            // configured path, the first top-level node is returned.
            if (parent == null) return null;
            TreeNode node = parent;
            if (config == null || string.IsNullOrEmpty(config.Path))
                return node;
            while (node != null)
            {
                // This is a substring test. With selPath containing "\\Sys\\Btn\\", node "Sys"
                // matches ("\\Sys\\"), the walk moves to its first child, and "Sys\\Btn" matches
                // too. If Btn has no children, Btn is returned.
                if (selPath.Contains("\\" + node.FullPath + "\\"))
                {
                    //包含，下一级节点
                    if (node.FirstNode == null)
                        return node;
                    else
                        node = node.FirstNode;

                }
                else
                {
                    // When no sibling at a level matches, the walk stops at the parent, the
                    // deepest folder already matched. At top level the parent is null, so nothing
                    // is selected.
                    if (node.NextNode == null)
                        return node.Parent;//表示没有找到该节点
                    else
                        node = node.NextNode;//查找同级的下一个节点
                }
            }
            return node;
        }
        /// <summary>
        /// 加载预览图
        /// </summary>
        /// <param name="path"></param>
        private void LoadPicView(string path)
        {
            // The list is cleared before the path check, so a missing folder leaves an empty list
            // and folderPath keeps its previous value.
            this.imageListView.Items.Clear();
            if (!Directory.Exists(path))
            {
                LoggingService.Error(path + LanguageHelper.Ins.GetValueFromText("路径不存在, 图片预览加载失败"));
                return;
            }
            imageListView.SuspendLayout();
            // folderPath changes only when the folder exists; it is the target for new folders and
            // added pictures.
            folderPath = path;
            DirectoryInfo di = new DirectoryInfo(path);
            foreach (FileInfo fi in di.GetFiles("*.*"))
            {
                // Extensions are lowercased before the lookup, so "A.PNG" is compared as ".png".
                if (ConstValueBase.PicExtension.Contains(fi.Extension.ToLower()))
                {
                    // Files whose name contains "_DrawRect.svg" after the first character are left
                    // out of the list; a match at index 0 gives pos 0 and is still listed.
                    int pos = fi.Name.IndexOf("_DrawRect.svg");
                    //查询Name的字符位置
                    if (pos > 0)
                    {
                        //判断是否含有字符
                        continue;
                    }
                    ML.ImageListViewItem item = new ML.ImageListViewItem(fi.FullName);
                    this.imageListView.Items.Add(item);
                    // Reselects the configured picture by comparing relative paths, so reopening
                    // the dialog highlights the current choice.
                    if (selPath == PathHelper.GetRelativePath(fi.FullName))
                    {
                        item.Selected = true;
                    }
                }
            }
            imageListView.ResumeLayout();
        }
        private Bitmap GetImage(string path, Size size)
        {
            if (string.IsNullOrEmpty(path)) return null;
            // The working config is passed along so the preview reflects the current fill and
            // border settings.
            return ProjectControl.Instance.ProjectResourceControl.GetImage(path, size, config);
        }
        /// <summary>
        /// 文件夹和文件操作的按钮状态更新
        /// </summary>
        private void ButtonEnabled()
        {
            // Adding a folder is always allowed. The other buttons require a non-system folder,
            // and the delete-element buttons also need a selected picture.
            btnAddDir.Enabled = true;
            btnDelDir.Enabled = tvDir.SelectedNode != null && !IsSystemResource(tvDir.SelectedNode);
            btnAddFile.Enabled = tvDir.SelectedNode != null && !IsSystemResource(tvDir.SelectedNode);
            // IsSystemResource returns false for a null node, so with no folder selected,
            // delete-element depends only on the picture selection.
            btnDelFile.Enabled = !IsSystemResource(tvDir.SelectedNode) && imageListView.SelectedItems.Count > 0;
            tsBtnAddFile1.Enabled = tvDir.SelectedNode != null && !IsSystemResource(tvDir.SelectedNode);
            tsBtnDelFile.Enabled = !IsSystemResource(tvDir.SelectedNode) && imageListView.SelectedItems.Count > 0;

        }

        #region 树形控件事件
        private void TvDir_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = tvDir.GetNodeAt(e.Location);
            // A right-click updates the menu for the node under the pointer before the menu opens;
            // a click on empty space disables the delete, add and rename items.
            if (e.Button == MouseButtons.Right)
            {
                cmsDir.Items[2].Enabled = tn != null && !IsSystemResource(tn);//删除文件夹
                cmsDir.Items[3].Enabled = tn != null && !IsSystemResource(tn);//添加元素
                cmsDir.Items[4].Enabled = tn != null && !IsSystemResource(tn);//重命名
            }
            // Clicking the folder that is already shown does not reload it, unless its list is
            // empty.
            if (tvDir.SelectedNode == tn && imageListView.Items.Count > 0)
                return;
            imageListView.Items.Clear();
            if (tn != null)
            {
                tvDir.SelectedNode = tn;
                LoadPicView(ConstValueBase.SourcePath + tn.FullPath);
            }
            else
            {
                // Clicking empty tree space points folderPath at the resource root, so BtnNewDir
                // and BtnAddDir then add at top level. The tree selection itself is left
                // unchanged.
                folderPath = ConstValueBase.SourcePath;
            }
            ButtonEnabled();
        }
        /// <summary>
        /// 节点是否为系统资源
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool IsSystemResource(TreeNode node)
        {
            if (node == null) return false;
            // A node counts as system only when its FullPath equals a ResourceItem Name. Any other
            // node is logged as custom on every call.
            int index = ResourceParse.Reses.FindIndex(t => t.Name == node.FullPath);
            if (index == -1)
            {
                //不是系统资源节点
                LoggingService.Info(node.FullPath + " " + "自定义资源节点");
                return false;
            }

            return true;
        }
        private void ImageListView_ItemClick(object sender, ML::ItemClickEventArgs e)
        {
            UpdateImageConfig();
        }
        /// <summary>
        /// 根据选中的图片更新图层配置
        /// </summary>
        private void UpdateImageConfig()
        {
            // Runs after a picture click, add or delete, and reads the first selected item.
            if (imageListView.SelectedItems.Count == 0) return;
            selPath = PathHelper.GetRelativePath(imageListView.SelectedItems[0].FileName);
            // Exists is given the relative path, which resolves against the process's current
            // directory. The method therefore relies on that directory being the base the relative
            // paths were made from.
            if (string.IsNullOrEmpty(selPath) || !File.Exists(selPath)) return;
            // An existing config keeps its own size; otherwise the preview size is used.
            ResImageConfig newConfig = ProjectControl.Instance.ProjectResourceControl.CreateConfig(selPath, config == null ? size : config.Size);
            if (newConfig == null)
            {
                LoggingService.Error(selPath + "创建资源配置失败");
                return;
            }
            if (config == null)
                config = newConfig;
            // On an existing config, only the path and layer names are replaced. Colours, styles
            // and enabled flags carry over to the new picture.
            config.Path = newConfig.Path;
            config.FillLayer.LayerName = newConfig.FillLayer.LayerName;
            // Without an existing border layer, the new one (possibly null) is adopted. Otherwise
            // only its name changes, and an empty name makes OnOk drop the layer.
            if (config.GridLayer == null)
                config.GridLayer = newConfig.GridLayer;
            else
                config.GridLayer.LayerName = newConfig.GridLayer != null ? newConfig.GridLayer.LayerName : "";
            LoadImageConfig();
            picView.Refresh();
            ButtonEnabled();
        }
        /// <summary>
        /// 绘制预览图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicView_Paint(object sender, PaintEventArgs e)
        {
            // The light-grey frame is drawn on every paint, even when no picture is chosen.
            ControlPaint.DrawBorder(e.Graphics, picView.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
            if (string.IsNullOrEmpty(selPath)) return;
            // The image is rebuilt from selPath and the config on every paint, so each style
            // handler only needs to call picView.Refresh.
            Image img = GetImage(selPath, size);
            if (img != null)
            {
                //居中显示
                int x = (picView.Width - img.Width) / 2;
                // Centres the image: a 206x156 box and a 186x136 image give x = 10, y = 10.
                int y = (picView.Height - img.Height) / 2;
                e.Graphics.DrawImage(img, x, y, img.Width, img.Height);
            }
            int pos = selPath.LastIndexOf("\\");
            // Shows the file name after the last backslash. With no backslash, LastIndexOf returns
            // -1 and the whole path is shown.
            lblPicName.Text = selPath.Substring(pos + 1);
        }
        /// <summary>
        /// 显示节点标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvDir_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The tree uses OwnerDrawText, so this handler paints every visible node's text and
            // its background.
            if (e.Node == null || !e.Node.IsVisible) return;
            Brush backColor = SystemBrushes.Window;
            Brush foreColor = SystemBrushes.WindowText;
            //节点选择状态，背景色,文字颜色更新
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                //选中
                backColor = SystemBrushes.Highlight;
                foreColor = SystemBrushes.HighlightText;
            }
            else if (tvDir.SelectedNode != null && e.Node == tvDir.SelectedNode)
            {
                //鼠标失去焦点
                backColor = SystemBrushes.Control;
                // A node that is still the tree's selection but is not painted in the Selected
                // state gets control colours, so the selection stays visible.
                foreColor = SystemBrushes.ControlText;
            }
            //获得Node的绘制区域
            Rectangle bounds = e.Bounds;
            //右侧空白区域
            bounds.Width = tvDir.Width - e.Bounds.Width;

            // System folders show their English Name under en-US and the translated CNName
            // otherwise; other folders show their own text.
            string text = e.Node.Text;
            ResourceItem ri = ResourceParse.Reses.Find(t => t.Name == e.Node.FullPath);
            if (ri != null)
            {
                text = LanguageHelper.Ins.GetLanguage().Equals("en-US") ? ri.Name : LanguageHelper.Ins.GetValueFromText(ri.CNName);
                if (e.Node.Level > 0)
                {
                    // Below the top level, only the last segment of the resource name is shown.
                    // For example, "Sys\\Btn" is shown as "Btn".
                    int pos = text.LastIndexOf('\\');
                    text = text.Substring(pos+1);
                }
            }
            e.Graphics.FillRectangle(backColor, bounds);//设置节点背景色
            e.Graphics.DrawString(text, tvDir.Font, foreColor, bounds.Location);//设置节点文本信息的显示位置
        }
        #endregion
        #region 树操作菜单事件
        private void BtnNewDir_Click(object sender, EventArgs e)
        {
            // An empty folderPath means nothing has been listed yet, so the new folder goes at the
            // root.
            if (string.IsNullOrEmpty(folderPath))
            {
                folderPath = ConstValueBase.SourcePath;
            }
            if (!Directory.Exists(folderPath))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("图片资源目录不存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            // The dialog receives the parent folder, so the name it returns is checked against
            // that folder's contents.
            using (DirNameForm dlg = new DirNameForm(folderPath, "", false))
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                TreeNode sub = new TreeNode(dlg.DirName);
                // Any folderPath other than the root is taken to be the selected node's folder, so
                // the new node is attached under tvDir.SelectedNode.
                if (folderPath != ConstValueBase.SourcePath)
                {
                    tvDir.SelectedNode.Nodes.Add(sub);
                    tvDir.SelectedNode.Expand();//展开节点
                }
                else
                {
                    //tn为null，添加至根节点
                    tvDir.Nodes.Add(sub);
                }
                tvDir.SelectedNode = sub;
                // The disk path is derived from the node's position in the tree, so the node must
                // be attached before this line.
                string path = Path.Combine(ConstValueBase.SourcePath,sub.FullPath);
                FileHelper.CreateDir( path);
                LoadPicView(path);
                ButtonEnabled();
            }
        }
        /// <summary>
        /// 添加目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddDir_Click(object sender, EventArgs e)
        {
            // Imports an external folder: its subfolder structure becomes new nodes, and its
            // contents are copied under a name chosen in DirNameForm.
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(folderPath))
                {
                    folderPath = ConstValueBase.SourcePath;
                }
                if (!Directory.Exists(folderPath))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("图片资源目录不存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The picked source folder is checked for existence before any node is created.
                DirectoryInfo di = FileHelper.GetDirectoryInfo(folderBrowserDialog.SelectedPath,true);
                if (di == null || !di.Exists)
                {
                    MessageBox.Show((di != null ? di.FullName : folderBrowserDialog.SelectedPath) + " " + LanguageHelper.Ins.GetValueFromText("路径不存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The source folder's name is offered as the default name inside the current
                // folder.
                using (DirNameForm dlg = new DirNameForm(folderPath, di.Name, false))
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return;

                    string dirName = dlg.DirName;
                    TreeNode sub = new TreeNode(dirName);
                    // Child nodes are built from the source folder's structure before the copy, so
                    // the tree mirrors the source.
                    GetNodes(folderBrowserDialog.SelectedPath, sub);
                    if (folderPath != ConstValueBase.SourcePath)
                    {
                        tvDir.SelectedNode.Nodes.Add(sub);
                        tvDir.SelectedNode.Expand();//展开节点
                    }
                    else
                    {
                        //tn为null，添加至根节点
                        tvDir.Nodes.Add(sub);
                    }
                    tvDir.SelectedNode = sub;
                    string path = Path.Combine(ConstValueBase.SourcePath, sub.FullPath);
                    FileHelper.CreateDir(path);
                    // PicExtension is passed to the copy, and the new folder is then listed with
                    // LoadPicView.
                    FileHelper.CopyDirectory(folderBrowserDialog.SelectedPath, ConstValueBase.SourcePath + sub.FullPath, ConstValueBase.PicExtension);
                    LoadPicView(ConstValueBase.SourcePath + sub.FullPath);
                    ButtonEnabled();
                }
            }
        }
        /// <summary>
        /// 删除目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelDir_Click(object sender, EventArgs e)
        {
            // The folder to delete comes from the selected node, not from the last listed folder.
            if (tvDir.SelectedNode != null)
                folderPath = ConstValueBase.SourcePath + tvDir.SelectedNode.FullPath;
            if (Directory.Exists(folderPath) && tvDir.SelectedNode != null)
            {
                try
                {
                    // Both delete controls are disabled during the delete, and the finally block
                    // turns them back on even if the delete fails.
                    btnDelDir.Enabled = false;
                    tsBtnDelDir.Enabled = false;
                    DeleteDir(folderPath);
                    //获取目录临近节点
                    TreeNode defaultTn = null;
                    // After deletion, selection moves to the next sibling, then the previous
                    // sibling, then the parent.
                    if (tvDir.SelectedNode.NextNode != null)
                    {
                        defaultTn = tvDir.SelectedNode.NextNode;
                    }
                    else if (tvDir.SelectedNode.PrevNode != null)
                    {
                        defaultTn = tvDir.SelectedNode.PrevNode;
                    }
                    else if (tvDir.SelectedNode.Parent != null)
                    {
                        defaultTn = tvDir.SelectedNode.Parent;
                    }
                    // The node is removed only after DeleteDir returns, so a failed delete leaves
                    // the tree unchanged.
                    tvDir.Nodes.Remove(tvDir.SelectedNode);
                    tvDir.SelectedNode = defaultTn;
                    // When no neighbour exists, defaultTn is null and the concatenation reduces to
                    // the root path, so the root folder's pictures are listed.
                    LoadPicView(ConstValueBase.SourcePath + defaultTn?.FullPath);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(folderPath + "文件夹删除失败:\r\n" + ex);
                    MessageBox.Show(string.Format("{0}{1}!\r\n{2}",folderPath, LanguageHelper.Ins.GetValueFromText("删除失败"), ex.Message), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                finally 
                {
                    btnDelDir.Enabled = true;
                    tsBtnDelDir.Enabled = true;
                }
                
            }
            // Also runs when no folder was selected; it is skipped only after a failed delete.
            ButtonEnabled();
        }

        /// <summary>
        /// 添加目录下的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddFile_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the folder currently listed still exists on disk.
            if (Directory.Exists(folderPath))
            {
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = this.openFileDialog.FileName;
                    //文件存在且未被占用
                    if (File.Exists(fileName) && FileHelper.IsFileOccupied(fileName) == false)
                    {
                        // A file that is missing or still in use is ignored without a message;
                        // only the format check below reports back to the user.
                        if (!FileHelper.IsSupportImageFormat(fileName))
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("不是支持的图片格式"));
                            return;
                        }

                        // The picture keeps its file name and is copied into the folder currently
                        // listed.
                        string path = Path.Combine(folderPath, Path.GetFileName(fileName));
                        selPath = PathHelper.GetRelativePath(path);
                        // The duplicate check also uses the relative path, like UpdateImageConfig.
                        if (File.Exists(selPath))
                        {
                            MessageBox.Show( selPath +" "+ LanguageHelper.Ins.GetValueFromText("图片已存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        FileHelper.CopyFile(fileName, selPath, true);
                        // The new item is added already selected, so UpdateImageConfig picks it up
                        // and builds its config.
                        ML.ImageListViewItem item = new ML.ImageListViewItem(path) { Selected = true };
                        this.imageListView.Items.Add(item);
                        UpdateImageConfig();
                    }
                }
            }
        }
        /// <summary>
        /// Used only by BtnDelDir; any failure propagates to its catch block.
        /// </summary>
        private void DeleteDir(string directory)
        {
            if (Directory.Exists(directory))
            {
                // Every file in the tree is deleted first. If the chosen picture is among them,
                // selPath is cleared so the preview stops drawing it.
                IEnumerable<string> files = Directory.EnumerateFiles(directory, "*", SearchOption.AllDirectories);
                foreach (var file in files)
                {
                    if (imageListView.SelectedItems.Count > 0 && imageListView.SelectedItems[0].FileName == file)
                    {
                        selPath = string.Empty;
                    }
                    DeleteFile(file);
                }
                IEnumerable<string> directorys = Directory.EnumerateDirectories(directory, "*", SearchOption.AllDirectories);
                foreach (var subDir in directorys)
                {
                    DirectoryInfo subDi = new DirectoryInfo(subDir);
                    // The read-only attribute is cleared first, because a read-only directory is
                    // not deleted.
                    subDi.Attributes &= ~FileAttributes.ReadOnly;
                    subDi.Delete(true);
                }
                // This non-recursive delete needs the folder to be empty, which the passes above
                // provide.
                Directory.Delete(directory);
            }
        }
        /// <summary>
        /// 删除目录下的文件，
        /// 如果预览图中选中了该文件，将图片配置清空，重新选择新图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelFile_Click(object sender, EventArgs e)
        {
            // A file that is still in use is left alone, with no message.
            if (imageListView.SelectedItems.Count == 0) return;
            string fileName = imageListView.SelectedItems[0].FileName;
            if (FileHelper.IsFileOccupied(fileName)) return;
            DeleteFile(fileName);
            //删除前已确定选中文件存在
            int index = imageListView.SelectedItems[0].Index;
            // After removal, the same index is reselected, or the last item if the removed item
            // was the last one. With three items, deleting index 2 selects index 1.
            imageListView.Items.RemoveAt(index);
            if (imageListView.Items.Count == 0)
            {
                selPath = string.Empty;
            }
            else
            {
                if (index >= imageListView.Items.Count)
                {
                    index = imageListView.Items.Count - 1;
                }
                imageListView.Items[index].Selected = true;
                // UpdateImageConfig below reads the selected item again and replaces this full
                // path with its relative form.
                selPath = imageListView.Items[index].FileName;
            }
            // With an empty list, UpdateImageConfig returns at once, so the config keeps its
            // previous values while selPath is empty.
            UpdateImageConfig();
        }

        /// <summary>
        /// 重命名节点文件名，不修改外置待名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRenameDir_Click(object sender, EventArgs e)
        {
            TreeNode tn = tvDir.SelectedNode;
            // Starts from the parent's folder, which is the root for top-level nodes. The dialog
            // checks the new name against that folder.
            string path = ConstValueBase.SourcePath;
            if (tn.Parent != null)
            {
                path = Path.Combine(ConstValueBase.SourcePath , tn.Parent.FullPath);
            }
            DirectoryInfo di = new DirectoryInfo(path);
            DirNameForm dlg = new DirNameForm(path, tn.Text, true);
            if (dlg.ShowDialog() != DialogResult.OK) return;
            //取dir全路径
            path = Path.Combine(path, tn.Text);
            //修改节点名
            tn.Text = dlg.DirName;
            //修改文件名
            if (!path.Equals(ConstValueBase.SourcePath + tn.FullPath))
            {
                // The old path was built from the node's text before the rename. For example, root
                // "R\\" and node "A\\B" renamed to "C" moves "R\\A\\B" to "R\\A\\C". If the name
                // did not change, nothing is moved.
                Directory.Move(path, ConstValueBase.SourcePath + tn.FullPath);
            }
        }
        /// <summary>
        /// Wired to KeyUp in the designer, so the search runs after every key release.
        /// </summary>
        private void TsTxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Searches each top-level subtree in order and selects the first match, listing its
            // pictures.
            if (string.IsNullOrEmpty(tsTxtSearch.Text)) return;
            foreach (TreeNode sub in tvDir.Nodes)
            {
                TreeNode tn = SelectedNode(tsTxtSearch.Text, sub);
                if (tn != null)
                {
                    tvDir.SelectedNode = tn;
                    LoadPicView(ConstValueBase.SourcePath + tn.FullPath);
                    break;
                }
            }
        }
        /// <summary>
        /// Same search as the key handler, started from the button.
        /// </summary>
        private void TsBtnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tsTxtSearch.Text)) return;
            foreach (TreeNode sub in tvDir.Nodes)
            {
                TreeNode tn = SelectedNode(tsTxtSearch.Text, sub);
                if (tn != null)
                {
                    tvDir.SelectedNode = tn;
                    LoadPicView(ConstValueBase.SourcePath + tn.FullPath);
                    break;
                }
            }
        }
        /// <summary>
        /// Depth-first search below tn. It returns tn itself when tn matches, otherwise the first
        /// matching descendant, or null.
        /// </summary>
        private TreeNode SelectedNode(string text, TreeNode tn)
        {
            TreeNode index;
            //带搜索内容为空，默认选择当前节点
            if (string.IsNullOrEmpty(text))
            {
                // Both callers return early on empty text, so in practice this branch is not
                // reached from them.
                index = tvDir.SelectedNode;
            }
            else
            {
                //本地磁盘+系统+字体
                ResourceItem ri = ResourceParse.Reses.Find(t => t.Name == tn.Text);
                // A system folder is found by comparing its node text with resource names. It
                // matches when the search text occurs anywhere in its Name or CNName, ignoring
                // case.
                if (ri != null)
                {
                    // A system folder that fails this test is not also compared by its own text;
                    // the search simply continues into its children.
                    if (ri.Name.ToUpper().Contains(text.ToUpper()) || ri.CNName.ToUpper().Contains(text.ToUpper()))
                    {
                        return tn;
                    }
                }
                else if (tn.Text.ToUpper().Equals(text.ToUpper()))
                    return tn;
                // Any other folder must equal the search text exactly, ignoring case. "btn" finds
                // "BTN" but not "Buttons".
                foreach (TreeNode sub in tn.Nodes)
                {
                    index = SelectedNode(text, sub);
                    if (index != null)
                        return index;
                }
                index = null;
            }
            return index;
        }
        #endregion
        #region 图层配置

        /// <summary>
        /// Chooses which layer the editors show and loads its values into them. A layer label is
        /// enabled only when that layer has a name.
        /// </summary>
        private void LoadImageConfig()
        {
            if (config == null) return;
            lblFill.Enabled = config.FillLayer.LayerName != "";
            lblGrid.Enabled = config.GridLayer != null && config.GridLayer.LayerName != "";
            // Neither layer gives -1 and only the border gives 1. Only the fill gives 0, and both
            // give 0, so the fill layer is shown even if the border was being edited.
            if (!lblFill.Enabled && !lblGrid.Enabled)
            {
                layerIndex = -1;
            }
            else if (!lblFill.Enabled && lblGrid.Enabled)
            {
                if (layerIndex == 0 || layerIndex == -1)
                    layerIndex = 1;//上一层无需切换
            }
            else if (lblFill.Enabled && !lblGrid.Enabled)
            {
                if (layerIndex == 1 || layerIndex == -1)
                    layerIndex = 0;
            }
            else
            {
                layerIndex = 0;
            }
            //填充层则预设为纯色，加载图层配置
            if (layerIndex == 0)
            {
                //可见性是否启用取决于LayerName是否被赋值，因此这里强制赋值
                chkLayerUsed.Checked = config.FillLayer.IsFillUsed;
                // Setting Checked to the value it already has raises no CheckedChanged, so the
                // handler is called directly to update the control visibility.
                this.ChkLayerUsed_CheckedChanged(chkLayerUsed, EventArgs.Empty);
                // Each assignment below can raise its change handler, which writes the same value
                // back and refreshes the preview. Only 0 and 1 are valid fill styles, because the
                // combo has two items.
                cmbFillStyle.SelectedIndex = config.FillLayer.FillStyle;
                cmbGradient.SelectedIndex = config.FillLayer.Gradient;
                cmbStartColor.Color = config.FillLayer.BeginColor;
                cmbEndColor.Color = config.FillLayer.EndColor;
            }
            //边框层则预设边框粗细及默认颜色等
            else if (layerIndex == 1)
            {
                chkLayerUsed.Checked = config.GridLayer.IsFillUsed;
                this.ChkLayerUsed_CheckedChanged(chkLayerUsed, EventArgs.Empty);
                cmbFillStyle.SelectedIndex = config.GridLayer.FillStyle;
                cmbGradient.SelectedIndex = config.GridLayer.Gradient;
                cmbStartColor.Color = config.GridLayer.BeginColor;
                cmbEndColor.Color = config.GridLayer.EndColor;
            }
            //预设默认图层
            else
            {
                // With no layer, every editor row is hidden; the enable box is hidden by the line
                // after this block.
                lblFillStyle.Visible = false;
                cmbFillStyle.Visible = false;
                lblGradient.Visible = false;
                cmbGradient.Visible = false;
                lblStartColor.Visible = false;
                cmbStartColor.Visible = false;
                lblEndColor.Visible = false;
                cmbEndColor.Visible = false;
            }
            chkLayerUsed.Visible = layerIndex != -1;
        }
        /// <summary>
        /// Highlights the label of the layer being edited; with -1, neither label is highlighted.
        /// </summary>
        private void SetStatus()
        {
            if (layerIndex == 0)
            {
                lblFill.ForeColor = SystemColors.Window;
                lblFill.BackColor = SystemColors.Highlight;
                lblGrid.ForeColor = SystemColors.WindowText;
                lblGrid.BackColor = SystemColors.Window;
            }
            else if (layerIndex == 1)
            {
                lblFill.ForeColor = SystemColors.WindowText;
                lblFill.BackColor = SystemColors.Window;
                lblGrid.ForeColor = SystemColors.Window;
                lblGrid.BackColor = SystemColors.Highlight;
            }
            else
            {
                lblFill.ForeColor = SystemColors.WindowText;
                lblFill.BackColor = SystemColors.Window;
                lblGrid.ForeColor = SystemColors.WindowText;
                lblGrid.BackColor = SystemColors.Window;

            }
        }
        private void LblFill_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            // Both labels share this handler and are told apart by Name. Clicking the active
            // layer's label changes nothing.
            if (lbl.Name == "lblFill" && layerIndex != 0)
            {
                layerIndex = 0;
                chkLayerUsed.Checked = config.FillLayer.IsFillUsed;
                cmbFillStyle.SelectedIndex = config.FillLayer.FillStyle;
                cmbGradient.SelectedIndex = config.FillLayer.Gradient;
                cmbStartColor.Color = config.FillLayer.BeginColor;
                cmbEndColor.Color = config.FillLayer.EndColor;
            }
            else if (lbl.Name == "lblGrid" && layerIndex != 1)
            {
                layerIndex = 1;
                chkLayerUsed.Checked = config.GridLayer.IsFillUsed;
                cmbFillStyle.SelectedIndex = config.GridLayer.FillStyle;
                cmbGradient.SelectedIndex = config.GridLayer.Gradient;
                cmbStartColor.Color = config.GridLayer.BeginColor;
                cmbEndColor.Color = config.GridLayer.EndColor;
            }
            // Repaints the table so TlpLayer_CellPaint moves the title highlight to the new layer.
            tlpLayer.Refresh();
        }
        private void ChkLayerUsed_CheckedChanged(object sender, EventArgs e)
        {
            // layerIndex is already set by the time this runs, so the flag goes to the layer now
            // shown.
            if (layerIndex == 0)
            {
                config.FillLayer.IsFillUsed = chkLayerUsed.Checked;
            }
            else if (layerIndex == 1)
            {
                config.GridLayer.IsFillUsed = chkLayerUsed.Checked;
            }
            lblFillStyle.Visible = chkLayerUsed.Checked;
            cmbFillStyle.Visible = chkLayerUsed.Checked;
            // The gradient and end-colour rows appear only when the layer is enabled and its style
            // is index 1, the second fill style item.
            lblGradient.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            cmbGradient.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            lblStartColor.Visible = chkLayerUsed.Checked;
            cmbStartColor.Visible = chkLayerUsed.Checked;
            lblEndColor.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            cmbEndColor.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
        }
        /// <summary>
        /// 重绘预览图同时修改图层样式
        /// 边框只支持纯色模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbFillStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against SelectedIndex -1, the value seen when the combo has no selection.
            if (cmbFillStyle.SelectedIndex < 0 || cmbFillStyle.SelectedIndex >= cmbFillStyle.Items.Count) return;
            lblGradient.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            cmbGradient.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            // In the first fill style the colour is a single fill colour; otherwise it becomes the
            // start colour of the gradient.
            lblStartColor.Text = cmbFillStyle.SelectedIndex == 0 ? LanguageHelper.Ins.GetValueFromText("填充颜色") : LanguageHelper.Ins.GetValueFromText("起始颜色");
            lblEndColor.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            cmbEndColor.Visible = chkLayerUsed.Checked && cmbFillStyle.SelectedIndex == 1;
            if (layerIndex == 0)
            {
                config.FillLayer.FillStyle = cmbFillStyle.SelectedIndex;
            }
            else if (layerIndex == 1)
            {
                config.GridLayer.FillStyle = cmbFillStyle.SelectedIndex;
            }
            picView.Refresh();
        }

        private void CmbGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGradient.SelectedIndex < 0 || cmbGradient.SelectedIndex >= cmbGradient.Items.Count) return;
            if (layerIndex == 0)
            {
                config.FillLayer.Gradient = cmbGradient.SelectedIndex;
            }
            else if (layerIndex == 1)
            {
                config.GridLayer.Gradient = cmbGradient.SelectedIndex;
            }
            picView.Refresh();
        }
        /// <summary>
        /// The start and end colour pickers write to whichever layer is active, then redraw the
        /// preview.
        /// </summary>
        private void CmbStartColor_SelectedColorChanged(object sender, EventArgs e)
        {
            if (layerIndex == 0)
            {
                config.FillLayer.BeginColor = cmbStartColor.Color;
            }
            else if (layerIndex == 1)
            {
                config.GridLayer.BeginColor = cmbStartColor.Color;
            }
            picView.Refresh();
        }
        private void CmbEndColor_SelectedColorChanged(object sender, EventArgs e)
        {
            if (layerIndex == 0)
            {
                config.FillLayer.EndColor = cmbEndColor.Color;
            }
            else if (layerIndex == 1)
            {
                config.GridLayer.EndColor = cmbEndColor.Color;
            }
            picView.Refresh();
        }
        /// <summary>
        /// Draws the layer table's outer frame and the two title cells. The title highlight follows
        /// layerIndex.
        /// </summary>
        private void TlpLayer_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Rows and columns below zero are skipped, so only real cells are painted.
            if (e.Row < 0 || e.Column < 0) return;
            Point[] rectPoints = new Point[2];
            if (e.Row == 0)
            {
                //绘制填充标题行
                Rectangle rc = e.CellBounds;
                // 59 matches the absolute width of column 0. Column 0 holds the fill label and
                // column 1 the border label, so layerIndex 0 or 1 names the title cell to
                // highlight.
                rc.Width = 59;
                if (e.Column == layerIndex)
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rc);
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, rc);
                e.Graphics.DrawRectangle(Pens.Gray, rc);
                rectPoints[0] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                rectPoints[1] = new Point(e.CellBounds.Right, e.CellBounds.Top);
                e.Graphics.DrawLines(Pens.Gray, rectPoints);//绘制边框线条

            }
            else if (e.Row == tlpLayer.RowCount - 1)
            {
                // The bottom line sits one pixel inside the last row, so it is drawn inside the
                // cell.
                rectPoints[0] = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1);
                rectPoints[1] = new Point(e.CellBounds.Right, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLines(Pens.Gray, rectPoints);//绘制边框线条

            }
            // The left and right edges are drawn only on the first and last columns. Together with
            // the top and bottom lines, they form one outer rectangle.
            if (e.Column == 0)
            {
                rectPoints[0] = new Point(e.CellBounds.Left, e.CellBounds.Top);
                rectPoints[1] = new Point(e.CellBounds.Left, e.CellBounds.Bottom);
                e.Graphics.DrawLines(Pens.Gray, rectPoints);//绘制边框线条
            }
            else if (e.Column == tlpLayer.ColumnCount - 1)
            {
                rectPoints[0] = new Point(e.CellBounds.Right - 1, e.CellBounds.Top);
                rectPoints[1] = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom);
                e.Graphics.DrawLines(Pens.Gray, rectPoints);//绘制边框线条
            }
            // Runs on every cell paint, so the label colours always match the current layerIndex.
            SetStatus();
        }
        #endregion
        /// <summary>
        /// Static helper that renders any existing picture file at the given size. It returns null
        /// for an empty or missing path.
        /// </summary>
        public static Bitmap ToImage(string path, int width, int height, bool isAspectratio = true)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            // Null is passed as the config, so no fill or border layer styling is applied.
            return ProjectControl.Instance.ProjectResourceControl.GetImage(path, new Size(width, height), null, isAspectratio);
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so the value is taken only from
        /// the button that becomes checked.
        /// </summary>
        private void rbChange_CheckedChanged(object sender, EventArgs e)
        {
            if (rbChange.Checked)
            {
                function = 0;
            }
        }

        private void rbAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAdd.Checked)
            {
                function = 1;
            }
        }

        /// <summary>
        /// 树节点排序，系统资源节点按索引排列，自定义节点排在后面
        /// </summary>
        public class NodeSorter : IComparer
        {
            /// <summary>
            /// Orders sibling nodes: untagged nodes and those tagged -1 go after tagged ones.
            /// </summary>
            public int Compare(object x, object y)
            {
                TreeNode tx = (TreeNode)x;
                TreeNode ty = (TreeNode)y;
                if (tx.Tag == null || tx.Tag.Equals(-1))
                    return 1;
                if (ty.Tag == null || ty.Tag.Equals(-1))
                    return -1;
                // Tagged nodes follow their resource index. For example, tags 3 and 1 give 2, so
                // the node tagged 1 comes first.
                return (int)tx.Tag - (int)ty.Tag;
            }
        }
    }
}
