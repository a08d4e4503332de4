/*
 * Shows the open screen's shapes as a tree in a dockable window and keeps that tree, the canvas
 * selection and each shape's hide and lock flags in step. AlterOutLineTree sets the root node to
 * the screen name, and UpdateOutLine rebuilds one node per shape, with a group node holding one
 * child per member of a UnionShape. Nodes are matched back to shapes by the label text after its
 * first '-', so the lookups depend on the label format AddSubNode writes. Hide and lock changes go
 * through the current layer's UndoRedoMgr, whose static events update node icons after undo and
 * redo.
 */
using Hmi.Frame.Comm;
using Hmi.Core.UI.Win;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tool;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core.UI.Menu;
using Hmi.OBVITEC.Core.UndoRedo;

namespace Hmi.UI.Forms.MainWin.OutLine
{
    /// <summary>
    /// Tool window docked left with auto-hide under the title 大纲. Each shape node carries two
    /// buttons in a fixed order: index 0 is hide/show and index 1 is lock/unlock, as AddSubNode
    /// adds them; every handler below reads buttonItems by these indexes.
    /// </summary>
    [DockForm(Hmi.Frame.Comm.DockState.DockLeftAutoHide, Title = "大纲", FormClassType = typeof(OutLineFrm))]
    public class OutLineFrm : BToolWindow, IWinOutLine, IBaseWin
    {
        /// <summary>
        /// Four 16x16 icons keyed by their Chinese state names. Both the header pictures and the
        /// per-node buttons show the current state (locked icon when locked), while the tooltips
        /// name the opposite action.
        /// </summary>
        private Dictionary<string, Image> icons;
        private CustomTree tvCustom;
        private TableLayoutPanel tlpBase;
        private ContextMenuStrip customTreeMenuStrip;
        private ToolStripMenuItem btnCopyShape;
        private ToolStripMenuItem btnDelShape;
        private ToolStripMenuItem btnPasteShape;
        private ToolStripMenuItem btnShapeProperty;
        private ToolStripMenuItem btnCutShape;
        private PictureBox picHide;
        private PictureBox picLock;
        /// <summary>
        /// Refreshed from the current screen's selection layer at the start of each hide or lock
        /// handler, so commands always go to the screen open at that moment.
        /// </summary>
        private UndoRedoMgr undoRedoMgr = null;
        /// <summary>
        /// State of the header lock button: true after a click that locked every shape. It is only
        /// flipped by PicLock_Click.
        /// </summary>
        private bool lockState = false;
        /// <summary>
        /// State of the header hide button: true means shapes are shown, so the first click hides
        /// everything.
        /// </summary>
        private bool showState = true;
        private List<CustomTreeNode> selCustomTreeNodes = new List<CustomTreeNode>();
        private System.ComponentModel.IContainer components = null;

        public OutLineFrm()
        {
            // Controls must exist before the language helper and the icon lookups touch them.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            LanguageHelper.Ins.SetControlLaunguage(customTreeMenuStrip);
            icons = new Dictionary<string, Image>
            {
                { "解锁", Hmi.BaseTool.HMIService.Reses.GetIcon(@"Icon\Tools\解锁.png", 16, 16) },
                { "锁定", Hmi.BaseTool.HMIService.Reses.GetIcon(@"Icon\Tools\锁定.png", 16, 16) },
                { "显示", Hmi.BaseTool.HMIService.Reses.GetIcon(@"Icon\Tools\显示.png", 16, 16) },
                { "隐藏", Hmi.BaseTool.HMIService.Reses.GetIcon(@"Icon\Tools\隐藏.png", 16, 16) }
            };


            this.Load += OutLineFrm_Load;

            picLock.Click += PicLock_Click;
            picHide.Click += PicHide_Click;

            // The undo manager's events are static, so these handlers receive notifications from
            // whichever screen performs undo or redo.
            UndoRedoMgr.RefreshOutLineEvent += UpdateOutlineInvoke;
            UndoRedoMgr.OutLineRemoveShapesEvent += RemoveOutLineShapes;
            UndoRedoMgr.OutLineHideShapesEvent += HideOutLineShapes;
            UndoRedoMgr.OutLineLockShapesEvent += LockOutLineShapes;

            RegisterEvent();
        }

        #region 生命周期 --加载--关闭
        /// <summary>
        /// The initial icons assume nothing is locked and everything is shown; AlterOutLineTree
        /// overwrites them from the real shape flags when a screen is loaded.
        /// </summary>
        private void OutLineFrm_Load(object sender, EventArgs e)
        {
            picLock.Image = icons["锁定"];
            SetToolTip(picLock, LanguageHelper.Ins.GetValueFromText("全部锁定"));
            picHide.Image = icons["显示"];
            SetToolTip(picHide, LanguageHelper.Ins.GetValueFromText("全部隐藏"));
        }

