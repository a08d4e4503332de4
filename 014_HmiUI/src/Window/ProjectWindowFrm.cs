/*
 * Builds and runs the project tree panel of the editor. When a project loads it fills a tree with
 * a folder for each page type except the two template types, each folder holding its pages in
 * number order, plus a function-block folder with header and source groups and a library folder;
 * unloading clears it all again. Tree clicks and menus open, close, copy, paste, delete and edit
 * pages and macros, and each action changes both the project model (ProjectControl, PrjService)
 * and the matching tree node and open editor document. A copied page goes through the clipboard as
 * an HMIWindowCopyClass stamped with a process id and compared against the open project's UUID, so
 * paste can tell a copy from this session from one made elsewhere. The winNodes array maps a
 * page-type index to its folder node, and most page methods find a type through it, so
 * InitPrjNodes must fill it before any page node is added; node icon indexes follow the order in
 * which InitNodeImage appends images.
 */
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.Enums;
using static Hmi.Project.ProjectPages;
using Hmi.Project.Service;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI.Forms.General.BatchCopyForm;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.UI.Forms.Macros;
using Hmi.UI.MainWin;
using Hmi.UI.Widget.Control;
using Hmi.UI.Widget.Control.SettingForms.Macros;
using Hmi.Units.CommUI.SettingForms.PagePropertyShow;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tool;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.UI.Forms.MainWin;
using Hmi.Project.Units.Data;
using Hmi.Project.Var.Trig;
using Hmi.UI.Forms.General.ResourceForm;
using Hmi.Project.Units.Resource;

namespace Hmi.UI.Window
{
    /// <summary>
    /// 工程树窗体
    /// </summary>
    [DockFormAttribute(Hmi.Frame.Comm.DockState.DockLeft, Title = "工程树", FormClassType = typeof(ProjectWindowFrm))]
    public class ProjectWindowFrm : BToolWindow, MainWin.IWinProject, Core.UI.Win.IProjectWin
    {
        #region 参数和私有变量
        /// <summary>
        /// 默认工程树根节点名称
        /// </summary>
        private static readonly string DefaultRootNodeName = LanguageHelper.Ins.GetValueFromText("工程");
        /// <summary>
        /// 窗体对象
        /// </summary>
        private HMIWindow HmiWin;
        /// <summary>
        /// WorkBench样式节点
        /// </summary>
        private TreeNode[] winNodes = new TreeNode[6];
        /// <summary>
        /// 函数功能块目录
        /// </summary>
        private TreeNode macroNode = new TreeNode(LanguageHelper.Ins.GetValueFromText("函数功能块"));
        /// <summary>
        /// 库目录节点
        /// </summary>
        private TreeNode libNodes = new TreeNode(LanguageHelper.Ins.GetValueFromText("库"));
        /// <summary>
        /// 选择节点
        /// </summary>
        TreeNode selNode;
        /// <summary>
        /// 工程根节点
        /// </summary>
        private TreeNode rootNode;
        /// <summary>
        /// Clipboard format for copied pages, looked up by a fixed name. Windows registers a
        /// clipboard format once per name for the whole system, so every process asking for this
        /// name gets the same format, and a page copied in another instance of the editor can be
        /// recognised here.
        /// </summary>
        private readonly DataFormats.Format copyHMIWindowFormat = DataFormats.GetFormat("copyHMIWindowFormat");
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The project tree. It is used as a TreeView throughout: InitPrjNodes and the other
        /// builders take it as a TreeView, and it raises the DrawNode and node events handled
        /// below.
        /// </summary>
        private DoubleBufferListView tvwProject;
        /// <summary>
        /// Menu for the page-type folder nodes (add, paste); InitPrjNodes attaches it to each
        /// folder in winNodes.
        /// </summary>
        private ContextMenuStrip cmsWindowNew;
        private ToolStripMenuItem 添加ToolStripMenuItem;
        /// <summary>
        /// Menu for page nodes (copy, delete, close, properties); AddExsitWorkbetchSubNode attaches
        /// it to each page node.
        /// </summary>
        private ContextMenuStrip cmsWindowOpt;
        private ToolStripMenuItem btndelPage;
        private ToolStripMenuItem btnPropertyPage;
        /// <summary>
        /// Icons for every tree node. InitNodeImage appends them in a fixed order, and the numbers
        /// passed to AddNodeProperty are positions in that order.
        /// </summary>
        private ImageList ImgLstIcon;
        private TableLayoutPanel tlpProject;
        /// <summary>
        /// Menu for single macro file nodes under the header and source groups.
        /// </summary>
        private ContextMenuStrip cmsMacroOpt;
        private ToolStripMenuItem MacroProperty;
        private ToolStripMenuItem MacroDelete;
        private ToolStripMenuItem MacroCopy;
        private ToolStripMenuItem MacroCut;
        private ToolStripMenuItem btnCopyPage;
        private ToolStripMenuItem btnClosePage;
        /// <summary>
        /// Hidden by the designer at start; AllowPaste shows it after a page copy and
        /// RightClickSelectNodeHandler sets it for each folder that is right-clicked.
        /// </summary>
        private ToolStripMenuItem btnPastePage;
        /// <summary>
        /// Menu for the project root node.
        /// </summary>
        private ContextMenuStrip cmsProject;
        private ToolStripMenuItem tsProjectProperty;
        /// <summary>
        /// Menu for the header and source group nodes: add a macro, or paste one copied earlier.
        /// </summary>
        private ContextMenuStrip cmsMacroNew;
        private ToolStripMenuItem btnMacroAdd;
        private ToolStripMenuItem btnMacroPaste;
        /// <summary>
        /// Menu for the function-block folder node; its items 1 and 2 are the server and client
        /// configuration entries.
        /// </summary>
        private ContextMenuStrip cmsFunctionBlock;
        private ToolStripMenuItem btnFunctionBlock;
        private ToolStripMenuItem btnMacroEncrypt;
        private ToolStripMenuItem btnMacroDecrypt;
        private ToolStripMenuItem 配置服务端ToolStripMenuItem1;
        private ToolStripMenuItem 配置客户端ToolStripMenuItem1;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectWindowFrm()
        {
            // Must run first: it creates the tree, icon list and menus that the language pass and
            // the event wiring below touch.
            InitializeComponent();
            //加载时对控件进行多语言切换
            LanguageHelper.Ins.SetControlLaunguage(this);
            // None of the context menus is added to the form's Controls collection, so each one is
            // passed to the language helper on its own.
            LanguageHelper.Ins.SetControlLaunguage(cmsWindowNew);
            LanguageHelper.Ins.SetControlLaunguage(cmsWindowOpt);
            LanguageHelper.Ins.SetControlLaunguage(cmsMacroOpt);
            LanguageHelper.Ins.SetControlLaunguage(cmsProject);
            LanguageHelper.Ins.SetControlLaunguage(cmsFunctionBlock);
            LanguageHelper.Ins.SetControlLaunguage(cmsMacroNew);

            // Double buffering with all painting in WM_PAINT reduces flicker while the docked
            // panel is resized or redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Closing is turned into hiding by ProjectWindowFrm_FormClosing, so the panel and its
            // tree survive the user closing it.
            FormClosing += ProjectWindowFrm_FormClosing;

            // Tree background is set here; InitPrjNodes sets the font, text colour and row height
            // later, on each project load.
            tvwProject.BackColor = ColorTranslator.FromHtml("#F2F2F2");
            // Called once, from this constructor; calling it again would attach every handler a
            // second time and run each click twice.
            RegisterTreeViewBtnEvent();
        }
        #endregion

        #region 工程相关处理函数
        /// <summary>
        /// 工程装载时的回调函数
        /// </summary>
        public void OnProjectLoaded(object prj)
        {
            // Any failure in the loading steps below is shown in a message box and logged instead
            // of propagating to the caller, and the IP handler after the try block is subscribed
            // even when loading fails.
            try
            {
                var isEncrypt = false;
                // Only an HMIProject carries the encryption flag; any other object counts as not
                // encrypted. For an encrypted project the tree stays empty and no page is opened.
                if (prj is HMIProject project)
                {
                    isEncrypt = project.Setting.IsEncrypt;
                }

                if (!isEncrypt)
                {
                    // Enables the toolbox before the tree is built, since a page editor is opened
                    // at the end of this branch.
                    MenuMgr.SetToolBoxState(true);
                    //获取所有系统地址标签
                    UIHelper.Ins.DataVarSvc.SystemDataVarLabels = this.GetSystemLabelFromDataBase();
                    var isShow = ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.MACROS);
                    isShow = false;
                    // Items 1 and 2 of the function-block menu are the server and client
                    // configuration entries; UpdatePrjLibrary sets them the same way.
                    this.cmsFunctionBlock.Items[1].Visible = isShow;
                    this.cmsFunctionBlock.Items[2].Visible = isShow;


                    // Order matters: InitPrjNodes creates the folder nodes in winNodes that
                    // InitPrjSubNode fills with pages, and the macro and library folders it
                    // attaches to the root are filled by InitialMacros and InitialSourceLibrary.
                    InitPrjNodes(tvwProject, cmsWindowNew);
                    InitPrjSubNode(tvwProject, cmsWindowOpt);
                    InitialMacros();
                    InitialSourceLibrary();

                    // Nodes[0] is the root node created or reused by InitPrjNodes; it is scrolled
                    // into view and expanded so the page folders show.
                    tvwProject.Nodes[0].EnsureVisible();
                    tvwProject.Nodes[0].Expand();//根节点默认打开
                    // Opens the configured start page when the project still holds a page with
                    // that number; if none exists no editor is opened.
                    var openPageNumber = ProjectControl.Instance.ProjectSettingControl.GetStartPageNo();
                    var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(openPageNumber);
                    if (win!=null)
                    {
                        OpenWitchPage(win);
                    }

                }

            }
            catch (Exception e)
            {
                // The message goes to the user and the full exception text, with stack, goes to
                // the debug log.
                MessageBox.Show(e.Message);
                LoggingService.Debug(e.ToString());
            }
            // Matched by the removal in OnProjectUnLoaded, so the IP setting dialog is reachable
            // through the global action only while a project is loaded.
            Hmi.OBVITEC.Tool.GlobalAction.Ins.SetIPAddrHandler += this.SetLocalIPForm;
        }

        /// <summary>
        /// 工程卸载时的回调函数
        /// </summary>
        public void OnProjectUnLoaded()
        {
            // 关闭并清空工程树
            ClearNodes(this.tvwProject);
            // Removes the handler added in OnProjectLoaded; ClearNodes above has already closed
            // every document and emptied the tree.
            Hmi.OBVITEC.Tool.GlobalAction.Ins.SetIPAddrHandler -= this.SetLocalIPForm;
        }
        #endregion

        #region 工程树按钮和菜单事件

        /// <summary>
        /// 绑定工程树上按钮回调事件
        /// </summary>
        private void RegisterTreeViewBtnEvent()
        {
            // Copy, paste and close act on tvwProject.SelectedNode, which
            // TreeViewProject_MouseDown sets to the node under the cursor before the context menu
            // opens.
            btnCopyPage.Click += BtnCopyPage_Click;
            btnPastePage.Click += BtnPastePage_Click;
            btnClosePage.Click += BtnClosePage_Click;
            // The designer also wires MouseDoubleClick, so one double click runs both handlers:
            // this one opens the library forms, the other handles macro and page nodes.
            tvwProject.NodeMouseDoubleClick += this.TreeViewProject_NodeMouseDoubleClick;
            // Global events let other parts of the editor sync the tree selection with the active
            // document and ask for a page editor to be opened by page number.
            GlobalAction.Ins.SelectedWindowChanged += SelectedWindowChanged;
            GlobalAction.Ins.InitWorkBenchFrm += InitWorkBenchFrm;

            //函数和文件夹
            btnMacroAdd.Click += MacroAdd_Click;
            // Macro add and paste are wired here; cut, copy, delete and properties are wired in
            // InitializeComponent.
            btnMacroPaste.Click += MacroPaste_Click;

            btnFunctionBlock.Click += BtnFunctionBlock_Click;

            // Encrypt and decrypt work on the selected macro node; TreeViewProject_MouseDown
            // enables only the one that fits the macro's current state.
            btnMacroEncrypt.Click += BtnMacroEncrypt_Click;
            btnMacroDecrypt.Click += BtnMacroDecrypt_Click;
        }

        /// <summary>
        /// 复制页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCopyPage_Click(object sender, EventArgs e)
        {
            // Relies on the node selected by TreeViewProject_MouseDown; only page nodes carry an
            // HMIWindow in Tag, so folders and macro nodes return here.
            var node = tvwProject.SelectedNode;
            if (node.Tag == null || !(node.Tag is HMIWindow)) return;
            var win = node.Tag as HMIWindow;
            // A deep copy is taken so that clearing shapes and usage lists below leaves the
            // project's own page untouched.
            var targetHmiWindow = SerializableHelper.DeepCopyByBinary(win);
            if (targetHmiWindow == null)
                return;
            var copyHmiWindow = new List<ShapeCopyClass>();
            foreach (var ele in targetHmiWindow.shapes)
            {
                // Public (shared) shapes are not copied; paste adds the project's current shared
                // shapes to a user page instead.
                if (ele.IsPublic)
                    continue;
                // Each remaining shape becomes a copy class stamped with the project's font unit,
                // so a paste elsewhere can carry the source's font unit with it.
                var copyClass = ele.CreatCopyClass();
                copyClass.FontUnit = ProjectControl.Instance.ProjectInfoControl.GetFontUnit();
                copyHmiWindow.Add(copyClass);
            }
            // The window travels without shapes and without its top and bottom usage lists; its
            // shapes travel separately in copyHmiWindow.
            targetHmiWindow.shapes.Clear();
            targetHmiWindow.UsedBtmWinIds.Clear();
            targetHmiWindow.UsedTopWinIds.Clear();

            var hmiWinNew = new HMIWindowCopyClass(targetHmiWindow, copyHmiWindow);
            // The process id, with the open-project UUID that paste compares, lets paste tell a
            // copy from this session apart from one made in another process or project.
            hmiWinNew.ProcessId = Process.GetCurrentProcess().Id;
            var data = new DataObject(copyHMIWindowFormat.Name, hmiWinNew);
            // The true argument keeps the data on the clipboard after this application exits.
            Clipboard.SetDataObject(data, true);

            // Shows the paste item and invokes the project-edit and compile handlers with true.
            AllowPaste(true);
        }

