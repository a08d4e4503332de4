/*
 * Event data for a button item click that carries one TreeNode, set once in the constructor and
 * read back through Node.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI.Forms.MainWin.OutLine
{
    public class ButtonItemClickEventArgs : EventArgs
    {
        private TreeNode _node;

        public ButtonItemClickEventArgs(TreeNode node)
        {
            _node = node;
        }
        public TreeNode Node
        {
            get { return _node; }
        }
    }
}