        /// <summary>
        /// 锁定按钮点击
        /// </summary>
        private void PicLock_Click(object sender, EventArgs e)
        {
            // Without an open screen there are no shapes and no undo manager to act on.
            if (HMIApp.Ins.CurObvitec == null) return;
            // The undo manager is taken from the screen that is open at each click.
            if (HMIApp.Ins.CurObvitec != null)
            {
                undoRedoMgr = HMIApp.Ins.CurObvitec.ObvitecCore.selection.Layer.UndoMgr;
            }
            // The state is flipped first, so every image, tooltip and flag set below reflects the
            // new state.
            lockState = !lockState;
            //锁图片
            picLock.Image = lockState ? icons["锁定"] : icons["解锁"];
            //锁定状态提示
            SetToolTip(picLock, lockState ? LanguageHelper.Ins.GetValueFromText("全部解锁") : LanguageHelper.Ins.GetValueFromText("全部锁定"));
            //修改所有图形状态
            var shapes = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();
            if (shapes.Count > 0)
            {
                //修改所有图控件锁定状态
                foreach (BaseShape shape in shapes)
                {
                    // The flag is set directly on each top-level shape and on every member of a
                    // group, then the same list is handed to the undo manager as one command.
                    shape.IsFix = lockState;
                    UnionShape union = shape as UnionShape;
                    if (union != null)
                    {
                        for (int i = 0; i < union.shapes.Count; i++)
                        {
                            union.shapes[i].IsFix = lockState;
                        }
                    }
                }
                //修改所有图控件按钮显示状态
                foreach (TreeNode _node in tvCustom.Nodes[0].Nodes)
                {
                    (_node as CustomTreeNode).buttonMenu.buttonItems[1].image = picLock.Image;
                }
                //执行撤销重做命令
                if (lockState)
                {
                    // undoRedoMgr is set above, because this point is only reached when a screen
                    // is open.
                    undoRedoMgr.LockShapes(shapes);
                }
                else
                {
                    undoRedoMgr.UnLockShapes(shapes);
                }
                // The whole canvas is redrawn because every shape may have changed.
                HMIApp.Ins.CurObvitec?.ObvitecCore?.InvalidateAllShapes();
                tvCustom.Refresh();
            }
        }

        /// <summary>
        /// 锁定按钮点击
        /// </summary>
        private void LockShapeClick(ButtonItemClickEventArgs e)
        {
            // Per-node lock button handler. It toggles only the shape behind the selected node.
            if (HMIApp.Ins.CurObvitec != null)
            {
                undoRedoMgr = HMIApp.Ins.CurObvitec.ObvitecCore.selection.Layer.UndoMgr;
            }
            CustomTreeNode node = tvCustom.SelectedNode as CustomTreeNode;
            List<BaseShape> shapes = new List<BaseShape>();

            bool isFix = false;
            // A node with children is a group label like 组合-1, whose text names no shape; the
            // group is found through its first child's name, which GetBaseShapeByNode resolves to
            // the containing UnionShape.
            if (tvCustom.SelectedNode.Nodes.Count > 0)
            {
                var shape = GetBaseShapeByNode(node.Nodes[0]);
                if (shape == null) return;
                shapes.Add(shape);
                isFix = shape.IsFix;
            }
            else
            {
                var shape = GetBaseShapeByNode(node);
                if (shape == null) return;
                shapes.Add(shape);
                isFix = shape.IsFix;
            }
            var buttonMenu = node.buttonMenu;
            // The current flag decides the direction: a fixed shape is unlocked, any other is
            // locked, and the button icon is switched to match.
            if (isFix)
            {
                undoRedoMgr.UnLockShapes(shapes);
                buttonMenu.buttonItems[1].image = icons["解锁"];
            }
            else
            {
                undoRedoMgr.LockShapes(shapes);
                buttonMenu.buttonItems[1].image = icons["锁定"];
            }
            tvCustom.Refresh();
        }

