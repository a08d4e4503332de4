/*
 * Event data for showing a button item's tip that carries one TreeNode, fixed at construction and
 * exposed read-only.
 */
using System;
using System.Windows.Forms;

namespace Hmi.UI.Forms.MainWin.OutLine
{
    public class ButtonItemShowTipEventArgs : EventArgs
    {
        private TreeNode _node;

        public ButtonItemShowTipEventArgs(TreeNode node)
        {
            _node = node;
        }
        public TreeNode Node
        {
            get { return _node; }
        }
    }
}
