/*
 * Base for canvas mouse actions: every handler is an empty virtual, so a subclass overrides only
 * the events it uses.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 画布鼠标操作的基类，坐标均为画布原始坐标
    /// </summary>
    public abstract class BaseAction
    {
        /// <summary>
        /// The selection the action works on; subclasses set it in their constructor or in Init,
        /// and it is null until then.
        /// </summary>
        public Selection Sel;

        public virtual void OnMouseDown(Point location, Keys modifierKeys) { }

        public virtual void OnMouseMove(Point location, Keys modifierKeys) { }

        public virtual void OnMouseUp(Point location, Keys modifierKeys) { }

        public virtual void OnMouseClick(Point location, Keys modifierKeys) { }

        public virtual void OnMouseDBClick(Point location, Keys modifierKeys) { }

        public virtual void OnMouseRightDown(Point location, Keys modifierKeys) { }

        public virtual void OnMouseRightMove(Point location, Keys modifierKeys) { }

        public virtual void OnMouseRightUp(Point location, Keys modifierKeys) { }

        public virtual void OnMouseRightClick(Point location, Keys modifierKeys) { }

        /// <summary>
        /// 中止操作，交还给主操作
        /// </summary>
        public virtual void AbortAction()
        {
            // The null check lets an action that was never bound to a selection be aborted without
            // error.
            Sel?.ActionEnd();
        }
    }
}