        /// <summary>
        /// 隐藏按钮点击
        /// </summary>
        private void PicHide_Click(object sender, EventArgs e)
        {
            if (HMIApp.Ins.CurObvitec == null) return;
            if (HMIApp.Ins.CurObvitec != null)
            {
                undoRedoMgr = HMIApp.Ins.CurObvitec.ObvitecCore.selection.Layer.UndoMgr;
            }
            // Same flow as PicLock_Click, with showState true meaning visible, so IsHide is set to
            // its negation.
            showState = !showState;
            //隐藏图片
            picHide.Image = showState ? icons["显示"] : icons["隐藏"];
            //隐藏状态提示
            SetToolTip(picHide, showState ? "全部隐藏" : "全部显示");
            //修改所有图形状态
            var shapes = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();
            if (shapes.Count > 0)
            {
                //修改所有图控件隐藏状态
                foreach (BaseShape shape in shapes)
                {
                    // Hidden flags are written to every top-level shape and to each group member
                    // before the undo command is recorded.
                    shape.IsHide = !showState;
                    UnionShape union = shape as UnionShape;
                    if (union != null)
                    {
                        for (int i = 0; i < union.shapes.Count; i++)
                        {
                            union.shapes[i].IsHide = !showState;
                        }
                    }
                }
                //修改所有图控件按钮显示状态
                foreach (TreeNode _node in tvCustom.Nodes[0].Nodes)
                {
                    (_node as CustomTreeNode).buttonMenu.buttonItems[0].image = picHide.Image;
                }
                //执行撤销重做命令
                if (showState)
                {
                    // The undo command is chosen by the new state: shown calls UnHideShape, hidden
                    // calls HideShape.
                    undoRedoMgr.UnHideShape(shapes);
                }
                else
                {
                    undoRedoMgr.HideShape(shapes);
                }
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateAllShapes();
                tvCustom.Refresh();
            }
        }

        /// <summary>
        /// 隐藏按钮点击
        /// </summary>
        private void HideShapeClick(ButtonItemClickEventArgs e)
        {
            // Per-node hide button handler. It resolves the shape the same way as LockShapeClick
            // and toggles only that shape.
            if (HMIApp.Ins.CurObvitec != null)
            {
                undoRedoMgr = HMIApp.Ins.CurObvitec.ObvitecCore.GetSelection().Layer.UndoMgr;
            }
            CustomTreeNode node = tvCustom.SelectedNode as CustomTreeNode;
            List<BaseShape> shapes = new List<BaseShape>();
            
            Rectangle rect;
            bool isHide = false;
            if (tvCustom.SelectedNode.Nodes.Count > 0)
            {
                //设置本身
                var shape = GetBaseShapeByNode(node.Nodes[0]);
                if (shape == null) return;
                // For a group, the new state comes from its members, not from the group's own
                // flag.
                var union = shape as UnionShape;
                if (union != null)
                {
                    shapes.Add(union);
                    foreach (BaseShape item in union.shapes)
                    {
                        // isHide becomes true if any member is currently visible. Example: members
                        // hidden and shown give true, so the whole group is hidden; all members
                        // hidden give false, so the group is shown.
                        isHide |= !item.IsHide;
                    }
                    // The group's own flag is set before the command, so the group object agrees
                    // with the state its members are about to get.
                    union.IsHide = isHide;
                }
                else
                {
                    shapes.Add(shape);
                    isHide = !shape.IsHide;
                }
                // Only the area of the affected shape is redrawn, not the whole canvas.
                rect = shape.Rect;
            }
            else
            {
                var shape = GetBaseShapeByNode(node);
                if (shape == null) return;
                shapes.Add(shape);
                isHide = !shape.IsHide;
                rect = shape.Rect;
            }
            var buttonMenu = node.buttonMenu;
            if (isHide)
            {
                undoRedoMgr.HideShape(shapes);
                buttonMenu.buttonItems[0].image = icons["隐藏"];
            }
            else
            {
                undoRedoMgr.UnHideShape(shapes);
                buttonMenu.buttonItems[0].image = icons["显示"];
            }
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            tvCustom.Refresh();
        }
        #endregion

        #region 方法 选择--修改--添加--删除--节点
        /// <summary>
        /// Tree-to-canvas half of the selection sync; AlterTreeNodeSelected is the other half.
        /// </summary>
        private void CustomTreeLeftMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //执行撤消重做
            if (HMIApp.Ins.CurObvitec != null
                && HMIApp.Ins.CurObvitec.ObvitecCore != null
                && HMIApp.Ins.CurObvitec.ObvitecCore.selection != null
                && HMIApp.Ins.CurObvitec.ObvitecCore.selection.CurAction != null)
            {
                // Any canvas action in progress is aborted first, on every mouse button, so it
                // cannot continue against a selection that is about to change.
                HMIApp.Ins.CurObvitec.ObvitecCore.selection.CurAction.AbortAction();
            }

            // Only a left click changes the canvas selection; a right click leaves it as it is for
            // the context menu.
            if (e.Button == MouseButtons.Left)
            {
                List<BaseShape> sps = new List<BaseShape>();
                selCustomTreeNodes.Clear();
                var shapes = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();
                foreach (TreeNode item in tvCustom.SelectedNodes)
                {
                    // Group labels resolve through their first child. A member node resolves to
                    // its whole group as well, so clicking a member selects the group on the
                    // canvas.
                    BaseShape sp = item.Nodes.Count > 0 ? GetBaseShapeByNode(item.Nodes[0]) : GetBaseShapeByNode(item);
                    if (sp == null) continue;
                    sps.Add(sp);
                    // Kept as the nodes of the last left click. Only a left click
                    // refreshes this list.
                    selCustomTreeNodes.Add(item as CustomTreeNode);
                }
                // Nodes that match no shape are skipped, so the list may be empty.
                HMIApp.Ins.CurObvitec.ObvitecCore.SelectCtrl(sps);
            }
        }

