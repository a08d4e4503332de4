/*
 * A bundle of public delegate fields that the canvas calls to reach its host: selection changes,
 * double and right clicks, mouse moves, page opening, original size and batch copy. They are plain
 * fields, not events, so any holder can invoke or overwrite them, and each is null until assigned.
 */
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.View;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core
{
    /// <summary>
    /// 画布向外部发出的请求
    /// </summary>
    public class ObvitecEvent
    {
        public delegate void ShapesEvent(List<BaseShape> shapes);

        public delegate void ViewEvent();

        public delegate void BatchCopyEvent(ObvitecView view);

        /// <summary>
        /// 选中变化后刷新菜单可用状态
        /// </summary>
        public ShapesEvent MenuEnableEvent;

        /// <summary>
        /// 选中变化后同步到大纲等窗口
        /// </summary>
        public ShapesEvent SyncSelShapeEvent;

        public ShapesEvent MouseDoubleEvent;

        public ShapesEvent MouseRightEvent;

        public MouseEventHandler OnMouseMove;

        public ViewEvent OpenPageEvent;

        public ViewEvent OriginSizeEvent;

        public BatchCopyEvent OpenBatchCopyEvent;
    }
}
