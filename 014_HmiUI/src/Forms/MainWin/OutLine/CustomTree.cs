using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI.Forms.MainWin.OutLine
{
    /// <summary>
    /// The outline's shape tree: owner-drawn nodes with a row of small buttons at the right
    /// (hide, lock), several nodes selectable with Ctrl or Shift held, and a VScrollEvent that
    /// tells the owner to repaint the buttons after scrolling.
    /// </summary>
    public class CustomTree : TreeView
    {
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;
        internal const int ButtonSize = 16;

        public CustomTree()
        {
            DoubleBuffered = true;
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            HideSelection = false;
        }

        public List<TreeNode> SelectedNodes { get; set; } = new List<TreeNode>();

        public event EventHandler VScrollEvent;

        /// <summary>Adds a root node.</summary>
        public CustomTreeNode AddTreeNode(string text)
        {
            var node = new CustomTreeNode(text);
            Nodes.Add(node);
            return node;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
                VScrollEvent?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            VScrollEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A click on a row button runs the button's action; any other click selects: with Ctrl
        /// the node is added to or taken from the selection, with Shift the sibling range is added,
        /// otherwise it becomes the only selected node.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            SelectedNode = e.Node;
            if (e.Button == MouseButtons.Left && e.Node is CustomTreeNode cn && cn.buttonMenu != null)
            {
                var item = cn.buttonMenu.HitTest(e.Node, e.Location);
                if (item != null)
                {
                    item.click?.Invoke(new ButtonItemClickEventArgs(e.Node));
                    Invalidate();
                    return;
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    if (!SelectedNodes.Remove(e.Node)) SelectedNodes.Add(e.Node);
                }
                else if ((ModifierKeys & Keys.Shift) != 0 && SelectedNodes.Count > 0 && SelectedNodes[SelectedNodes.Count - 1].Parent == e.Node.Parent)
                {
                    int from = SelectedNodes[SelectedNodes.Count - 1].Index, to = e.Node.Index;
                    var siblings = e.Node.Parent == null ? Nodes : e.Node.Parent.Nodes;
                    for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                        if (!SelectedNodes.Contains(siblings[i])) SelectedNodes.Add(siblings[i]);
                }
                else
                {
                    SelectedNodes.Clear();
                    SelectedNodes.Add(e.Node);
                }
                Invalidate();
            }
            base.OnNodeMouseClick(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (e.Bounds.IsEmpty) return;
            bool selected = SelectedNodes.Contains(e.Node);
            var row = new Rectangle(0, e.Bounds.Y, ClientSize.Width, e.Bounds.Height);
            using (var back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
                e.Graphics.FillRectangle(back, row);
            int x = e.Node.Level * Indent + 4;
            if (e.Node.Nodes.Count > 0)
            {
                var glyph = new Rectangle(x, row.Y + (row.Height - 9) / 2, 8, 8);
                e.Graphics.DrawRectangle(Pens.Gray, glyph);
                e.Graphics.DrawLine(Pens.Black, glyph.X + 2, glyph.Y + 4, glyph.X + 6, glyph.Y + 4);
                if (!e.Node.IsExpanded) e.Graphics.DrawLine(Pens.Black, glyph.X + 4, glyph.Y + 2, glyph.X + 4, glyph.Y + 6);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, Font, new Point(x + 12, row.Y + 2), selected ? SystemColors.HighlightText : ForeColor);
            (e.Node as CustomTreeNode)?.buttonMenu?.Draw(e.Graphics, row);
        }
    }

    /// <summary>
    /// A node of the outline tree, with its row buttons.
    /// </summary>
    public class CustomTreeNode : TreeNode
    {
        public ButtonMenu buttonMenu;

        public CustomTreeNode(string text) : base(text)
        {
        }

        /// <summary>Adds a child with these row buttons at index (-1: at the end).</summary>
        public CustomTreeNode InsertTreeNode(string text, ButtonMenu menu, int index = -1)
        {
            var node = new CustomTreeNode(text) { buttonMenu = menu };
            if (index < 0 || index > Nodes.Count) Nodes.Add(node);
            else Nodes.Insert(index, node);
            return node;
        }

        /// <summary>Adds a child without buttons at the end.</summary>
        public CustomTreeNode AddTreeNode(string text)
        {
            var node = new CustomTreeNode(text);
            Nodes.Add(node);
            return node;
        }
    }

    /// <summary>
    /// The buttons at the right of a node's row, drawn right to left in the order added.
    /// </summary>
    public class ButtonMenu
    {
        public class ButtonItem
        {
            public Image image;
            public Action<ButtonItemClickEventArgs> click;
        }

        private readonly CustomTree tree;
        public List<ButtonItem> buttonItems = new List<ButtonItem>();

        public ButtonMenu(CustomTree tree)
        {
            this.tree = tree;
        }

        public void AddButtonItems(Image image, Action<ButtonItemClickEventArgs> click)
        {
            buttonItems.Add(new ButtonItem { image = image, click = click });
        }

        private Rectangle ItemRect(Rectangle row, int i)
        {
            int size = CustomTree.ButtonSize;
            return new Rectangle(tree.ClientSize.Width - (buttonItems.Count - i) * (size + 4), row.Y + (row.Height - size) / 2, size, size);
        }

        internal void Draw(Graphics g, Rectangle row)
        {
            for (int i = 0; i < buttonItems.Count; i++)
            {
                if (buttonItems[i].image != null)
                    g.DrawImage(buttonItems[i].image, ItemRect(row, i));
            }
        }

        internal ButtonItem HitTest(TreeNode node, Point p)
        {
            var row = new Rectangle(0, node.Bounds.Y, tree.ClientSize.Width, node.Bounds.Height);
            for (int i = 0; i < buttonItems.Count; i++)
            {
                if (ItemRect(row, i).Contains(p)) return buttonItems[i];
            }
            return null;
        }
    }
}