        /// <summary>
        /// Canvas-to-tree sync, attached to SyncSelShapeEvent by BindCustomTreeTwoWay. The tree's
        /// multi-selection is replaced by the nodes of the shapes selected on the canvas.
        /// </summary>
        private void AlterTreeNodeSelected(List<BaseShape> sps)
        {
            tvCustom.SelectedNodes.Clear();
            // If no shape has a node, this new node, which is not in the tree, becomes
            // SelectedNode.
            TreeNode lastNode = new TreeNode();
            foreach (BaseShape item in sps)
            {
                TreeNode selNode = GetNodeByShape(item);
                if (selNode == null) continue;
                tvCustom.SelectedNodes.Add(selNode);
                lastNode = selNode;
            }
            // The last matched node becomes the focused node, which LockShapeClick and
            // HideShapeClick act on.
            tvCustom.SelectedNode = lastNode;
            tvCustom.Invalidate();
        }

        /// <summary>
        /// Appends nodes for shapes that are on the canvas; shapes not in GetAllShapes are skipped.
        /// </summary>
        private void AddOutLineShapes(List<BaseShape> shapes)
        {
            var sps = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();
            // Group numbering continues from the number of UnionShapes already on the canvas.
            // Example: two groups present gives the next group the label 组合-3.
            var count = sps.FindAll(t => t is UnionShape).Count;
            foreach (var item in shapes)
            {
                var index = sps.IndexOf(item);
                if (index == -1) continue;
                if (item is UnionShape)
                {
                    AddSubNode(LanguageHelper.Ins.GetValueFromText("组合") + $"-{++count}", ContextMenuStrip, item);
                }
                else
                {
                    AddSubNode(item.CtrlName, ContextMenuStrip, item);
                }
            }
        }

        /// <summary>
        /// 移除大纲图形
        /// </summary>
        private void RemoveOutLineShapes(List<BaseShape> shapes)
        {
            // Nodes are found through their label text; shapes whose node is already gone are
            // ignored.
            foreach (var shape in shapes)
            {
                var node = GetNodeByShape(shape);
                if (node != null)
                {
                    node.Remove();
                }
            }
            tvCustom.Refresh();
        }


        /// <summary>
        /// 设置大纲图形隐藏样式
        /// </summary>
        private void HideOutLineShapes(List<BaseShape> shapes)
        {
            // Handler for the undo manager's hide event. It only updates the button icons from
            // each shape's current IsHide, so the flags must already be set.
            foreach (var shape in shapes)
            {
                var node = GetNodeByShape(shape);
                if (node == null) continue;
                var buttonMenu = node as CustomTreeNode;
                if (buttonMenu != null)
                {
                    buttonMenu.buttonMenu.buttonItems[0].image = shape.IsHide ? icons["隐藏"] : icons["显示"];
                }
            }
        }

        /// <summary>
        /// Lock控制
        /// </summary>
        private void LockOutLineShapes(List<BaseShape> shapes)
        {
            // Lock counterpart of HideOutLineShapes: it reads IsFix and updates button index 1.
            foreach (var shape in shapes)
            {
                var node = GetNodeByShape(shape);
                if (node == null) continue;
                var buttonMenu = node as CustomTreeNode;
                if (buttonMenu != null)
                {
                    buttonMenu.buttonMenu.buttonItems[1].image = shape.IsFix ? icons["锁定"] : icons["解锁"];
                }
            }
        }

        /// <summary>
        /// 暂时用于撤销重做更新Outline
        /// </summary>
        private void UpdateOutlineInvoke()
        {
            // The undo manager may raise its refresh event off the UI thread, and tree nodes can
            // only be changed on the thread that owns the control.
            if (InvokeRequired)
            {
                Invoke((Action)delegate
                {
                    UpdateOutLine();
                });
            }
            else
            {
                UpdateOutLine();
            }
        }

        /// <summary>
        /// 更新大纲
        /// </summary>
        /// <param name="sps"></param>
        public void UpdateOutLine(List<BaseShape> sps = null)
        {
            // With no list given, the current screen's shapes are used, so a screen must be open.
            // The root node must already exist, because all nodes go under Nodes[0].
            var shapes = sps;
            if (shapes == null)
            {
                shapes = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();
            }
            // An empty screen leaves only the root node and returns before the menu buttons and
            // tree expansion are updated.
            if (shapes.Count == 0)
            {
                tvCustom.Nodes[0].Nodes.Clear();
                return;
            }
            tvCustom.Nodes[0].Nodes.Clear();
            // Groups are numbered 1, 2, ... in list order, counting only groups. Example: [shape,
            // group, shape, group] gives 组合-1 and 组合-2.
            int index = 1;
            foreach (var item in shapes)
            {
                var union = item as UnionShape;
                if (union != null)
                {
                    AddSubNode(LanguageHelper.Ins.GetValueFromText("组合") + $"-{index++}", customTreeMenuStrip, union, -1);
                }
                else
                {
                    AddSubNode(item.CtrlName, customTreeMenuStrip, item, -1);
                }
            }
            // This counts root-level nodes, so the menu entries are visible whenever the root
            // exists.
            SetMenuBtnState(tvCustom.Nodes.Count != 0);
            tvCustom.ExpandAll();
        }

