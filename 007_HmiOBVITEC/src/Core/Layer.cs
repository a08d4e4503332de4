/*
 * Groups what one canvas page edits: the page's own shapes, the undo manager, and the config taken
 * from the canvas at construction. It also has top and bottom shape lists, which stay null until
 * they are assigned.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.UndoRedo;

namespace Hmi.OBVITEC.Core
{
    /// <summary>
    /// 画布的图层：本页图元，以及叠在上下的顶层、底层画面图元
    /// </summary>
    public class Layer
    {
        public Canvas Canvas;

        public CanvasConfig Cnf;

        public UndoRedoMgr UndoMgr = new UndoRedoMgr();

        public XList<BaseShape> MasterShapes = new XList<BaseShape>();

        public XList<BaseShape> TopShapes;

        public XList<BaseShape> BottomShapes;

        public Layer(Canvas canvas)
        {
            Canvas = canvas;
            Cnf = canvas.Config;
        }
    }
}
