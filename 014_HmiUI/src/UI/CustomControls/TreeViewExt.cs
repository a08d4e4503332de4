/*
 * Tree view that swallows left-button double clicks. WndProc answers that message with a zero
 * result and returns before base.WndProc, so the tree's own double-click handling never runs;
 * every other message passes through.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    public class TreeViewExt : TreeView
    {
        private IContainer components = null;

        public TreeViewExt()
        {
            InitializeComponent();
        }

        public TreeViewExt(IContainer container)
        {
            // Adding the control to the container makes the container dispose it when the
            // container is disposed.
            container.Add(this);

            InitializeComponent();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == (0x0200 + 3))
            { /* WM_LBUTTONDBLCLK */
                m.Result = System.IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