        /// <summary>
        /// 粘贴操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPastePage_Click(object sender, EventArgs e)
        {
            //检测是否有剪切板数据
            var node = tvwProject.SelectedNode;
            // The selected node must be a page-type folder; idx is its position in winNodes and is
            // cast to the PageType that the new number is drawn from.
            int idx = GetHmiWinStyleNode(node);

            // 2.1 计算下一个画面编号写进去
            var newNo = Hmi.Project.Service.PrjService.PageSvc.GetNextNo((PageType)idx);
            // GetNextNo gives 0 when it has no number for the type; paste stops before touching
            // the clipboard.
            if (newNo == 0) return;
            // Only data in the page format is pasted; anything else on the clipboard is ignored
            // without a message.
            if (!Clipboard.ContainsData(copyHMIWindowFormat.Name))
                return;
            var dataObj = Clipboard.GetDataObject();
            if (dataObj == null) return;
            var copyObj = dataObj.GetData(copyHMIWindowFormat.Name);
            if (copyObj == null)
            {
                LoggingService.Warn($"页面复制剪切板数据为空, 页面{newNo}复制失败");
                return;
            }
            // Data stored under the format name but not of the copy class is ignored silently.
            var hmiWindowCopy = copyObj as HMIWindowCopyClass;
            if (hmiWindowCopy == null)
            {
                return;
            }

            // Compared below with the process id stamped at copy time on the window and on each
            // shape.
            var currentProcess = Process.GetCurrentProcess();
            var currentProcessId = currentProcess.Id;

            // Data from another process or another opened project is accepted only when it was
            // written by the same software version; data from this session skips the version check
            // altogether.
            if (hmiWindowCopy.ProcessId != currentProcessId || hmiWindowCopy.OpenProjectUUid != OBVITEC.Core.OpenProjectUUIDStorer.OpenProjectUUID)
            {
                if (!object.Equals(hmiWindowCopy.Version, OBVITEC.GlobalValue.GetVersion))
                {
                    // A default Version means the copy carried none, which is reported with its
                    // own text instead of a version number.
                    var tempVersion = hmiWindowCopy.Version == default(Version) ? LanguageHelper.Ins.GetValueFromText("为未保存版本号的版本") : hmiWindowCopy.Version.ToString();
                    LoggingService.Info($"页面粘贴数据版本{tempVersion}，当前软件版本{ConstValue.GetVersion}");
                    MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText(
                        $"请在同一版本范围内粘贴，页面粘贴数据版本{tempVersion}，当前软件版本{ConstValue.GetShowVersion}"));
                    return;
                }
            }

            //验证拷贝数据的尺寸是不是超过工程的设置
            var maxScreenWidth = ProjectControl.Instance.ProjectSettingControl.GetScreenWidth();
            var maxScreenHeight = ProjectControl.Instance.ProjectSettingControl.GetScreenHeight();
            // Types 0 and 4 must match the project screen size exactly, while types 1 and 5 may be
            // smaller but not larger. For a project of 800 x 480, a 640 x 480 copy pastes into
            // type 1 but is refused for type 0. Other types are not checked.
            if (idx == 0 || idx == 4)
            {
                if (hmiWindowCopy.HMIWindow.Size.W != maxScreenWidth || hmiWindowCopy.HMIWindow.Size.H != maxScreenHeight)
                {
                    MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("复制页面尺寸与工程页面尺寸不匹配")}\r\n{LanguageHelper.Ins.GetValueFromText("工程页面支持复制尺寸")}: {maxScreenWidth} x {maxScreenHeight}\r\n{LanguageHelper.Ins.GetValueFromText("复制页面尺寸")}: {hmiWindowCopy.HMIWindow.Size.W} x {hmiWindowCopy.HMIWindow.Size.H}", LanguageHelper.Ins.GetValueFromText("提示"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }
            else if (idx == 1 || idx == 5)
            {
                if (hmiWindowCopy.HMIWindow.Size.W > maxScreenWidth || hmiWindowCopy.HMIWindow.Size.H > maxScreenHeight)
                {
                    MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("复制窗体尺寸超出工程窗体支持最大尺寸")}\r\n{LanguageHelper.Ins.GetValueFromText("工程窗体支持最大尺寸")}: {maxScreenWidth} x {maxScreenHeight}", LanguageHelper.Ins.GetValueFromText("提示"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }

            //从clipboard中复制对象, 并修改其属性
            HMIWindow waitPastePage = new HMIWindow();
            // The page is a fresh deep copy of the clipboard window, so editing it does not alter
            // the deserialised clipboard object.
            waitPastePage = SerializableHelper.DeepCopyByBinary(hmiWindowCopy.HMIWindow);
            // The copy takes the new number, a default name built from it and an empty list of
            // controls that use it.
            waitPastePage.WinId = newNo;
            waitPastePage.WinName = SetNewWorkbetchName(newNo);
            waitPastePage.UsedCtrls.Clear();
            // Grid, alignment and point colour come from the user's document preferences rather
            // than from the copied page; the canvas size follows the copied page size.
            var tempConfig = Core.HMICore.Ins.Config.PreferCfg.documentConfig;
            waitPastePage.pageConfig.cfg.HasGrid = tempConfig.Isgrid;
            waitPastePage.pageConfig.cfg.IH = tempConfig.IH;
            waitPastePage.pageConfig.cfg.IV = tempConfig.IV;
            waitPastePage.pageConfig.cfg.IsAlignUsed = tempConfig.IsAlignUsed;
            waitPastePage.pageConfig.cfg.PointColor = tempConfig.PotColor;
            waitPastePage.pageConfig.cfg.CtxHeight = waitPastePage.Size.H;
            waitPastePage.pageConfig.cfg.CtxWidth = waitPastePage.Size.W;
            // The third argument true is also used when a page is created. Cancelling the dialog
            // ends the paste before anything is added to the project or the tree.
            var pageProperty = new PageProperty(waitPastePage, idx, true);
            if (pageProperty.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            //这样获取到的不一定是编号正确的，应该用waitPastePage中的WINID
            newNo = waitPastePage.WinId;
            // The pasted page goes into the project, marked changed so that Save writes it, as an added page does.
            PrjService.PageSvc.AddWindow(waitPastePage, newNo);
            // Registered with false, the same flag used when a page is added from the menu;
            // RemoveWorkbench uses true.
            Core.HMICore.Ins.ProjectManager.RegisterChangedPage(newNo, false);

            // Inserted in number order under the folder of the type pasted into, using the number
            // the dialog may have changed.
            AddExsitWorkbetchSubNode(waitPastePage, tvwProject, cmsWindowOpt, idx);

            // Shapes from another process or project whose type refuses cross-process paste are
            // dropped before any shape is added.
            if (hmiWindowCopy.ProcessId != currentProcessId || hmiWindowCopy.OpenProjectUUid != OBVITEC.Core.OpenProjectUUIDStorer.OpenProjectUUID)
            {
                hmiWindowCopy.Shapes.RemoveAll((t) => !t.BaseShape.IsAllowCrossProcessPaste());
            }
            // The window came over with an empty shape list; the shapes are rebuilt from the
            // separate list below so each gets the right hook for its origin.
            waitPastePage.shapes.Clear();
            hmiWindowCopy.Shapes.ForEach((shape) =>
            {
                // Shapes copied in this session go through the normal copy hook for the new page
                // number; their public id is restored after the hook and IsPublic is set from it,
                // -1 meaning not public.
                if (currentProcessId == shape.ProcessId && shape.OpenProjectUUid == OBVITEC.Core.OpenProjectUUIDStorer.OpenProjectUUID)
                {
                    var baseShapePublicId = shape.BaseShape.PublicId;
                    shape.BaseShape.OnCopyed(shape.BaseShape, 0, 0, newNo, true);//粘贴之前的操作
                    shape.BaseShape.PublicId = baseShapePublicId;
                    shape.BaseShape.IsPublic = baseShapePublicId != -1;
                }
                else
                {
                    // Shapes from elsewhere are moved to the new page by setting WinNo on the
                    // shape and on the display unit of each selected control, then get the
                    // cross-process hook with 1.
                    shape.BaseShape.WinNo = waitPastePage.WinId;
                    if (shape.BaseShape is UnionShape unionShape)
                    {
                        foreach (var shapeTemp in unionShape.shapes)
                        {
                            if (shapeTemp is BaseSelectedControl baseShapeTemp)
                            {
                                // This return leaves only the current lambda call, so a union with
                                // any member whose Maximum is 0 is left out of the pasted page
                                // entirely.
                                if (baseShapeTemp.Maximum == 0)
                                {
                                    return;
                                }
                                (baseShapeTemp.Property as BaseDisplayUnit).WinNo = waitPastePage.WinId;
                            }
                        }
                    }
                    else if (shape.BaseShape is BaseSelectedControl baseSelectedControl)
                    {
                        // Likewise, a single selected control with Maximum 0 is skipped and not
                        // added to the page.
                        if (baseSelectedControl.Maximum == 0)
                        {
                            return;
                        }
                        if (baseSelectedControl.Property is BaseDisplayUnit baseDisplayUnit)
                        {
                            baseDisplayUnit.WinNo = waitPastePage.WinId;
                        }
                    }
                    shape.BaseShape.OnCrossProcessCopyed(shape, 1);
                }
                // Shapes reach the page in clipboard order, after their hooks have run.
                waitPastePage.shapes.Add(shape.BaseShape);
            });

            // 处理公共图形
            if (idx == 0)
            { 
                // The shared shapes are read from the first user window; a project without one has none.
                var commonWindow = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserWindow);
                // commonShapeList is null when the project has no user window, and empty when its
                // first user window has no public shapes; both cases add nothing.
                var commonShapeList = commonWindow.FirstOrDefault()?.shapes.Where(t => t.IsPublic);
                if (commonShapeList != null && commonShapeList.Count() > 0)
                {
                    // 将共享图形添加到新页面中
                    foreach (var shape in commonShapeList)
                    {
                        // Each shared shape is deep-cloned so the source page keeps its own; the
                        // copy hook renumbers the clone for the new page and the public id is
                        // restored afterwards, keeping it in the same shared group.
                        var shapeTemp = OBVITEC.Core.Tool.ObjectClone.DeepClone(shape);
                        var publicId = shapeTemp.PublicId;
                        shapeTemp.OnCopyed(shapeTemp, 0, 0, newNo, false);
                        shapeTemp.IsPublic = true;
                        shapeTemp.PublicId = publicId;
                        waitPastePage.shapes.Add(shapeTemp);
                    }
                    // Registers the public shapes of the pasted page, the shared clones just added
                    // and any public copied shapes, with the common-shape store.
                    ProjectControl.Instance.ProjectPagesControl.AddCommonShapes(waitPastePage.shapes.Where(t => t.IsPublic).ToList());
                }
            }

            //显示
            var doc = new MainWin.WorkbenchFrm(waitPastePage.WinId);
            // The document is created here directly, not through GetWorkbenchByHmiWin, so the
            // page's canvas config is not copied onto the editor as CreateNewWorkbench does.
            doc.Text = waitPastePage.WinName;
            var btnch = doc;
            Core.HMICore.Ins.Frame.IMainForm.AddDoc(btnch, true);
            btnch.SetUnitsData(waitPastePage);
            // Binds the page-property event and batch copy, sets the application title and
            // refreshes the view.
            SetAppTitle(waitPastePage, btnch);

            // The outline is refreshed first; the address handler then receives every shape of the
            // pasted page.
            UndoRedoMgr.RefreshOutLineEvent.Invoke();
            OBVITEC.Tool.GlobalAction.Ins.AddShapeAddrsHandler?.Invoke(waitPastePage.shapes);
        }

        /// <summary>
        /// 粘贴图形, 处理通讯连接情况
        /// </summary>
        private void ReUpdataChannel(DataVarInfo dataVarInfo, List<SimpleChannel> ContAddrChanel)
        {
            if (dataVarInfo == null || ContAddrChanel.Count == 0) return;

            var outDevRegInfo = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(dataVarInfo.DBId, dataVarInfo.RegType);
            var curDataType = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), outDevRegInfo.DataType);

