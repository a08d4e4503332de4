/*
 * Event data for a mouse entering a tree node, holding that TreeNode as passed in and returning it
 * from Node.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI.Forms.MainWin.OutLine
{
    public class TreeNodeMouseEnterEventArgs: EventArgs
    {
        private TreeNode _node;
        public TreeNodeMouseEnterEventArgs(TreeNode node)
        {
            _node = node;
        }
        public TreeNode Node
        {
            get { return _node; }
        }
    }
}
