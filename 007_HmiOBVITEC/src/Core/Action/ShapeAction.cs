/*
 * Base for shape actions: Init binds the selection, and AddNewShape is the common finish for the
 * drawing actions.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 由CanvasKernel.StartAction启动的图元操作，开始前绑定选中集合
    /// </summary>
    public abstract class ShapeAction : BaseAction
    {
        public virtual void Init(Selection sel)
        {
            Sel = sel;
        }

        /// <summary>
        /// 新画出的图元：OnCreated(属性对话框)确认后记入撤销历史并选中，取消则不加入
        /// </summary>
        protected void AddNewShape(BaseShape shape)
        {
            // When OnCreated returns false, the shape is dropped and nothing reaches the undo
            // history.
            if (!shape.OnCreated())
            {
                Sel.ActionEnd();
                return;
            }
            // The old selection is cleared first, so afterwards only the new shape is selected.
            Sel.ClearSelectWithInvalid();
            Sel.ClearMoveRectWithInvalid();
            Sel.Layer.UndoMgr.AddShape(shape, Sel.Layer.MasterShapes);
            Sel.AddSelect(shape);
            Sel.UpdateSShapeRect();
            Sel.RefreshSelRectWithShapesInvalid();
            Sel.ActionEnd();
        }
    }
}