        /// <summary>
        /// 添加子结点
        /// </summary>
        private CustomTreeNode AddSubNode(string nodeText, ContextMenuStrip menuStrip, BaseShape shape, int index = -1)
        {
            // Button order sets the indexes every other handler uses: hide/show first (0), lock
            // second (1).
            ButtonMenu buttonMenu = new ButtonMenu(tvCustom);
            buttonMenu.AddButtonItems(shape.IsHide ? icons["隐藏"] : icons["显示"], HideShapeClick);
            buttonMenu.AddButtonItems(shape.IsFix ? icons["锁定"] : icons["解锁"], LockShapeClick);

            string ctrlText = nodeText;//多余字符处理
            // Digits are stripped so a numbered name can be looked up by its base name; Text12 is
            // looked up as Text. On a match the label becomes "[display name]-Text12", and the
            // lookups later take everything after the first '-'.
            string regexText = System.Text.RegularExpressions.Regex.Replace(nodeText, @"\d", "");
            if (ConstValueBase.ShapeNameCollection.ContainsKey(regexText))
            {
                ctrlText = "[" + ConstValueBase.ShapeNameCollection[regexText].Trim() + "]-" + nodeText;
            }
            // The root node is assumed to be a CustomTreeNode, which AlterOutLineTree creates with
            // AddTreeNode.
            var node = (tvCustom.Nodes[0] as CustomTreeNode).InsertTreeNode(ctrlText, buttonMenu, index);
            node.ContextMenuStrip = menuStrip;
            var union = shape as UnionShape;
            if (union != null)
            {
                // Member nodes get no buttons and no menu; each Tag holds the member's 0-based
                // position in union.shapes, which NodeSorter compares.
                var i = 0;
                foreach (var item in union.shapes)
                {
                    var _node = AddSubNode(item.CtrlName, node);
                    _node.Tag = i++;
                }
            }
            return node;
        }

        private CustomTreeNode AddSubNode(string nodeText, CustomTreeNode parent)
        {
            // Returns null for an empty name, so the caller's Tag assignment then throws.
            if (string.IsNullOrEmpty(nodeText) || parent == null) return null;
            string ctrlText = nodeText;//多余字符处理
            string regexText = System.Text.RegularExpressions.Regex.Replace(nodeText, @"\d", "");
            if (ConstValueBase.ShapeNameCollection.ContainsKey(regexText))
            {
                ctrlText = "[" + ConstValueBase.ShapeNameCollection[regexText].Trim() + "]-" + nodeText;
            }
            return parent.AddTreeNode(ctrlText);
        }

