/*
 * Event data for a mouse leaving a tree node, holding that TreeNode unchanged and returning it
 * from Node.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI.Forms.MainWin.OutLine
{
    public class TreeNodeMouseLeaveEventArgs: EventArgs
    {
        private TreeNode _node;
        public TreeNodeMouseLeaveEventArgs(TreeNode node)
        {
            _node = node;
        }
        public TreeNode Node
        {
            get { return _node; }
        }
    }
}