            var commondtype = string.Empty;
            var tempvar = BaseVar.Clone(dataVarInfo) as Hmi.Project.Var.DataVarInfo;
            if (tempvar != null)
            {
                commondtype = ProjectControl.Instance.ProjectDeviceControl.GetRegName(tempvar);
            }
            else
            {
                commondtype = ProjectControl.Instance.ProjectDeviceControl.GetRegName(ContAddrChanel[0].ChannelVarId.VarInfo);
            }
            for (var i = 0; i < ContAddrChanel.Count; i++)
            {
                if (i > 0)
                {

                    var type = ContAddrChanel[i - 1].ChannelVarId.VarInfo.DataType;
                    int step;
                    if (type == 32)
                    {
                        step = ContAddrChanel[i - 1].ChannelVarId.VarInfo.Count / 2;
                    }
                    else
                    {
                        step = type / (short)curDataType;
                    }
                    var tempAddr = ContAddrChanel[i - 1].ChannelVarId.VarInfo.Addr + step;
                    if (tempAddr > outDevRegInfo.GetAddrMax(true))
                        tempAddr = (int)outDevRegInfo.GetAddrMax(true);
                    ContAddrChanel[i].ChannelVarId.VarInfo.Addr = tempAddr;
                    ContAddrChanel[i].Addr = commondtype + ContAddrChanel[i].ChannelVarId.VarInfo.Addr;
                }
                else
                {
                    ContAddrChanel[i].ChannelVarId.VarInfo = BaseVar.Clone(dataVarInfo) as Hmi.Project.Var.DataVarInfo;

                    ContAddrChanel[i].Addr = commondtype + dataVarInfo.Addr;
                }

            }

        }
        /// <summary>
        ///  获取字符串中的数字
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>返回获取的字符串数字</returns>
        public int GetIntInString(string str)
        {
            // Deletes every run of non-digits and parses what is left, so "D100W2" gives 1002.
            // Null or empty input gives -1; a string with no digits leaves an empty string, and
            // int.Parse throws on that, as it does when the digits exceed the int range.
            int strInt = -1;
            if (!string.IsNullOrEmpty(str))
            {
                strInt = int.Parse(System.Text.RegularExpressions.Regex.Replace(str, @"[^0-9]+", ""));
            }

            return strInt;
        }
        /// <summary>
        /// 获取DataSimple 处理DataSimple类型数据
        /// 返回 true 表示相应变量或者易失数据已经存在
        /// 返回 false 表示可能通信遭到了移除或者修改 在主工程中对相应变量进行了重置
        /// </summary>
        /// <param name="dataVarIdRef"></param>
        private bool HandleDataSimpleDatavar(DataVarIdRef dataVarIdRef)
        {
            bool Isthere = true;
            int winNo = 0;
            string ctrlName = "DataSimple";
            bool isCrossProcess = true;
            if (dataVarIdRef.IsEmpty) { return false; };
            if (dataVarIdRef.VarInfo.UsedLabelType != LabelUsedType.None)//标签
            {
                DataVarLabel dataVarLabel;
                if (dataVarIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                else
                {
                    dataVarLabel = ProjectControl.Instance.ProjectPortVarControl.GetSystemLabelByName(dataVarIdRef.VarInfo.UsedLabelName);
                }
                if (dataVarLabel == null)
                {
                    dataVarIdRef.VarInfo.UsedLabelName = string.Empty;
                    dataVarIdRef.VarInfo.UsedLabelType = LabelUsedType.None;
                }
            }
            var prjDevList = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
            var prjDev = prjDevList.Find(x =>
            {
                if (isCrossProcess)
                {
                    return x.DbID == dataVarIdRef.VarInfo.DBId;
                }
                else
                {
                    return x.ID == dataVarIdRef.VarInfo.DevId;
                }
            });

            //处理不存在DataBase关联变量
            if (prjDev == null)
            {
                VarDataTypes curDataType = (VarDataTypes)dataVarIdRef.VarInfo.DataType;
                switch (curDataType)
                {
                    case VarDataTypes.Bit:
                        dataVarIdRef.VarInfo = DataVarInfo.BitVar(0, 0, -1, true);
                        break;
                    case VarDataTypes.Word:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.DWord:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.Float:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.DDWord:
                        dataVarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        break;
                    case VarDataTypes.String:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                    case VarDataTypes.Words:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                    case VarDataTypes.DWords:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                    case VarDataTypes.DDWords:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                    case VarDataTypes.Bytes:
                        dataVarIdRef.VarInfo = DataVarInfo.StringVar(0);
                        break;
                }
                Isthere = false;
            }
            else//处理存在DataBase关联变量
            {
                dataVarIdRef.VarInfo.DevId = (short)prjDev.ID;
                dataVarIdRef.VarInfo.StaNo = prjDev.StaNo;
                Isthere = true;
            }
            dataVarIdRef.VarInfo.WinNo = (ushort)winNo;
            dataVarIdRef.VarInfo.CtrlName = ctrlName;
            //远程变量处理
            if (dataVarIdRef.VarInfo.OffsetDataVar != null)
            {
                dataVarIdRef.VarInfo.OffsetDataVar.WinNo = (ushort)winNo;
                dataVarIdRef.VarInfo.OffsetDataVar.CtrlName = ctrlName;
            }
            return Isthere;
        }
        private void GetDataSimpleVarsAndHandle(object property)
        {
            if (property == null)
                return;
            Type type = property.GetType();
            PropertyInfo[] propertyInfos = type.GetProperties();

            if (property.GetType() == typeof(DataVarIdRef))
            {
                var property1 = property as DataVarIdRef;
                HandleDataSimpleDatavar(property1);
            }
            else if (property.GetType() == typeof(DataVarIdRef[]))
            {
                var propertyarray = property as DataVarIdRef[];
                foreach (var item in propertyarray)
                {
                    HandleDataSimpleDatavar(item);
                }
            }
            else if (property.GetType() == typeof(TrigRegVar) || property.GetType() == typeof(TrigByteVar))
            {
                var trigVar = property as Hmi.Project.Var.Trig.TrigVar;
                HandleDataSimpleDatavar(trigVar.VarIdRef);
            }
            else
            {
                if (propertyInfos == null || propertyInfos.Length == 0)
                {
                    return;
                }
                foreach (var pro in propertyInfos)
                {
                    if (pro.PropertyType.IsPrimitive || pro.PropertyType.IsEnum || pro.PropertyType == typeof(string) || pro.PropertyType.IsNotPublic)
                    {
                        continue;
                    }
                    if (pro.PropertyType.IsClass)
                    {
                        if (pro.PropertyType.IsArray || pro.PropertyType.Name == typeof(List<>).Name || typeof(IEnumerable).IsAssignableFrom(pro.PropertyType))
                        {
                            var propertyvalue = pro.GetValue(property);
                            if (propertyvalue == null)
                                continue;
                            var enumProperty = propertyvalue as IEnumerable;
                            if (enumProperty == null)
                                continue;
                            foreach (var item in enumProperty)
                            {
                                GetDataSimpleVarsAndHandle(item);
                            }
                        }
                        else
                        {
                            var propertyvalue = pro.GetValue(property);
                            GetDataSimpleVarsAndHandle(propertyvalue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // Acts on the node selected by mouse-down; folder and macro nodes return at once.
            var selectedNode = tvwProject.SelectedNode;
            if (selectedNode.Tag == null || !(selectedNode.Tag is HMIWindow)) return;
            var tempWin = selectedNode.Tag as HMIWindow;

            // The open editor is looked up by the page's name, the same key used when documents
            // are created.
            var doc = UIHelper.Ins.Frame.IMainForm.FindDoc(tempWin.WinName) as WorkbenchFrm;
            HMIApp.Ins.Core.Frame.IMainForm.CloseDoc(doc);

            // Once no workbench is current after the close, the project menus that need an open
            // page are disabled.
            if (Core.HMICore.Ins.CurWorkbech == null)
            {
                MenuMgr.DisableMenuPrj();
            }
        }

        /// <summary>
        /// 树菜单[添加]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 添加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adding works only on a page-type folder; for any other node idx is -1 and nothing
            // happens.
            TreeNode selectNode = tvwProject.SelectedNode;
            int idx = GetHmiWinStyleNode(selectNode);
            if (idx == -1) return;

            // CreateNewHmiWin shows the property dialog, adds the page to the project and the
            // tree, and gives null on no free number or a cancelled dialog.
            HMIWindow newHmiWin = CreateNewHmiWin(tvwProject, cmsWindowOpt, idx);
            if (newHmiWin == null)
                return;
            // The folder is expanded so the new page node shows, when it has children.
            if (selectNode.Nodes.Count > 0)
            {
                if (!selectNode.IsExpanded)
                {
                    selectNode.Expand();
                }
            }
            // Opens and activates the editor for the new page, creating it because no document
            // with that name is open yet.
            GetWorkbenchByHmiWin(newHmiWin);
            // Marks the new page changed so that Save writes it, then enables the project menus.
            Core.HMICore.Ins.ProjectManager.RegisterChangedPage(newHmiWin.WinId, false);
            MenuMgr.EnableMenuPrj();

            //使用页面大纲
            var frm = Core.HMICore.Ins.Frame.IMainForm.GetWin<IWinOutLine>("");
            // The outline panel shows the new page's shapes, which for a user page are the shared
            // shapes copied in by CreateNewHmiWin.
            frm.UpdateOutLine(newHmiWin.shapes);
        }

        /// <summary>
        /// 树节点左击选择回调处理函数
        /// </summary>
        /// <param name="node"></param>
        private void LeftClickSelectNodeHandler(TreeNode node)
        {
            // A left click on a page node opens or activates its editor; any other node does
            // nothing here.
            if (node.Tag == null || !(node.Tag is HMIWindow)) return;
            var tempWin = node.Tag as HMIWindow;
            // GetWorkbenchByHmiWin also copies the editor's canvas config back into the page and
            // sets the title.
            var doc = GetWorkbenchByHmiWin(tempWin);

            UndoRedoMgr.RefreshOutLineEvent.Invoke();
            MenuMgr.EnableMenuPrj();
        }

        /// <summary>
        /// 树节点右击选择回调处理函数
        /// </summary>
        /// <param name="node"></param>
        private void RightClickSelectNodeHandler(TreeNode node)
        {
            // Folder nodes: the paste item is shown only when the page on the clipboard has a
            // number inside this folder type's range. The type is found by matching the node text
            // against the PageTypeInfos names.
            if (node.Tag == null || !(node.Tag is HMIWindow))
            {
                if (!Clipboard.ContainsData(copyHMIWindowFormat.Name))
                    return;
                var data = Clipboard.GetDataObject();
                if (data == null) return;
                var tempWinCopy = data.GetData(copyHMIWindowFormat.Name);
                var tempHmiWinCopy = tempWinCopy as HMIWindowCopyClass;

                if (tempHmiWinCopy == null) return;
                var pageTypeIdx =
                    PageTypeInfos.ToList().FindIndex(t => t.name == node.Text);
                if (pageTypeIdx < 0 || pageTypeIdx >= PageTypeInfos.Length)
                    return;

                // A type's range runs from its offset to one below the next type's offset; with
                // offsets 1 and 5001, numbers 1 to 5000 qualify.
                var rangeLowerLimit = PageTypeInfos[pageTypeIdx].offset;
                var rangeUpperLimit = PageTypeInfos[pageTypeIdx + 1].offset - 1;

                btnPastePage.Visible = tempHmiWinCopy.HMIWindow.WinId >= rangeLowerLimit && tempHmiWinCopy.HMIWindow.WinId <= rangeUpperLimit;
                return;
            }
            var tempWin = node.Tag as HMIWindow;
            // Page nodes: the node and its window are remembered for the properties item, which
            // edits HmiWin, and Close is shown only when the page has an open document.
            selNode = tvwProject.SelectedNode;
            HmiWin = tempWin;
            btnClosePage.Visible = Core.HMICore.Ins.Frame.IMainForm.FindDoc(tempWin.WinName) != null;
        }

        /// <summary>
        /// 树菜单[删除]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only page nodes can be deleted; folder and macro nodes return here.
            TreeNode node = tvwProject.SelectedNode;
            if (node == null || node.Tag == null || !(node.Tag is HMIWindow))
                return;

            // RemoveWin refuses the start page and pages still used by controls; the edit and
            // compile handlers below run whether or not it removed anything.
            var no = (node.Tag as HMIWindow).WinId;
            RemoveWin(no);
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 树节点[属性]菜单触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = tvwProject.SelectedNode;
            // The page's folder gives the type index, and HmiWin was set by the right click that
            // opened this menu.
            int idx = GetHmiWinStyleNode(node.Parent);
            if (idx == -1) return;
            PageProperty page = new PageProperty(HmiWin, idx, false);
            if (page.ShowDialog() == DialogResult.OK)
            {
                // Only the node text is updated after OK; number changes made in the dialog are
                // not reflected in the node's position.
                node.Text = HmiWin.WinName;
            }
        }

        /// <summary>
        /// 工程名[属性]树节点菜单触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsProjectProperty_Click(object sender, EventArgs e)
        {
            // Runs a MenuClick method on a type in another assembly, found by name through
            // reflection, with the selected node as sender and empty event arguments.
            Core.Tool.ReflectHelper.RunRfectMethod("Hmi.Units.Component", "Hmi.Units.Component.SysSetCmd", "MenuClick", tvwProject.SelectedNode, EventArgs.Empty);
        }

        /// <summary>
        /// 树节点鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewProject_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting on mouse-down keeps SelectedNode in step with the node under the cursor
            // for any context menu that opens afterwards.
            TreeNode node = tvwProject.GetNodeAt(e.Location);
            if (node == null) return;
            //设置选中
            tvwProject.SelectedNode = node;

            // Right and left clicks have their own handlers; other buttons only change the
            // selection.
            switch (e.Button)
            {
                case MouseButtons.Right:
                    RightClickSelectNodeHandler(node);
                    break;
                case MouseButtons.Left:
                    LeftClickSelectNodeHandler(node);
                    break;
            }
            // For a macro file node under the header or source group of the function-block folder,
            // encrypt and decrypt are enabled to match the macro's state.
            if (node.Parent != null)
            {
                if (node.Parent.Text == LanguageHelper.Ins.GetValueFromText("头文件") || node.Parent.Text == LanguageHelper.Ins.GetValueFromText("源文件"))
                {
                    // The group's index is the macro type: 0 for the header group, 1 for the
                    // source group, in the order InitialMacros adds them.
                    int sourceType = node.Parent.Index;
                    if (node.Parent.Parent != null && node.Parent.Parent.Text == LanguageHelper.Ins.GetValueFromText("函数功能块"))
                    {
                        var curmacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(node.Text, sourceType);
                        if (curmacro != null)
                        {
                            btnMacroEncrypt.Enabled = !curmacro.IsEncrypt;
                            btnMacroDecrypt.Enabled = curmacro.IsEncrypt;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 树节点双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewProject_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            Point pt = new Point(e.X, e.Y);
            TreeNode node = tvwProject.GetNodeAt(e.Location);
            if (node == null)
                return;
            //设置选中
            tvwProject.SelectedNode = node;
            // Macro nodes open the function-block editor; page nodes then open the property
            // dialog; other nodes only enable the project menus.
            DoubleClickSelectNodeHandler(node);
            HMIWindow tempWin = node.Tag as HMIWindow;

            MenuMgr.EnableMenuPrj();
            if (tempWin == null)
                return;

            // The type index comes from the page number, not from the tree position; the dialog is
            // disposed once closed.
            using (var page = new PageProperty(tempWin, PrjPageSvc.GetPageTypeIdx(tempWin.WinId), false))
            {
                page.ShowDialog();
            }
        }

        /// <summary>
        /// 树节点双击回调函数
        /// </summary>
        /// <param name="node"></param>
        private void DoubleClickSelectNodeHandler(TreeNode node)
        {
            if (node == null || node.Parent == null) return;

            // A parent other than the two groups leaves type 0, so a header macro with the node's
            // text is looked up and nothing opens when none exists.
            int macroType = 0;

            if (node.Parent.Text == LanguageHelper.Ins.GetValueFromText("头文件"))
            {
                macroType = 0;
            }
            else if (node.Parent.Text == LanguageHelper.Ins.GetValueFromText("源文件"))
            {
                macroType = 1;
            }
            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(node.Text, macroType);

            if (curMacro == null)
                return;
            // Opens the function-block editor on the macro found; nothing is done with its result
            // here.
            using (var functionBlockForm = new FunctionBlockForm(curMacro))
            {
                functionBlockForm.ShowDialog();
            }
        }

        /// <summary>
        /// 树节点双击事件, 打开库窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewProject_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            // Library nodes are recognised by their translated texts, the same texts
            // InitialSourceLibrary gives them, so the two places must stay in step.
            string lgStrTag = LanguageHelper.Ins.GetValueFromText("标签多语言");
            string varLabelStoreNodeTag = LanguageHelper.Ins.GetValueFromText("地址标签库");
            string varResStoreNodeTag = LanguageHelper.Ins.GetValueFromText("资源素材库");
            string varSoundResStoreNodeTag = LanguageHelper.Ins.GetValueFromText("音频资源库");

            if (string.Equals(lgStrTag, node.Text))
            {
                using (StringStatusForm stringFrm = new StringStatusForm())
                {
                    stringFrm.ShowDialog();
                }
            }
            else if (string.Equals(varLabelStoreNodeTag, node.Text))
            {
                using (Units.CommUI.SettingForms.SetAddress.LabelForm.VarLabelStore labelStoreFrm = new Units.CommUI.SettingForms.SetAddress.LabelForm.VarLabelStore(true))
                {
                    labelStoreFrm.ShowDialog();
                }
            }
            else if (string.Equals(varResStoreNodeTag, node.Text))
            {
                using (ResourceForm frm = new ResourceForm(null, true))
                {
                    frm.ShowDialog();
                }
            }
            else if (string.Equals(varSoundResStoreNodeTag, node.Text))
            {
                // The cast picks the constructor taking a ResIdRef, which a bare null could not
                // choose between overloads.
                using (SoundResourceForm frm = new SoundResourceForm((ResIdRef)null))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 关闭窗体时隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectWindowFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unchecks the panel's entry in the View menu and cancels the close so the panel
                // is only hidden; an exception from the menu lookup is swallowed, and the close
                // then goes ahead.
                MenuParser.Ins.ViewMenu[LanguageHelper.Ins.GetValueFromText("工程树")].Checked = false;
                e.Cancel = true;
                this.Hide();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 函数快功能
        /// <summary>
        /// 函数块功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFunctionBlock_Click(object sender, EventArgs e)
        {
            // Opens the function-block form with no macro.
            using (var newForm = new FunctionBlockForm(null))
            {
                newForm.ShowDialog();
            }
        }


        #endregion

        #region 工程树节属性页面菜单事件

        /// <summary>
        /// 属性菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MacroProperty_Click(object sender, EventArgs e)
        {
            // Properties and copy change no macro in the project, so unlike add, delete, cut and
            // paste they do not invoke the edit and compile handlers.
            this.BtnMacroProperty_Click();
        }

        /// <summary>
        /// 添加页面, 属性页面和待创建的都是调用函数块属性页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MacroAdd_Click(object sender, EventArgs e)
        {
            // Public so other code can trigger adding a macro to the selected group, with the same
            // edit and compile notifications as the menu.
            this.BtnMacroAdd_Click();
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 删除页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MacroDelete_Click(object sender, EventArgs e)
        {
            this.BtnMacroDelete_Click();
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 复制页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MacroCopy_Click(object sender, EventArgs e)
        {
            this.BtnMacroCopy_Click();
        }

        /// <summary>
        /// 剪切页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MacroCut_Click(object sender, EventArgs e)
        {
            this.BtnMacroCut_Click();
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 粘贴页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MacroPaste_Click(object sender, EventArgs e)
        {
            this.BtnMacroPaste_Click();
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        private void BtnMacroEncrypt_Click(object sender, EventArgs e)
        {
            // Needs a macro file node; its parent group's index gives the macro type, 0 for header
            // and 1 for source.
            if (tvwProject.SelectedNode == null || tvwProject.SelectedNode.Parent == null)
                return;
            var selectedNode = tvwProject.SelectedNode;
            int sourceType = selectedNode.Parent.Index;
            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(selectedNode.Text, sourceType);
            using (var macroEncryptForm = new MacroEncryptForm(curMacro, true))
            {
                if (macroEncryptForm.ShowDialog() == DialogResult.OK)
                {
                    // On OK the password entered in the dialog is stored on the macro.
                    curMacro.Password = macroEncryptForm.Password;

                    //重新计算图片
                    selectedNode.ImageIndex += 2;
                    // Adding 2 moves the icon from the plain header or source image (19, 20) to
                    // the encrypted one (21, 22) in InitNodeImage's order.
                    selectedNode.SelectedImageIndex += 2;
                }
            }

        }

        private void BtnMacroDecrypt_Click(object sender, EventArgs e)
        {
            if (tvwProject.SelectedNode == null || tvwProject.SelectedNode.Parent == null)
                return;
            var selectedNode = tvwProject.SelectedNode;

            int sourceType = selectedNode.Parent.Index;
            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(selectedNode.Text, sourceType);
            using (var macroEncryptForm = new MacroEncryptForm(curMacro, false))
            {
                if (macroEncryptForm.ShowDialog() == DialogResult.OK)
                {
                    // On OK the password is cleared, and subtracting 2 turns the icon back from
                    // encrypted (21, 22) to plain (19, 20).
                    curMacro.Password = null;

                    //重新计算图片
                    selectedNode.ImageIndex -= 2;
                    selectedNode.SelectedImageIndex -= 2;
                }
            }

        }


        #endregion

        #region 工程树面板方法

        /// <summary>
        /// 允许粘贴
        /// </summary>
        /// <param name="markPaste"></param>
        private void AllowPaste(bool markPaste)
        {
            // Called after a page copy; it also invokes the edit and compile handlers with true.
            btnPastePage.Visible = markPaste;
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 更新工程树节点信息. 包括回答名称和编号
        /// </summary>
        /// <param name="win"></param>
        public void UpdateTreeNode(HMIWindow win)
        {
            // Maps the page number to a type index; -1, or an index not below the root's child
            // count, leaves the tree untouched.
            var nodeIdx = PrjPageSvc.GetPageTypeIdx(win.WinId);
            if (nodeIdx == -1 || nodeIdx >= tvwProject.Nodes[0].Nodes.Count)
                return;

            foreach (TreeNode node in tvwProject.Nodes[0].Nodes[nodeIdx].Nodes)
            {
                var tempWin = node.Tag as HMIWindow;
                if (tempWin == null)
                { }
                else if (tempWin.WinId == win.WinId)
                {
                    // Renames only a node whose window has the same number, and only when its text
                    // differs.
                    if (node.Text != win.WinName)
                        node.Text = win.WinName;
                }
            }
        }

        /// <summary>
        /// 移除窗体
        /// </summary>
        /// <param name="winId"></param>
        public void RemoveWindow(int winId)
        {
            // Forced removal: a start page is replaced by another user page and control usages do
            // not block it; the editor is closed only when the node was removed.
            if (RemoveWinNode(winId, true))
            {
                RemoveWorkbench(winId);
                MenuMgr.DisableMenuPrj();
            }
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }
        /// <summary>
        /// 添加窗体
        /// </summary>
        /// <param name="win"></param>
        public void InsertWindow(HMIWindow win)
        {
            if (win == null)
                return;
            // Adds the window to the project, marks it changed so Save writes it, then inserts its
            // node under the folder for its WinType.
            ProjectControl.Instance.ProjectPagesControl.AddWindow(win, win.WinId);
            Hmi.Project.ProjectManager.Ins.RegisterChangedPage(win.WinId, false);
            AddExsitWorkbetchSubNode(win, tvwProject, cmsWindowOpt, (int)win.WinType);
            GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            GlobalAction.Ins.OnComplieHandler?.Invoke(true);
        }

        /// <summary>
        /// 更新函数页面
        /// </summary>
        /// <param name="key"></param>
        /// <param name="macro"></param>
        /// <param name="type"></param>
        public void UpdateFunction(string key, PrjMacro macro, int type)
        {
            // Adds the macro to the project, then a node under the header (type 0) or source (type
            // 1) group of the function-block folder, found by its translated text.
            ProjectControl.Instance.ProjectMacrosControl.AddMacro(key, macro, type);
            foreach (TreeNode node in tvwProject.Nodes[0].Nodes)
            {
                if (node.Text == LanguageHelper.Ins.GetValueFromText("函数功能块"))
                {
                    TreeNode tempnode = node.Nodes[type].Nodes.Add(key);
                    // Icon 19 or 20 is the unencrypted image; the folder is then fully expanded.
                    AddNodeProperty(tempnode, type + 19, cmsMacroOpt);
                    node.ExpandAll();
                    break;
                }
            }

        }

        /// <summary>
        /// 移除函数页面
        /// </summary>
        /// <param name="macroName"></param>
        /// <param name="type"></param>
        public void RemoveFunction(string macroName, int type)
        {
            // Removes the macro from the project, then the first node with that text in the
            // matching group.
            ProjectControl.Instance.ProjectMacrosControl.RemoveMacro(macroName, type);

            foreach (TreeNode node in tvwProject.Nodes[0].Nodes)
            {
                if (node.Text == LanguageHelper.Ins.GetValueFromText("函数功能块"))
                {
                    foreach (TreeNode childNode in node.Nodes[type].Nodes)
                    {
                        if (childNode.Text == macroName)
                        {
                            childNode.Remove();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 更新工程库
        /// </summary>
        public void UpdatePrjLibrary()
        {
            // Rebuilds the library nodes, so a change of the VOICE feature shows or hides the
            // audio library entry.
            InitialSourceLibrary();
            var isShow = ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.MACROS);
            isShow = false;
            this.cmsFunctionBlock.Items[1].Visible = isShow;
            this.cmsFunctionBlock.Items[2].Visible = isShow;
        }

        /// <summary>
        /// Depth-first search below parent for a node whose text equals text exactly, returning the
        /// first match in tree order; null or empty text gives null.
        /// </summary>
        private TreeNode GetNode(TreeNode parent, string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            foreach (TreeNode node in parent.Nodes)
            {
                if (node.Text == text)
                {
                    return node;
                }
                if (parent.Nodes.Count > 0)
                {
                    TreeNode selNode = GetNode(node, text);
                    if (selNode != null)
                    {
                        return selNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 打开画板
        /// </summary>
        /// <param name="winId"></param>
        private void InitWorkBenchFrm(int winId)
        {
            // Creates an editor for the page number only when no document with that page's name is
            // open; an existing document is left as it is and not activated.
            var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winId);
            if (win == null)
                return;

            var doc = Core.HMICore.Ins.Frame.IMainForm.FindDoc(win.WinName) as WorkbenchFrm;
            if (doc == null)
            {
                doc = CreateNewWorkbench(win);
            }
        }

        private void SelectedWindowChanged(string winName)
        {
            var wins = Core.HMICore.Ins.Frame.IMainForm.GetMainDocs();
            foreach (var win in wins)
            {
                if (win != Core.HMICore.Ins.Frame.IMainForm.CurActiveDoc && win is WorkbenchFrm)
                {

                }
            }
            // Selects the tree node whose text equals the window name; when found and a workbench
            // is active, its menu-enable event gets the currently selected shapes.
            var node = GetNode(this.tvwProject.Nodes[0], winName);
            if (node != null)
            {
                this.tvwProject.SelectedNode = node;

                if (Core.HMICore.Ins.Frame.IMainForm.CurActiveDoc is WorkbenchFrm)
                {
                    (Core.HMICore.Ins.Frame.IMainForm.CurActiveDoc as WorkbenchFrm).OBVITEC.ObvitecCore.ObvitecEvent.MenuEnableEvent?.Invoke((Core.HMICore.Ins.Frame.IMainForm.CurActiveDoc as WorkbenchFrm).OBVITEC.ObvitecCore.GetSelectShapes());
                }
            }
        }

        /// <summary>
        /// 自定义工程树改写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewProject_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Draws only the text part (OwnerDrawText); nodes with no bounds are skipped.
            if (e.Node == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            Brush b = SystemBrushes.Control;//树背景
            Color color = SystemColors.WindowText;
            // Nodes drawn in the selected state get the system highlight colours; the light-grey
            // branch covers the SelectedNode when the draw state does not report it as selected.
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                //被选择了
                b = SystemBrushes.Highlight;
                color = SystemColors.HighlightText;
            }
            else if (tvwProject.SelectedNode != null &&
                tvwProject.SelectedNode == e.Node)
            {
                //高显
                b = Brushes.LightGray;
                color = SystemColors.HotTrack;
            }


            e.Graphics.FillRectangle(b, e.Bounds);

            Font textFont;
            // A node's own font takes priority over the tree font.
            if (e.Node.NodeFont != null)
            {
                textFont = e.Node.NodeFont;
            }
            else
            {
                textFont = tvwProject.Font;
            }
            // Text is drawn 3 pixels below the top of the bounds; NoPrefix keeps an ampersand in a
            // page name from turning into an underline.
            Point p = new Point(e.Bounds.Left, e.Bounds.Top + 3);
            TextRenderer.DrawText(e.Graphics, e.Node.Text,
           textFont, p, color, TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// 解决嵌套界面背景透明问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which has Windows paint the form and all its
                // children bottom to top with double buffering.
                parms.ExStyle |= 0x02000000;   // 禁止重绘父控件覆盖问题
                return parms;
            }
        }

        /// <summary>
        /// 配置服务端的按钮时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 配置服务端ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ServerConfigForm scf = new ServerConfigForm(UIHelper.Ins.Project.Macros.MacroServers);
            scf.ShowDialog();
        }

        /// <summary>
        /// 配置客户端的按钮时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 配置客户端ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClientConfigForm ccf = new ClientConfigForm(UIHelper.Ins.Project.Macros.MacroClients);
            ccf.ShowDialog();
        }
        private void SetLocalIPForm()
        {
            // Edits the project's network parameters; on OK they are saved and the status-bar IP
            // display is refreshed from the saved values.
            using (var frm = new Hmi.UI.Forms.General.NewProject.Prj.LocalIPSetFrm(Hmi.Project.Control.ProjectControl.Instance.ProjectDeviceControl.GetNetParam()))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Project.Control.ProjectControl.Instance.ProjectDeviceControl.SetNetParam(frm.NetParam);
                    //更新任务栏中IP信息
                    HMIApp.Ins.Core.Frame.IMainForm.IPAddrShown(true, ProjectControl.Instance.ProjectDeviceControl.GetNetParam().IsAuto, ProjectControl.Instance.ProjectDeviceControl.GetNetParam().IpAddr);
                }
            }
        }

        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, which include the icon list and every context
            // menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the icon list, the menus with their items, and the tree with
        /// owner-drawn text and its mouse and draw handlers; some item handlers are attached here
        /// and others in RegisterTreeViewBtnEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectWindowFrm));
            this.ImgLstIcon = new System.Windows.Forms.ImageList(this.components);
            this.cmsWindowNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPastePage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsWindowOpt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnCopyPage = new System.Windows.Forms.ToolStripMenuItem();
            this.btndelPage = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClosePage = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPropertyPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpProject = new System.Windows.Forms.TableLayoutPanel();
            this.tvwProject = new Hmi.UI.Widget.Control.DoubleBufferListView();
            this.cmsMacroOpt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MacroCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MacroCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MacroDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMacroEncrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMacroDecrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.MacroProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsProjectProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMacroNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnMacroAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMacroPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsFunctionBlock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnFunctionBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.配置服务端ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.配置客户端ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsWindowNew.SuspendLayout();
            this.cmsWindowOpt.SuspendLayout();
            this.tlpProject.SuspendLayout();
            this.cmsMacroOpt.SuspendLayout();
            this.cmsProject.SuspendLayout();
            this.cmsMacroNew.SuspendLayout();
            this.cmsFunctionBlock.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImgLstIcon
            // 
            this.ImgLstIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImgLstIcon.ImageSize = new System.Drawing.Size(16, 16);
            this.ImgLstIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cmsWindowNew
            // 
            this.cmsWindowNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加ToolStripMenuItem,
            this.btnPastePage});
            this.cmsWindowNew.Name = "winContextMenuStrip";
            this.cmsWindowNew.Size = new System.Drawing.Size(101, 48);
            // 
            // 添加ToolStripMenuItem
            // 
            this.添加ToolStripMenuItem.Name = "添加ToolStripMenuItem";
            this.添加ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.添加ToolStripMenuItem.Text = "添加";
            this.添加ToolStripMenuItem.Click += new System.EventHandler(this.添加ToolStripMenuItem_Click);
            // 
            // btnPastePage
            // 
            this.btnPastePage.Name = "btnPastePage";
            this.btnPastePage.Size = new System.Drawing.Size(100, 22);
            this.btnPastePage.Text = "粘贴";
            this.btnPastePage.Visible = false;
            // 
            // cmsWindowOpt
            // 
            this.cmsWindowOpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCopyPage,
            this.btndelPage,
            this.btnClosePage,
            this.btnPropertyPage});
            this.cmsWindowOpt.Name = "winNodeMenuStrip";
            this.cmsWindowOpt.Size = new System.Drawing.Size(101, 92);
            // 
            // btnCopyPage
            // 
            this.btnCopyPage.Name = "btnCopyPage";
            this.btnCopyPage.Size = new System.Drawing.Size(100, 22);
            this.btnCopyPage.Text = "复制";
            // 
            // btndelPage
            // 
            this.btndelPage.Name = "btndelPage";
            this.btndelPage.Size = new System.Drawing.Size(100, 22);
            this.btndelPage.Text = "删除";
            this.btndelPage.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // btnClosePage
            // 
            this.btnClosePage.Name = "btnClosePage";
            this.btnClosePage.Size = new System.Drawing.Size(100, 22);
            this.btnClosePage.Text = "关闭";
            // 
            // btnPropertyPage
            // 
            this.btnPropertyPage.Name = "btnPropertyPage";
            this.btnPropertyPage.Size = new System.Drawing.Size(100, 22);
            this.btnPropertyPage.Text = "属性";
            this.btnPropertyPage.Click += new System.EventHandler(this.属性ToolStripMenuItem_Click);
            // 
            // tlpProject
            // 
            this.tlpProject.ColumnCount = 1;
            this.tlpProject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProject.Controls.Add(this.tvwProject, 0, 0);
            this.tlpProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProject.Location = new System.Drawing.Point(0, 0);
            this.tlpProject.Name = "tlpProject";
            this.tlpProject.RowCount = 1;
            this.tlpProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 411F));
            this.tlpProject.Size = new System.Drawing.Size(244, 411);
            this.tlpProject.TabIndex = 11;
            // 
            // tvwProject
            // 
            this.tvwProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwProject.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvwProject.ImageIndex = 0;
            this.tvwProject.ImageList = this.ImgLstIcon;
            this.tvwProject.ItemHeight = 20;
            this.tvwProject.Location = new System.Drawing.Point(3, 3);
            this.tvwProject.Name = "tvwProject";
            this.tvwProject.SelectedImageIndex = 0;
            this.tvwProject.Size = new System.Drawing.Size(238, 405);
            this.tvwProject.TabIndex = 9;
            this.tvwProject.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeViewProject_DrawNode);
            this.tvwProject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeViewProject_MouseDoubleClick);
            this.tvwProject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeViewProject_MouseDown);
            // 
            // cmsMacroOpt
            // 
            this.cmsMacroOpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MacroCut,
            this.MacroCopy,
            this.MacroDelete,
            this.btnMacroEncrypt,
            this.btnMacroDecrypt,
            this.MacroProperty});
            this.cmsMacroOpt.Name = "MacrosNodeStrip";
            this.cmsMacroOpt.Size = new System.Drawing.Size(101, 136);
            // 
            // MacroCut
            // 
            this.MacroCut.Name = "MacroCut";
            this.MacroCut.Size = new System.Drawing.Size(100, 22);
            this.MacroCut.Text = "剪切";
            this.MacroCut.Click += new System.EventHandler(this.MacroCut_Click);
            // 
            // MacroCopy
            // 
            this.MacroCopy.Name = "MacroCopy";
            this.MacroCopy.Size = new System.Drawing.Size(100, 22);
            this.MacroCopy.Text = "复制";
            this.MacroCopy.Click += new System.EventHandler(this.MacroCopy_Click);
            // 
            // MacroDelete
            // 
            this.MacroDelete.Name = "MacroDelete";
            this.MacroDelete.Size = new System.Drawing.Size(100, 22);
            this.MacroDelete.Text = "删除";
            this.MacroDelete.Click += new System.EventHandler(this.MacroDelete_Click);
            // 
            // btnMacroEncrypt
            // 
            this.btnMacroEncrypt.Name = "btnMacroEncrypt";
            this.btnMacroEncrypt.Size = new System.Drawing.Size(100, 22);
            this.btnMacroEncrypt.Text = "加密";
            // 
            // btnMacroDecrypt
            // 
            this.btnMacroDecrypt.Enabled = false;
            this.btnMacroDecrypt.Name = "btnMacroDecrypt";
            this.btnMacroDecrypt.Size = new System.Drawing.Size(100, 22);
            this.btnMacroDecrypt.Text = "解密";
            // 
            // MacroProperty
            // 
            this.MacroProperty.Name = "MacroProperty";
            this.MacroProperty.Size = new System.Drawing.Size(100, 22);
            this.MacroProperty.Text = "属性";
            this.MacroProperty.Click += new System.EventHandler(this.MacroProperty_Click);
            // 
            // cmsProject
            // 
            this.cmsProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProjectProperty});
            this.cmsProject.Name = "cmsProject";
            this.cmsProject.Size = new System.Drawing.Size(101, 26);
            // 
            // tsProjectProperty
            // 
            this.tsProjectProperty.Name = "tsProjectProperty";
            this.tsProjectProperty.Size = new System.Drawing.Size(100, 22);
            this.tsProjectProperty.Text = "属性";
            this.tsProjectProperty.Click += new System.EventHandler(this.TsProjectProperty_Click);
            // 
            // cmsMacroNew
            // 
            this.cmsMacroNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMacroAdd,
            this.btnMacroPaste});
            this.cmsMacroNew.Name = "cmsMacroNew";
            this.cmsMacroNew.Size = new System.Drawing.Size(125, 48);
            // 
            // btnMacroAdd
            // 
            this.btnMacroAdd.Name = "btnMacroAdd";
            this.btnMacroAdd.Size = new System.Drawing.Size(124, 22);
            this.btnMacroAdd.Text = "添加函数";
            // 
            // btnMacroPaste
            // 
            this.btnMacroPaste.Enabled = false;
            this.btnMacroPaste.Name = "btnMacroPaste";
            this.btnMacroPaste.Size = new System.Drawing.Size(124, 22);
            this.btnMacroPaste.Text = "粘贴";
            // 
            // cmsFunctionBlock
            // 
            this.cmsFunctionBlock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFunctionBlock,
            this.配置服务端ToolStripMenuItem1,
            this.配置客户端ToolStripMenuItem1});
            this.cmsFunctionBlock.Name = "cmsFunctionBlock";
            this.cmsFunctionBlock.Size = new System.Drawing.Size(137, 70);
            // 
            // btnFunctionBlock
            // 
            this.btnFunctionBlock.Name = "btnFunctionBlock";
            this.btnFunctionBlock.Size = new System.Drawing.Size(136, 22);
            this.btnFunctionBlock.Text = "属性";
            // 
            // 配置服务端ToolStripMenuItem1
            // 
            this.配置服务端ToolStripMenuItem1.Name = "配置服务端ToolStripMenuItem1";
            this.配置服务端ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.配置服务端ToolStripMenuItem1.Text = "配置服务端";
            // 
            // 配置客户端ToolStripMenuItem1
            // 
            this.配置客户端ToolStripMenuItem1.Name = "配置客户端ToolStripMenuItem1";
            this.配置客户端ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.配置客户端ToolStripMenuItem1.Text = "配置客户端";
            // 
            // ProjectWindowFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 411);
            this.Controls.Add(this.tlpProject);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.Name = "ProjectWindowFrm";
            this.cmsWindowNew.ResumeLayout(false);
            this.cmsWindowOpt.ResumeLayout(false);
            this.tlpProject.ResumeLayout(false);
            this.cmsMacroOpt.ResumeLayout(false);
            this.cmsProject.ResumeLayout(false);
            this.cmsMacroNew.ResumeLayout(false);
            this.cmsFunctionBlock.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region 以下是工程树相关处理方法

        /// <summary>
        /// 工程树根节点名称
        /// </summary>
        private string RootName
        {
            get
            {
                // Falls back to the translated default when no project is loaded or its name is
                // empty.
                if (UIHelper.Ins.Project == null || string.IsNullOrEmpty(UIHelper.Ins.Project.Info.Name))
                    return DefaultRootNodeName;
                return UIHelper.Ins.Project.Info.Name;
            }
        }

        /// <summary>
        /// 获取系统地址标签,从DataBase文件中读取
        /// </summary>
        public Dictionary<string, DataVarLabel> GetSystemLabelFromDataBase()
        {
            // System address labels are read afresh from the project database on each call.
            ProjectDataBase dataBase = new ProjectDataBase();
            return dataBase.GetAllSystemLabels();
        }

        /// <summary>
        /// 初始化工程目录
        /// </summary>
        /// <param name="PrjTree"></param>
        /// <param name="menuStrip"></param>
        public void InitPrjNodes(TreeView PrjTree, ContextMenuStrip menuStrip)
        {
            //初始化样式
            PrjTree.Font = new Font("微软雅黑", 9f);
            // Font, colour and row height are set on each load, overriding the designer's row
            // height of 20.
            PrjTree.ForeColor = ColorTranslator.FromHtml("#424242");
            PrjTree.ItemHeight = 25;
            PrjTree.ImageList = ImgLstIcon;
            // Appends the icons used by every AddNodeProperty call below.
            InitNodeImage();

            //添加工程
            if (rootNode != null)
            {
                // On reload the root is reused: its children are cleared and every open document
                // closed before it takes the current project name.
                rootNode.Nodes.Clear();
                UIHelper.Ins.Frame.IMainForm.CloseAllDocs();
                rootNode.Name = rootNode.Text = this.RootName;
            }
            else
            {
                // First load creates the root with the project icon, 14.
                rootNode = new TreeNode(this.RootName);
                AddNodeProperty(rootNode, 14);
                PrjTree.Nodes.Add(rootNode);
            }
            LanguageHelper.Ins.SetControlLaunguage(cmsProject);

            rootNode.ContextMenuStrip = cmsProject;

            // The two template types are skipped, so their winNodes entries stay null;
            // AddExsitWorkbetchSubNode and GetNodeById check for null before using an entry.
            for (var i = 0; i < winNodes.Length; ++i)
            {
                if (i == (int)PageType.ScreenTemplate || i == (int)PageType.WindowTemplate)
                {
                    continue;
                }
                // A new folder is made for each type on every load, with the type's name; its icon
                // index equals its type index.
                winNodes[i] = new TreeNode(PageTypeInfos[i].name);
                LanguageHelper.Ins.SetControlLaunguage(menuStrip);
                winNodes[i].ContextMenuStrip = menuStrip;
                AddNodeProperty(winNodes[i], i);
                rootNode.Nodes.Add(winNodes[i]);
            }

            // macroNode and libNodes are created once with the form and reused on every load;
            // InitialMacros and InitialSourceLibrary rebuild their children.
            rootNode.Nodes.Add(macroNode);
            // Icon 6 and the function-block menu.
            AddNodeProperty(macroNode, 6, cmsFunctionBlock);

            rootNode.Nodes.Add(libNodes);
        }

        /// <summary>
        /// 初始化子页面目录
        /// </summary>
        /// <param name="PrjTree"></param>
        /// <param name="menuStrip"></param>
        public void InitPrjSubNode(TreeView PrjTree, ContextMenuStrip menuStrip)
        {
            try
            {
                // Without a loaded project the user is told and no pages are added.
                if (UIHelper.Ins.Project == null)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("工程为空"));
                    return;
                }
                // Runs over all six type indexes, the templates included; AddExsitWorkbetchSubNode
                // returns without adding anything for those because their folders are null.
                for (int idx = 0; idx < winNodes.Length; idx++)
                {
                    // Each page of the type is inserted in number order, except page 25900, which
                    // is left off the tree.
                    var winList = PrjService.PageSvc.GetWindow((PageType)idx);
                    foreach (var win in winList)
                    {
                        //工程树不显示子窗体
                        if (win.WinId == 25900)
                        {
                            continue;
                        }
                        AddExsitWorkbetchSubNode(win, PrjTree, menuStrip, idx);
                    }
                    //如果首页没有添加则添加
                    if (idx == 0 && winList.Count == 0)
                    {
                        // Marked as changed, as a page added from the menu, so that Save writes it.
                        var firstWin = CreateNewHmiWin(PrjTree, menuStrip, 0);
                        // Only the first type gets a default page when it has none;
                        // CreateNewHmiWin shows the property dialog, so a cancel leaves the type
                        // empty.
                        if (firstWin != null) Core.HMICore.Ins.ProjectManager.RegisterChangedPage(firstWin.WinId, false);
                    }

                    //默认展开
                    if (idx == 0 && !winNodes[idx].IsExpanded)
                    {
                        // The first type's folder is expanded after its pages are in place.
                        winNodes[idx].ExpandAll();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged only; the tree keeps whatever nodes were added before the
                // error.
                LoggingService.Debug(e.ToString());
            }
        }

        private Size GetWinSize()
        {
            // The project's screen size; it is the default size for every new page.
            return new Size(UIHelper.Ins.Project.Setting.ScreenWidth, UIHelper.Ins.Project.Setting.ScreenHeight);
        }

        public int GetHmiWinStyleNode(TreeNode node)
        {
            // Compares node references, not texts, so only the folder objects held in winNodes
            // match; anything else gives -1.
            for (int idx = 0; idx < winNodes.Length; idx++)
            {
                if (winNodes[idx] == node)
                    return idx;
            }
            return -1;
        }

        /// <summary>
        /// 把已有的对象不创建窗口添加到目录中
        /// </summary>
        /// <param name="hmiWin"></param>
        public void AddExsitWorkbetchSubNode(HMIWindow hmiWin, TreeView PrjTree, ContextMenuStrip menuStrip, int pageType = (int)PageType.PageTypeCount)
        {
            // Without an explicit type, the type comes from the page number; PageTypeCount means
            // no type matched and nothing is added.
            if (pageType == (int)PageType.PageTypeCount)
            {
                pageType = PrjPageSvc.GetPageTypeIdx(hmiWin.WinId);
            }
            if (pageType == (int)PageType.PageTypeCount || winNodes[pageType] == null)
                return;

            //创建子节点
            int index = 0;
            // Finds the first child with a larger page number and inserts before it, keeping the
            // folder sorted by WinId; children 1, 3 and 7 with a new page 5 give index 2.
            foreach (TreeNode child in winNodes[pageType].Nodes)
            {
                var tempHmiWin = child.Tag as HMIWindow;
                if (hmiWin.WinId < tempHmiWin.WinId)
                {
                    break;
                }
                index++;
            }

            TreeNode newNode = new TreeNode(hmiWin.WinName);
            winNodes[pageType].Nodes.Insert(index, newNode);
            // Page icons are 7 plus the type index, the sub-page images that follow the six folder
            // images.
            AddNodeProperty(newNode, 7 + pageType);
            LanguageHelper.Ins.SetControlLaunguage(menuStrip);
            newNode.ContextMenuStrip = menuStrip;
            // The window is kept in Tag, which the click, copy, close and delete handlers read.
            newNode.Tag = hmiWin;
        }

        /// <summary>
        /// 根据窗口获取已经建立的树节点
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public TreeNode GetNodeById(int no)
        {
            // Finds the node by comparing node texts with the name the project holds for that
            // number, so a node whose text differs from the page name is not found.
            int idx = PrjPageSvc.GetPageTypeIdx(no);
            if (idx == -1 || idx == (int)PageType.PageTypeCount)
            {
                return null;
            }
            string tt = ProjectControl.Instance.ProjectPagesControl.GetWinNameByWinNo(no);
            if (!string.IsNullOrEmpty(tt) && winNodes[idx] != null)
            {
                foreach (TreeNode node in winNodes[idx].Nodes)
                {
                    if (node.Text == tt)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 移除页面对应节点
        /// </summary>
        /// <param name="no"></param>
        private bool RemoveWinNode(int no, bool isForce = false)
        {
            // Checks whether the page may go, detaches it from related pages and shapes and
            // removes its node; the page itself stays in the project, and callers run
            // RemoveWorkbench only after a true result.
            var tempWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(no);
            if (tempWin == null)
            {
                return false;
            }

            // The start page: without force it cannot be deleted; with force the first other user
            // page becomes the start page, and removal fails only when no other user page exists.
            if (tempWin.WinId == ProjectControl.Instance.ProjectSettingControl.GetStartPageNo())
            {
                //如果是首页则不允许直接删除
                if (isForce)
                {
                    var pageList = ProjectControl.Instance.ProjectPagesControl.GetWindow(PageType.UserWindow).Where(t => t.WinId != tempWin.WinId).ToList();
                    if (pageList.Count == 0)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("用户页面不能为空"), LanguageHelper.Ins.GetValueFromText("警告"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    ProjectControl.Instance.ProjectSettingControl.SetStartPageNo(pageList[0].WinId);
                }
                else
                {
                    MessageBox.Show($"[{tempWin.WinName}]{LanguageHelper.Ins.GetValueFromText("已设置为启动画面, 无法删除!")}", LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            //控件使用了界面中的画面
            if (tempWin.UsedCtrls.Count > 0)
            {
                // Unforced removal is refused while a control still uses the page. Each recorded
                // use is confirmed by finding a shape with that control name, members of union
                // shapes included, on a page that still exists, so stale entries do not block
                // removal.
                if (!isForce)
                {
                    List<string> messageBoxStr = new List<string>();
                    List<string> titleStr = new List<string>();
                    foreach (var controlPage in tempWin.UsedCtrls)
                    {
                        if (!ProjectControl.Instance.ProjectPagesControl.ContainWin(controlPage.Key))
                            continue;
                        var sh = ProjectControl.Instance.ProjectPagesControl.GetAllWindowBaseShape(controlPage.Key);
                        foreach (var ctrlName in controlPage.Value)
                        {
                            var v = sh.Find(sp =>
                            {
                                if (sp is UnionShape unionShape)
                                {
                                    return unionShape.shapes.FindIndex(t => t.CtrlName == ctrlName) != -1;
                                }
                                return sp.CtrlName == ctrlName;
                            });
                            if (v != null)
                                messageBoxStr.Add(
                                                $"{GetPageType(controlPage.Key)}{controlPage.Key} : {ctrlName}");
                        }
                    }
                    if (messageBoxStr.Count > 0)
                    {
                        MessageBox.Show($"[{tempWin.WinName}]{LanguageHelper.Ins.GetValueFromText("已被控件使用, 无法删除!")}\r\n{string.Join("\r\n", messageBoxStr)}", LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }




            // The page's own template links: it is taken off the usage lists of the top and bottom
            // pages it uses.
            if (tempWin.Tempelement.TopWinId > 0)
            {
                var topWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(tempWin.Tempelement.TopWinId);
                if (topWin != null && topWin.UsedTopWinIds.Contains(tempWin.WinId))
                {
                    topWin.UsedTopWinIds.Remove(tempWin.WinId);
                }

            }
            if (tempWin.Tempelement.BottomWinId > 0)
            {
                var bottomWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(tempWin.Tempelement.BottomWinId);
                if (bottomWin != null && bottomWin.UsedBtmWinIds.Contains(tempWin.WinId))
                {
                    bottomWin.UsedBtmWinIds.Remove(tempWin.WinId);
                }

            }

            // Pages that use this one as their top template lose it: their open editor drops the
            // top shapes and redraws, and their link is set to 0.
            if (tempWin.UsedTopWinIds.Count > 0)
            {
                foreach (var topid in tempWin.UsedTopWinIds)
                {
                    var topWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(topid);
                    if (topWin == null)
                    {
                        continue;
                    }


                    if (topWin.Tempelement.TopWinId == tempWin.WinId)
                    {
                        var doc = Core.HMICore.Ins.Frame.IMainForm.FindDoc(topWin.WinName) as WorkbenchFrm;
                        if (doc != null)
                        {
                            doc.OBVITEC.ObvitecCore.RemoveTopShapes();
                            doc.OBVITEC.ObvitecCore.InvalidateAllShapes();
                        }

                        topWin.Tempelement.TopWinId = 0;
                    }

                }
            }

            // The same for pages that use this one as their bottom template.
            if (tempWin.UsedBtmWinIds.Count > 0)
            {
                foreach (var btid in tempWin.UsedBtmWinIds)
                {
                    var bottomWin = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(btid);
                    if (bottomWin == null)
                    {
                        continue;
                    }


                    if (bottomWin.Tempelement.BottomWinId == tempWin.WinId)
                    {
                        var doc = Core.HMICore.Ins.Frame.IMainForm.FindDoc(bottomWin.WinName) as WorkbenchFrm;
                        if (doc != null)
                        {
                            doc.OBVITEC.ObvitecCore.RemoveBottomShapes();
                            doc.OBVITEC.ObvitecCore.InvalidateAllShapes();
                        }

                        bottomWin.Tempelement.BottomWinId = 0;
                    }

                }
            }

            // Each shape gets its delete hook, and public shapes are removed from the shared-shape
            // store; the address handler then receives the page's whole shape list.
            foreach (BaseShape shape in tempWin.shapes)
            {
                shape.OnDeleted(false);
                if (shape.IsPublic)
                {
                    ProjectControl.Instance.ProjectPagesControl.RemoveCommonShape(shape);
                }
            }
            GlobalAction.Ins.RemoveShapeAddrsHandler?.Invoke(tempWin.shapes);
            // The node is found before the page leaves the project, because GetNodeById needs the
            // page's name from the project.
            TreeNode node = GetNodeById(no);
            if (node != null)
            {
                node.Remove();
            }

            return true;
        }

        /// <summary>
        /// Turns a page number into a translated type label for messages: 1-5000 user page,
        /// 5001-10000 user window, 10001-15000 and 15001-20000 the two templates, 20001-25000
        /// system page, 25001-125000 system window; 0, negatives and higher numbers give an empty
        /// string. For example 5001 gives the user-window label.
        /// </summary>
        string GetPageType(int winno)
        {
            //20000~25000区间编号为系统画面，25000~125000系统窗体 5000~10000保存为窗体，1~5000保存为页面

            if (winno > 0 && winno < 5001)
                return LanguageHelper.Ins.GetValueFromText("用户画面");
            else if (winno > 5000 && winno < 10001)
                return LanguageHelper.Ins.GetValueFromText("用户窗体");
            else if (winno > 10000 && winno < 15001)
                return LanguageHelper.Ins.GetValueFromText("画面模板");
            else if (winno > 15000 && winno < 20001)
                return LanguageHelper.Ins.GetValueFromText("窗体模板");
            else if (winno > 20000 && winno < 25001)
                return LanguageHelper.Ins.GetValueFromText("系统画面");
            else if (winno > 25000 && winno < 125001)
                return LanguageHelper.Ins.GetValueFromText("系统窗体");
            else
                return string.Empty;

        }

        /// <summary>
        /// 关闭并清空工程树
        /// </summary>
        public void ClearNodes(TreeView prjTree)
        {
            // Closes all documents first, then empties the tree; rootNode is set to null so the
            // next InitPrjNodes builds a new root.
            UIHelper.Ins.Frame.IMainForm.CloseAllDocs();
            prjTree.Nodes.Clear();
            if (rootNode == null) return;
            rootNode.Remove();
            rootNode = null;
        }

        /// <summary>
        /// 新建画面, 在工程中
        /// </summary>
        /// <returns></returns>
        public HMIWindow CreateNewHmiWin(TreeView PrjTree, ContextMenuStrip menuStrip, int pageType)
        {
            HMIWindow newHmiWin = new HMIWindow();

            //1.1 创建序号
            var newNo = Hmi.Project.Service.PrjService.PageSvc.GetNextNo((PageType)pageType);
            // GetNextNo gives 0 when it has no number for the type; nothing is created then.
            if (newNo == 0)
            {
                return null;
            }
            newHmiWin.WinId = newNo;
            // The default name is derived from the number, as SetNewWorkbetchName describes.
            newHmiWin.WinName = SetNewWorkbetchName(newNo);
            // A new page takes the project's screen size, for itself and for its canvas.
            var winSize = GetWinSize();
            newHmiWin.Size.W = newHmiWin.pageConfig.cfg.CtxWidth = winSize.Width;
            newHmiWin.Size.H = newHmiWin.pageConfig.cfg.CtxHeight = winSize.Height;
            // OpenProperty shows the property dialog and adds the page to the project on OK; on
            // cancel null is returned with nothing added to the project or the tree.
            if (!OpenProperty(newHmiWin, pageType))
                return null;
            // The dialog may change the number, and the shared shapes below must be numbered for
            // the final one.
            if (newHmiWin.WinId != newNo)
            {
                newNo = newHmiWin.WinId;
            }

            //1.2 创建工程树节点
            AddExsitWorkbetchSubNode(newHmiWin, PrjTree, menuStrip, pageType);

            //4向新建的图形添加公共图形
            if (pageType == (int)PageType.UserWindow)
            {
                // For user pages every shared group gives its first shape, n[0]; each is
                // deep-cloned, renumbered by the copy hook, and marked public again with its
                // original public id.
                var comWinList = ProjectControl.Instance.ProjectPagesControl.GetCommonShapes();
                if (comWinList.Count > 0)
                {
                    // 将共享图形添加到新页面中
                    var comWinShape = comWinList.Values.Select(n => n[0]).ToList();

                    for (var j = 0; j < comWinShape.Count; j++)
                    {
                        var commonShape = OBVITEC.Core.Tool.ObjectClone.DeepClone(comWinShape[j]);
                        var UnionShapePublicId = commonShape.PublicId;
                        commonShape.OnCopyed(commonShape, 0, 0, newNo, false);
                        commonShape.IsPublic = true;
                        commonShape.PublicId = UnionShapePublicId;
                        newHmiWin.shapes.Add(commonShape);
                    }
                    // The new page's shapes are then registered with the shared-shape store and
                    // their addresses reported.
                    ProjectControl.Instance.ProjectPagesControl.AddCommonShapes(newHmiWin.shapes);
                    OBVITEC.Tool.GlobalAction.Ins.AddShapeAddrsHandler?.Invoke(newHmiWin.shapes);
                }
            }

            return newHmiWin;
        }

        /// <summary>
        /// 创建新画板
        /// </summary>
        /// <param name="win"></param>
        /// <returns></returns>
        private MainWin.WorkbenchFrm CreateNewWorkbench(HMIWindow win)
        {
            // The editor takes the page's canvas config when it has one, so it shows the stored
            // size and grid; the document is added and shown, then filled with the page's units.
            var doc = new MainWin.WorkbenchFrm(win.WinId);
            doc.Text = win.WinName;
            if (win.pageConfig?.cfg != null)
            {
                doc.OBVITEC.ObvitecCore.CanvasConfig = win.pageConfig.cfg;
            }
            var btnch = doc;
            Core.HMICore.Ins.Frame.IMainForm.AddDoc(btnch, true);

            btnch.SetUnitsData(win);
            return btnch;
        }

        /// <summary>
        /// 获取新画板
        /// </summary>
        /// <param name="win"></param>
        /// <returns></returns>
        public MainWin.WorkbenchFrm GetWorkbenchByHmiWin(HMIWindow win)
        {
            // Reuses an open document found by page name or creates one, activates it, then copies
            // its canvas config back into the page and sets the title.
            var doc = UIHelper.Ins.Frame.IMainForm.FindDoc(win.WinName) as WorkbenchFrm;
            if (doc == null)
            {
                doc = CreateNewWorkbench(win);
            }
            //激活
            UIHelper.Ins.Frame.IMainForm.SelCurDoc(doc);
            // The page takes the document's canvas config object, and its Size follows the canvas
            // size in that config.
            SetHmiWindowPageConfig(win, doc);
            SetAppTitle(win, doc);

            return doc;
        }

        /// <summary>
        /// 设置新画板名称
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string SetNewWorkbetchName(int index)
        {
            // Names a page by its type: a type whose enum name contains "Window" gets the window
            // word, others the page word, with the number zero-padded to five digits; 12 gives
            // "[00012]" followed by the page word and 12.
            var pageTypeIdx = PrjPageSvc.GetPageTypeIdx(index);
            var docName = Enum.GetName(typeof(Hmi.Project.ProjectPages.PageType), pageTypeIdx);
            if (docName.IndexOf("Window") > -1)
            {
                return $"[{index:d5}]{LanguageHelper.Ins.GetValueFromText("窗体")}{index}";
            }
            else
            {
                return $"[{index:d5}]{LanguageHelper.Ins.GetValueFromText("页面")}{index}";
            }
        }

        /// <summary>
        /// 删除【画板】
        /// </summary>
        /// <param name="no"></param>
        private void RemoveWorkbench(int no)
        {
            LoggingService.Info("节点删除页面" + no.ToString());
            // The page is removed from the project and its document closed, with ChangeFlag
            // cleared first so the document closes as unchanged.
            var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(no);
            if (win != null)
            {
                ProjectControl.Instance.ProjectPagesControl.RemoveWindow(no);
                var doc = Core.HMICore.Ins.Frame.IMainForm.FindDoc(win.WinName);
                if (doc != null)
                    doc.ChangeFlag = false;

                //不保存
                Core.HMICore.Ins.Frame.IMainForm.CloseDoc(doc);
            }
            // Registered with true, unlike the false used when pages are added; this runs even
            // when the page was not found.
            Core.HMICore.Ins.ProjectManager.RegisterChangedPage(no, true);
        }

        /// <summary>
        /// 移除画板
        /// </summary>
        /// <param name="no"></param>
        public void RemoveWin(int no)
        {
            // Unforced: the start page and pages used by controls are refused, each with a
            // message, and the editor is closed only after a successful node removal.
            if (RemoveWinNode(no, false))
            {
                RemoveWorkbench(no);
                MenuMgr.DisableMenuPrj();
            }
        }

        /// <summary>
        /// 打开指定页面
        /// </summary>
        /// <param name="win"></param>
        public void OpenWitchPage(HMIWindow win)
        {
            //打开页面
            var doc = GetWorkbenchByHmiWin(win);

            // After opening, the page and its canvas are forced to the project screen size and the
            // view is centred; OnProjectLoaded uses this for the start page.
            win.pageConfig.cfg.CtxWidth = UIHelper.Ins.Project.Setting.ScreenWidth;
            win.pageConfig.cfg.CtxHeight = UIHelper.Ins.Project.Setting.ScreenHeight;
            win.Size.W = win.pageConfig.cfg.CtxWidth;
            win.Size.H = win.pageConfig.cfg.CtxHeight;
            doc.ObvitecView.ObvitecCore.SetConfig(win.pageConfig.cfg);
            doc.ObvitecView.ObvitecCore.ScrlHlp.ResetCenterViewRect();

        }

        /// <summary>
        /// 初始化功能函数
        /// </summary>
        void InitialMacros()
        {
            // Group order fixes the macro type: header at index 0, source at 1, and the loop below
            // reads macros by that index.
            macroNode.Nodes.Clear();

            TreeNode HeaderNode = macroNode.Nodes.Add(LanguageHelper.Ins.GetValueFromText("头文件"));
            AddNodeProperty(HeaderNode, 13, cmsMacroNew);
            TreeNode MacroNode = macroNode.Nodes.Add(LanguageHelper.Ins.GetValueFromText("源文件"));
            AddNodeProperty(MacroNode, 13, cmsMacroNew);

            for (int idx = 0; idx < macroNode.Nodes.Count; idx++)
            {
                var allMacros = ProjectControl.Instance.ProjectMacrosControl.GetMacros(idx).Keys;
                foreach (var key in allMacros)
                {
                    TreeNode node = macroNode.Nodes[idx].Nodes.Add(key);
                    // Encrypted macros get icon 21 or 22, others 19 or 20.
                    if (ProjectControl.Instance.ProjectMacrosControl.GetMacros(idx)[key].IsEncrypt)
                        AddNodeProperty(node, 21 + idx, cmsMacroOpt);
                    else
                        AddNodeProperty(node, 19 + idx, cmsMacroOpt);

                }
            }

            macroNode.ExpandAll();
        }

        /// <summary>
        /// 函数支持右键添加一个函数
        /// </summary>
        void BtnMacroAdd_Click()
        {
            // The selected node must be a header or source group; its index is the macro type
            // passed to the dialog and to AddMacro.
            var curSelNode = tvwProject.SelectedNode;
            if (curSelNode == null)
                return;

            var curMacro = new PrjMacro();
            using (var propertyFrm = new MacrosPropertyFrm(curMacro, curSelNode.Index))
            {
                if (propertyFrm.ShowDialog() == DialogResult.OK)
                {
                    // The key is the file name without extension, so "pump.c" is stored and shown
                    // as "pump".
                    var keyName = Path.GetFileNameWithoutExtension(curMacro.Name);
                    ProjectControl.Instance.ProjectMacrosControl.AddMacro(keyName, curMacro, curSelNode.Index);

                    TreeNode node = curSelNode.Nodes.Add(keyName);
                    AddNodeProperty(node, 19 + curSelNode.Index, cmsMacroOpt);

                    if (!curSelNode.IsExpanded)
                    {
                        curSelNode.ExpandAll();
                    }
                }

            }
        }

        /// <summary>
        /// 属性函数
        /// </summary>
        void BtnMacroProperty_Click()
        {

            if (tvwProject.SelectedNode == null || tvwProject.SelectedNode.Parent == null)
                return;
            var selectedNode = tvwProject.SelectedNode;
            int sourceType = selectedNode.Parent.Index;

            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(selectedNode.Text, sourceType);

            if (curMacro == null)
                return;

            // On OK a changed name renames the macro in the project, in every control that calls
            // it, and on the node.
            var propertyFrm = new MacrosPropertyFrm(curMacro, sourceType);
            if (propertyFrm.ShowDialog() == DialogResult.OK)
            {
                var data = Path.GetFileNameWithoutExtension(curMacro.Name);
                if (data != selectedNode.Text)
                {
                    // The renamed entry is put back at its old position in a list copy, and the
                    // project's macro dictionary is rebuilt from that list.
                    var lst = ProjectControl.Instance.ProjectMacrosControl.GetMacros(sourceType).ToList();
                    if (lst == null)
                        return;
                    var index = lst.FindIndex(t => t.Key == selectedNode.Text);
                    Debug.Assert(index >= 0 && index < lst.Count,
                                            string.Format(LanguageHelper.Ins.GetValueFromText("{0}函数不存在"), selectedNode.Text));
                    lst.RemoveAt(index);
                    lst.Insert(index, new KeyValuePair<string, PrjMacro>(data, curMacro));
                    ProjectControl.Instance.ProjectMacrosControl.SetMacros(lst.ToDictionary(k => k.Key, k => k.Value), sourceType);

                    // Every control recorded as using this macro gets the new and old names; for a
                    // union shape each member gets them.
                    foreach (var ctrl in curMacro.UsedCtrls)
                    {
                        foreach (var ctrlName in ctrl.Value)
                        {
                            var baseShape = ProjectControl.Instance.ProjectPagesControl.GetBaseShape(ctrl.Key, ctrlName);
                            if (baseShape != null)
                            {
                                if (baseShape is UnionShape shapes)
                                {
                                    foreach (var shape in shapes.shapes)
                                    {
                                        (shape as BaseSelectedControl).UpdateCallFunction(data, selectedNode.Text);
                                    }
                                }
                                else if (baseShape is BaseSelectedControl shape)
                                {
                                    shape.UpdateCallFunction(data, selectedNode.Text);
                                }
                            }
                        }
                    }

                    selectedNode.Text = data;
                }
            }
        }

        /// <summary>
        /// 删除函数
        /// </summary>
        private void BtnMacroDelete_Click()
        {
            if (tvwProject.SelectedNode == null || tvwProject.SelectedNode.Parent == null)
                return;
            TreeNode selectNode = tvwProject.SelectedNode;
            int sourceType = selectNode.Parent.Index;
            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(selectNode.Text, sourceType);
            if (curMacro == null)
                return;
            // An encrypted macro must be decrypted first: the user can decrypt now, which turns
            // the icon back to the plain one, or the delete is abandoned.
            if (curMacro.IsEncrypt)
            {
                var msgBoxResult = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("函数已加密无法删除, 是否解密?(Y/N)"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.YesNo,
                MessageBoxIcon.Information);
                if (msgBoxResult == DialogResult.Yes)
                {
                    using (var macroEncryptForm = new MacroEncryptForm(curMacro, false))
                    {
                        if (macroEncryptForm.ShowDialog() == DialogResult.OK)
                        {
                            curMacro.Password = null;
                            //重新计算图片
                            selectNode.ImageIndex -= 2;
                            selectNode.SelectedImageIndex -= 2;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    return;
                }
            }

            // Removed from the project and the tree only when EnsureRemoveMacro allows it.
            if (EnsureRemoveMacro(selectNode.Text, sourceType))
            {
                ProjectControl.Instance.ProjectMacrosControl.RemoveMacro(selectNode.Text, sourceType);
                selectNode.Remove();
            }
        }

        /// <summary>
        /// 是否确认删除函数
        /// </summary>
        /// <param name="macroKey"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        bool EnsureRemoveMacro(string macroKey, int type)
        {
            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(macroKey, type);
            if (curMacro == null)
                return false;
            // A macro used by controls cannot be removed; the message lists each page type, page
            // number and control name. An unused macro needs a Yes.
            if (curMacro.UsedCtrls.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendFormat("{0} {1}\r\n{2}\r\n", curMacro.Name, LanguageHelper.Ins.GetValueFromText("已被控件使用, 无法删除!"), LanguageHelper.Ins.GetValueFromText("使用控件列表"));
                foreach (var ctrlPage in curMacro.UsedCtrls)
                {
                    foreach (var page in ctrlPage.Value)
                    {
                        builder.AppendFormat("[{0}{1}] - {2}\r\n", GetPageType(ctrlPage.Key), ctrlPage.Key, page);
                    }
                }
                MessageBox.Show(builder.ToString(), LanguageHelper.Ins.GetValueFromText("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                var result = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请确认是否需要删除"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 函数复制
        /// </summary>
        void BtnMacroCopy_Click()
        {
            if (tvwProject.SelectedNode == null || tvwProject.SelectedNode.Parent == null) return;

            var selectedNode = tvwProject.SelectedNode;
            int sourceType = selectedNode.Parent.Index;
            // The clipboard format is "header" for type 0 and "macro" otherwise, the names that
            // paste reads.
            SetMacroToClipBoard(selectedNode.Text, sourceType);
            btnMacroPaste.Enabled = true;
        }

        /// <summary>
        /// 函数粘贴
        /// </summary>
        private void BtnMacroPaste_Click()
        {
            if (tvwProject.SelectedNode == null)
                return;

            var selectedNode = tvwProject.SelectedNode;
            // Here the selected node is the group itself, so its own index is the type, and the
            // clipboard format read follows it: a copied header can be pasted only into the header
            // group.
            int macroType = selectedNode.Index;
            var curMacro = GetMacroFromClipBoard(macroType == 0 ? "header" : "macro");
            if (curMacro == null)
                return;
            var encrypt = curMacro.IsEncrypt;
            var baseMacroName = Path.GetFileNameWithoutExtension(curMacro.Name);

            var macroName = baseMacroName;
            var i = 0;
            // Finds a free name by appending _1, _2 and so on: with pump and pump_1 present, the
            // paste becomes pump_2.
            do
            {
                if (i > 0)
                {
                    macroName = $"{baseMacroName}_{i}";
                }
                i++;
            } while (ProjectControl.Instance.ProjectMacrosControl.IsContainMacro(macroName, macroType));
            // The macro's content is rewritten for the new name, and its file name gets .h for a
            // header or .c for a source.
            curMacro = MacroCompileHelper.ReplaceMacroName(curMacro, macroName);
            curMacro.Name = $"{macroName}{(macroType == 0 ? ".h" : ".c")}";
            ProjectControl.Instance.ProjectMacrosControl.AddMacro(macroName, curMacro, macroType);

            // The node keeps the encrypted or plain icon of the copied macro.
            TreeNode node = selectedNode.Nodes.Add(macroName);
            if (encrypt)
                AddNodeProperty(node, 21 + macroType, cmsMacroOpt);
            else
                AddNodeProperty(node, 19 + macroType, cmsMacroOpt);

        }

        /// <summary>
        /// 从剪切板获取函数
        /// </summary>
        /// <returns></returns>
        PrjMacro GetMacroFromClipBoard(string format)
        {
            // Null is returned when the format is absent, the data is null or it is not a
            // PrjMacro; the last two are logged.
            if (!Clipboard.ContainsData(format))
                return null;
            var dataObj = Clipboard.GetDataObject();
            if (dataObj == null) return null;
            var data = dataObj.GetData(format);
            if (data == null)
            {
                LoggingService.Warn("剪切板数据为空, 粘贴失败");
                return null;
            }
            var curMacro = data as PrjMacro;
            if (curMacro == null)
            {
                LoggingService.Warn($"剪切板中不存在{format}格式数据, 粘贴失败");
                return null;
            }
            return curMacro;
        }

        /// <summary>
        /// 函数设置到剪切板
        /// </summary>
        /// <param name="key"></param>
        /// <param name="type"></param>
        void SetMacroToClipBoard(string key, int type)
        {
            if (string.IsNullOrEmpty(key))
                return;
            var curMacro = ProjectControl.Instance.ProjectMacrosControl.GetMacro(key, type);
            if (curMacro == null)
                return;
            // The usage list is cleared on a copy of the macro before it is put on the clipboard, so
            // a pasted macro starts with no control references.
            curMacro = SerializableHelper.DeepCopyByBinary(curMacro);
            curMacro.UsedCtrls.Clear();
            // Setting the clipboard can fail while another process holds it open; the failure is
            // logged and the copy is lost.
            try
            {
                DataObject data = new DataObject(type == 0 ? "header" : "macro", curMacro);

                Clipboard.SetDataObject(data, true);
            }
            catch
            {
                // Clipboard操作失败, 出现异常
                LoggingService.Error("剪切板被另一个进程占用中, 复制失败");
            }


        }

        /// <summary>
        /// 剪切函数
        /// </summary>
        private void BtnMacroCut_Click()
        {
            if (tvwProject.SelectedNode == null || tvwProject.SelectedNode.Parent == null)
                return;
            // Copies first, then removes the macro and its node right away, with no confirmation
            // dialog.
            BtnMacroCopy_Click();
            var selectedNode = tvwProject.SelectedNode;
            int sourceType = selectedNode.Parent.Index;
            ProjectControl.Instance.ProjectMacrosControl.RemoveMacro(selectedNode.Text, sourceType);
            selectedNode.Remove();
        }

        /// <summary>
        /// 初始化库
        /// </summary>
        void InitialSourceLibrary()
        {
            // Rebuilt from scratch each call; the texts must match those compared in
            // TreeViewProject_NodeMouseDoubleClick, and the audio entry is added only with the
            // VOICE feature.
            libNodes.Nodes.Clear();
            TreeNode StringNode = libNodes.Nodes.Add(LanguageHelper.Ins.GetValueFromText("标签多语言"));
            AddNodeProperty(StringNode, 15);
            TreeNode VarLabelNode = libNodes.Nodes.Add(LanguageHelper.Ins.GetValueFromText("地址标签库"));
            AddNodeProperty(VarLabelNode, 16);
            TreeNode VarResNode = libNodes.Nodes.Add(LanguageHelper.Ins.GetValueFromText("资源素材库"));
            AddNodeProperty(VarResNode, 17);
            if (ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.VOICE))
            {
                TreeNode VarSoundNode = libNodes.Nodes.Add(LanguageHelper.Ins.GetValueFromText("音频资源库"));
                AddNodeProperty(VarSoundNode, 18);
            }

        }

        public int TreeNodeCompare(TreeNode x, TreeNode y)
        {
            // Culture-sensitive comparison of node texts, used by SortTreeNode.
            return string.Compare(x.Text, y.Text);
        }

        public void SortTreeNode(TreeNode curNode)
        {
            // Sorts the children by text, then re-adds the common-function node first and the
            // others after it in sorted order.
            Comparison<TreeNode> tc = new Comparison<TreeNode>(TreeNodeCompare);
            var treeNodeRange = new List<TreeNode>();
            foreach (TreeNode tmpNode in curNode.Nodes)
            {
                treeNodeRange.Add(tmpNode);
            }

            treeNodeRange.Sort(tc);
            curNode.Nodes.Clear();
            curNode.Nodes.Add(treeNodeRange.Find(t => t.Text == LanguageHelper.Ins.GetValueFromText("公共函数")));
            foreach (var node in treeNodeRange)
            {
                if (node.Text.Equals(LanguageHelper.Ins.GetValueFromText("公共函数")))
                {
                    continue;
                }
                curNode.Nodes.Add(node);
            }
        }
        /// <summary>
        /// 设置节点某属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ImgIndex"></param>
        /// <param name="cms"></param>
        public void AddNodeProperty(TreeNode node, int ImgIndex, ContextMenuStrip cms = null)
        {
            // The same icon is used whether or not the node is selected; a menu is attached only
            // when one is given.
            node.ImageIndex = ImgIndex;
            node.SelectedImageIndex = ImgIndex;
            if (cms != null)
            {
                node.ContextMenuStrip = cms;
            }
        }



        /// <summary>
        /// 添加图片资源
        /// </summary>
        private void InitNodeImage()
        {
            // Positions are the icon indexes used throughout: 0-5 type folders, 6 function blocks,
            // 7-12 pages of each type, 13 folder, 14 project, 15-18 library entries, 19-22 plain
            // and encrypted header and source.
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("用户画面.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("用户窗体.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("画面模板.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("窗体模板.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("系统画面.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("系统窗体.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("函数功能块.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("用户子画面.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("用户子窗体.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("画面子模板.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("窗体子模板.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("系统子画面.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("系统子窗体.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetMacroIcon("文件夹.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("工程.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("文字语言库.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("地址标签库.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetUserPic("资料素材库.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Reses.GetIcon("Icon\\Menu\\音频库.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetMacroIcon("头文件.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetMacroIcon("源文件.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetMacroIcon("加密头文件.png", 0, 0));
            ImgLstIcon.Images.Add(HMIService.Resource.GetMacroIcon("加密源文件.png", 0, 0));

        }

        /// <summary>
        /// 设置页面画布配置
        /// </summary>
        /// <param name="win"></param>
        /// <param name="doc"></param>
        private void SetHmiWindowPageConfig(HMIWindow win, WorkbenchFrm doc)
        {
            // The page and the editor share one canvas config object after this, and the page size
            // is read from it.
            win.pageConfig.cfg = doc.OBVITEC.ObvitecCore.CanvasConfig;
            win.Size.W = win.pageConfig.cfg.CtxWidth;
            win.Size.H = win.pageConfig.cfg.CtxHeight;
        }

        private void SetAppTitle(HMIWindow win, WorkbenchFrm doc)
        {
            // Binds the page-property event and batch copy on the document, sets the window title
            // to project and page names, and refreshes the view at its current zoom.
            BindCurrentObvitecPropertyEvent(doc, win, PrjPageSvc.GetPageTypeIdx(win.WinId));
            BotchCopyManager.Ins.RegisterBatchCopyEvent(doc.OBVITEC);
            UIHelper.Ins.Frame.IMainForm.SetAppTitle(UIHelper.Ins.Project.Info.PrjName + " - " + win.WinName);
            doc.OBVITEC.ObvitecCore.ScrlHlp.RefreshViewRect(doc.ObvitecView.ObvitecCore.ScrlHlp.Zoom);
        }

        private void BindCurrentObvitecPropertyEvent(WorkbenchFrm btnch, HMIWindow win, int pageType)
        {
            // Subscribes only when no handler exists, so reopening a document does not stack
            // property dialogs; the handler keeps this window and type.
            if (btnch.OBVITEC.ObvitecCore.ObvitecEvent.OpenPageEvent != null) return;
            btnch.OBVITEC.ObvitecCore.ObvitecEvent.OpenPageEvent += () =>
            {
                var page = new PageProperty(win, pageType, false);
                page.ShowDialog();
            };
        }

        private bool OpenProperty(HMIWindow win, int pageType)
        {
            // The dialog is opened with the third argument true, and the page enters the project
            // only on OK.
            var page = new PageProperty(win, pageType, true);
            if (page.ShowDialog() == DialogResult.OK)
            {
                PrjService.PageSvc.AddWindow(win, win.WinId);
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
