/*
 * Defines the dockable document window type that CurWorkbech treats as a document. Also defines an
 * attribute that attaches a dock state, title, form type and back colour to a class or interface.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Core.UI.Win;
using Hmi.Frame.Comm;
using WeifenLuo.WinFormsUI.Docking;

namespace Hmi.Frame.Comm
{
    public class BDocWindow : BDockContent
    {
        public BDocWindow()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BDocWindow
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "BDocWindow";
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Not inherited by subclasses, because Inherited is false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public class DockFormAttribute : Attribute
    {
        public DockFormAttribute(DockState dockState)
        {
            DockStateMode = dockState;
        }

        public Type FormClassType { get; set; }
        public string Title { get; set; }
        public DockState DockStateMode { get; set; }

        public Color BackColor { get; set; }
    }
}