        /// <summary>
        /// 通过节点获取图形
        /// </summary>
        private BaseShape GetBaseShapeByNode(TreeNode node)
        {
            // Returns the first match in GetAllShapes order, or null when nothing matches.
            if (node == null) return null;
            // With no '-' IndexOf gives -1, which the increment turns into 0, so the whole label
            // is used. Example: "[X]-Btn1" gives Btn1, and "Btn1" gives Btn1.
            int startIndex = node.Text.IndexOf('-');
            var ctrlName = node.Text.Substring(++startIndex);
            var shapes = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();
            foreach (var item in shapes)
            {
                var unionShape = item as UnionShape;
                // A name that matches a group member returns the group itself, never the member.
                if (unionShape != null)
                {
                    foreach (var sp in unionShape.shapes)
                    {
                        if (sp.CtrlName == ctrlName) return item;
                    }
                }
                else if (item.CtrlName == ctrlName)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过图形获取节点
        /// </summary>
        private TreeNode GetNodeByShape(BaseShape shape)
        {
            // Only top-level nodes are searched, so a member shape of a group never has a node of
            // its own here.
            if (shape == null) return null;
            foreach (TreeNode node in tvCustom.Nodes[0].Nodes)
            {
                var unionShape = shape as UnionShape;
                if (unionShape != null)
                {
                    // A group is matched by the names of its members, because its own label holds
                    // only a number.
                    if (CmpNodeAndShape(node as CustomTreeNode, unionShape))
                    {
                        return node;
                    }
                }
                else
                {
                    int startIndex = node.Text.IndexOf('-');
                    if (node.Text.Substring(++startIndex) == shape.CtrlName)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 判断一个树节点和图形对象是否相同
        /// </summary>
        private bool CmpNodeAndShape(CustomTreeNode treeNode, UnionShape unionShape)
        {
            // The child count must equal the member count, and every child, in order, must name
            // the member at the same index; the same names in another order do not match.
            if (treeNode.Nodes.Count != unionShape.shapes.Count)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    int startIndex = treeNode.Nodes[i].Text.IndexOf('-');
                    if (treeNode.Nodes[i].Text.Substring(++startIndex) != unionShape.shapes[i].CtrlName)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        private void SetToolTip(Control ctrl, string text)
        {
            // A new ToolTip is made on each call; it appears after 100 ms, hides after 2000 ms and
            // shows even when the window is inactive. The text is passed through the language
            // helper again.
            ToolTip tt = new ToolTip()
            {
                AutoPopDelay = 2000,
                InitialDelay = 100,
                ReshowDelay = 10,
                ShowAlways = true
            };
            tt.SetToolTip(ctrl, LanguageHelper.Ins.GetValueFromText(text));
        }
        #endregion

        #region 事件 订阅
        /// <summary>
        /// Called once from the constructor; the GlobalAction events are the entry points through
        /// which the outline learns that a screen was opened or changed.
        /// </summary>
        private void RegisterEvent()
        {
            //注册图形变化事件
            GlobalAction.Ins.AddOutLineDataSourceEvent += AlterOutLineTree;
            //绑定选择图形事件
            GlobalAction.Ins.BindOutLineOpreateTwoWayEvent += BindCustomTreeTwoWay;
            //树码控制交互时外部图形选择对象的变化
            tvCustom.NodeMouseClick += CustomTreeLeftMouseClick;
            //右键菜单项点击
            btnCopyShape.Click += BtnCopyShape_Click;
            btnCutShape.Click += BtnCutShape_Click;
            btnPasteShape.Click += BtnPasteShape_Click;
            btnDelShape.Click += BtnDelShape_Click;
            btnShapeProperty.Click += BtnShapeProperty;
            // The tree draws all its rows itself (OwnerDrawAll), so it is repainted whole after a
            // resize and after vertical scrolling.
            SizeChanged += (sender, e) =>
            {
                tvCustom.Invalidate();
            };
            tvCustom.VScrollEvent += (sender, e) =>
            {
                tvCustom.Invalidate();
            };
        }

        /// <summary>
        /// 更新树结构通道
        /// </summary>
        /// <param name="hmiWinName">画面名</param>
        /// <param name="sps">画面图形信息</param>
        private void AlterOutLineTree(string hmiWinName, List<BaseShape> sps)
        {
            // The header buttons work only while a screen is open; the designer creates them
            // disabled.
            picLock.Enabled = HMIApp.Ins.CurObvitec != null;
            picHide.Enabled = HMIApp.Ins.CurObvitec != null;
            // The root node is created once and then renamed for each screen, so the same root
            // holds every screen's shapes.
            if (tvCustom.Nodes.Count == 0)
            {
                var rootSubNode = tvCustom.AddTreeNode(hmiWinName);
            }
            else if (tvCustom.Nodes[0].Text != hmiWinName)
            {
                tvCustom.Nodes[0].Text = hmiWinName;
            }
            UpdateOutLine(sps);
            // sps must not be null here: UpdateOutLine accepts null, but these Find calls use the
            // list directly. The lock icon shows locked when at least one top-level shape is
            // fixed; example: three shapes with one fixed gives the locked icon.
            if (sps.Find(t => t.IsFix) == null)
            {
                picLock.Image = icons["解锁"];
            }
            else
            {
                picLock.Image = icons["锁定"];
            }
            // Same rule for hiding: one hidden top-level shape is enough for the hidden icon.
            if (sps.Find(t => t.IsHide) == null)
            {
                picHide.Image = icons["显示"];
            }
            else
            {
                picHide.Image = icons["隐藏"];
            }
        }

        /// <summary>
        /// 绑定TreeCustom和WppCore
        /// </summary>
        private void BindCustomTreeTwoWay()
        {
            // The handler is attached only while the event has no subscriber at all, so repeated
            // calls never add it twice.
            if (HMIApp.Ins.CurObvitec.ObvitecCore.ObvitecEvent.SyncSelShapeEvent == null)
            {
                HMIApp.Ins.CurObvitec.ObvitecCore.ObvitecEvent.SyncSelShapeEvent += AlterTreeNodeSelected;
            }
        }

        #region 图元右键菜单项点击
        private void BtnCopyShape_Click(object sender, EventArgs e)
        {
            // Acts on the canvas selection, which a left click on a node has already synced.
            HMIApp.Ins.CurObvitec.ObvitecCore.Key_CtrC();
        }

        private void BtnPasteShape_Click(object sender, EventArgs e)
        {
            HMIApp.Ins.CurObvitec.ObvitecCore.Key_CtrV();
        }

        private void BtnCutShape_Click(object sender, EventArgs e)
        {
            HMIApp.Ins.CurObvitec.ObvitecCore.Key_CtrX();
            // The outline is rebuilt from the shapes left on the canvas after the cut.
            UpdateOutLine();
        }

        /// <summary>
        /// Deletion goes through the canvas key handler. The tree is not rebuilt here, unlike in
        /// BtnCutShape_Click.
        /// </summary>
        private void BtnDelShape_Click(object sender, EventArgs e)
        {
            HMIApp.Ins.CurObvitec.ObvitecCore.Key_Delete();
        }

        private void BtnShapeProperty(object sender, EventArgs e)
        {
            // Level 1 is a shape or group directly under the root; member nodes (level 2) open
            // nothing.
            if (tvCustom.SelectedNodes[0].Level == 1)
            {
                var index = tvCustom.SelectedNodes[0].Index;
                // The text after the first '-' is the control name. For a group "组合-n" it yields "n",
                // which matches no shape, so the group search below runs.
                var ctrlName = tvCustom.SelectedNodes[0].Text.Substring(tvCustom.SelectedNodes[0].Text.IndexOf('-') + 1); //控件名称
                var shapeList = HMIApp.Ins.CurObvitec.ObvitecCore.GetAllShapes();

                // The node's position must fall inside the shape list, though shapes are then
                // looked up by name, not by position.
                if (index < shapeList.Count)
                {
                    //查询是否为图形控件
                    BaseShape shapeResult = shapeList.Find(m => m.CtrlName == ctrlName);
                    // No named shape matched, so the node is treated as a group and its member
                    // names are gathered in order.
                    if (shapeResult == null)
                    {
                        List<string> ctrlNames = new List<string>();

                        foreach (TreeNode item in tvCustom.SelectedNodes[0].Nodes)
                        {
                            // As for the group's own node, the text after the first '-' is the
                            // child's control name.
                            ctrlNames.Add(item.Text.Substring(item.Text.IndexOf('-') + 1));
                        }

                         // Groups are looked for among shapes that have a null CtrlName; the cast
                         // below skips any of these that are not UnionShapes.
                         var nullShapes =  shapeList.Where(m => m.CtrlName == null).ToList();

                        nullShapes.ForEach(item =>
                        {

                            var model = item as UnionShape;

                            if (model == null) return;

                            List<string> ctrlNamesCompare = model.shapes.Select(m => m.CtrlName).ToList();

                            // A group matches when the member names and their order are the same
                            // as the node's children, the same test CmpNodeAndShape makes.
                            if (ctrlNames.SequenceEqual(ctrlNamesCompare))
                            {
                                // The dialog is shown modally and disposed as soon as it closes.
                                using (UnionShapeForm UnionShapeForm = new UnionShapeForm(model, HMIApp.Ins.CurObvitec))
                                {
                                    UnionShapeForm.ShowDialog();
                                }
                            }
                        });
                    }
                    else
                    {
                        shapeResult.OnDoubleClick();
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Copy, cut, property and delete are shown or hidden together; paste is left visible,
        /// since it can work without a node.
        /// </summary>
        private void SetMenuBtnState(bool state)
        {
            btnCopyShape.Visible = state;
            btnCutShape.Visible = state;
            btnShapeProperty.Visible = state;
            btnDelShape.Visible = state;
        }
        #endregion 
        #endregion

        #region 控件接口实现
        private void OutLineFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The View menu entry is found by the localized title and unchecked, so the menu
                // matches the hidden window.
                MenuParser.Ins.ViewMenu[LanguageHelper.Ins.GetValueFromText("大纲")].Checked = false;
                // Closing is cancelled and the window hidden, so the same instance and its event
                // subscriptions live on and can be shown again.
                e.Cancel = true;
                this.Hide();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Arguments that are not an HMIProject are ignored.
        /// </summary>
        public void OnProjectLoaded(object prj)
        {
            HMIProject hmiPrj = prj as HMIProject;
            if (hmiPrj != null)
            {
                // For an encrypted project the whole tree is disabled, which blocks clicks,
                // buttons and the context menu.
                if (hmiPrj.Setting.IsEncrypt)
                {
                    tvCustom.Enabled = false;
                }
                else
                {
                    tvCustom.Enabled = true;
                }
                // The outline is filled from the project's start page; if no page has that number,
                // the tree is left as it was.
                var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(hmiPrj.Setting.HmiStartPageNo);
                if (win != null)
                {
                    AlterOutLineTree(win.WinName, win.shapes);
                }
            }
        }

        public void OnProjectUnLoaded()
        {

        }
        #endregion

        #region 设计器生成
        /// <summary>
        /// Only the designer's component container is disposed here; the static undo-manager
        /// handlers added in the constructor stay attached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: two columns (fill plus 35 px) and three rows (24 px, fill, 20 px). picLock sits
        /// in column 0 anchored bottom-right so it lands next to picHide in column 1, and the tree
        /// fills row 1 across both columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutLineFrm));
            this.tlpBase = new TableLayoutPanel();
            this.picLock = new PictureBox();
            this.picHide = new PictureBox();
            this.tvCustom = new CustomTree();
            this.customTreeMenuStrip = new ContextMenuStrip(this.components);
            this.btnCopyShape = new ToolStripMenuItem();
            this.btnDelShape = new ToolStripMenuItem();
            this.btnPasteShape = new ToolStripMenuItem();
            this.btnShapeProperty = new ToolStripMenuItem();
            this.btnCutShape = new ToolStripMenuItem();
            this.tlpBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHide)).BeginInit();
            this.customTreeMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 2;
            this.tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            this.tlpBase.Controls.Add(this.picLock, 0, 0);
            this.tlpBase.Controls.Add(this.picHide, 1, 0);
            this.tlpBase.Controls.Add(this.tvCustom, 0, 1);
            this.tlpBase.Dock = DockStyle.Fill;
            this.tlpBase.Location = new Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 3;
            this.tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpBase.Size = new Size(264, 536);
            this.tlpBase.TabIndex = 1;
            // 
            // picLock
            // 
            this.picLock.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.picLock.Enabled = false;
            this.picLock.Location = new Point(210, 5);
            this.picLock.Name = "picLock";
            this.picLock.Size = new Size(16, 16);
            this.picLock.TabIndex = 1;
            this.picLock.TabStop = false;
            // 
            // picHide
            // 
            this.picHide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.picHide.Enabled = false;
            this.picHide.Location = new Point(238, 6);
            this.picHide.Margin = new Padding(9, 3, 3, 2);
            this.picHide.Name = "picHide";
            this.picHide.Size = new Size(16, 16);
            this.picHide.TabIndex = 0;
            this.picHide.TabStop = false;
            // 
            // tvCustom
            // 
            this.tlpBase.SetColumnSpan(this.tvCustom, 2);
            this.tvCustom.Dock = DockStyle.Fill;
            this.tvCustom.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.tvCustom.FullRowSelect = true;
            this.tvCustom.ItemHeight = 20;
            this.tvCustom.Location = new Point(3, 27);
            this.tvCustom.Name = "tvCustom";
            this.tvCustom.Size = new Size(258, 486);
            this.tvCustom.TabIndex = 0;
            // 
            // customTreeMenuStrip
            // 
            this.customTreeMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.btnCopyShape,
            this.btnDelShape,
            this.btnPasteShape,
            this.btnShapeProperty,
            this.btnCutShape});
            this.customTreeMenuStrip.Name = "winNodeMenuStrip";
            this.customTreeMenuStrip.Size = new Size(101, 114);
            // 
            // btnCopyShape
            // 
            this.btnCopyShape.Name = "btnCopyShape";
            this.btnCopyShape.Size = new Size(100, 22);
            this.btnCopyShape.Text = "复制";
            // 
            // btnDelShape
            // 
            this.btnDelShape.Name = "btnDelShape";
            this.btnDelShape.Size = new Size(100, 22);
            this.btnDelShape.Text = "删除";
            // 
            // btnPasteShape
            // 
            this.btnPasteShape.Name = "btnPasteShape";
            this.btnPasteShape.Size = new Size(100, 22);
            this.btnPasteShape.Text = "粘贴";
            // 
            // btnShapeProperty
            // 
            this.btnShapeProperty.Name = "btnShapeProperty";
            this.btnShapeProperty.Size = new Size(100, 22);
            this.btnShapeProperty.Text = "属性";
            // 
            // btnCutShape
            // 
            this.btnCutShape.Name = "btnCutShape";
            this.btnCutShape.Size = new Size(100, 22);
            this.btnCutShape.Text = "剪切";
            // 
            // OutLineFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 536);
            this.Controls.Add(this.tlpBase);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.Name = "OutLineFrm";
            this.Text = "大纲";
            this.FormClosing += new FormClosingEventHandler(this.OutLineFrm_FormClosing);
            this.tlpBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHide)).EndInit();
            this.customTreeMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region TreeNode排序
        /// <summary>
        /// Orders tree nodes by integer Tags, such as the member positions AddSubNode stores.
        /// </summary>
        public class NodeSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode nodeX = (TreeNode)x;
                TreeNode nodeY = (TreeNode)y;
                // The Tag of x is unboxed as an int. A y without a Tag returns -1, putting x
                // first; otherwise the difference is returned, so Tags 4 and 1 give 3 and x comes
                // after y.
                int orderX = (int)nodeX.Tag;
                if (nodeY.Tag == null)
                    return -1;
                else
                    return orderX - (int)nodeY.Tag;
            }
        }
        #endregion
    }
}
