namespace Hmi.OBVITEC.Core.Events
{
    /// <summary>
    /// 组件事件处理接口
    /// </summary>
    public interface IShapeEventHandler
    {
        /// <summary>
        /// 控件鼠标单击时调用
        /// </summary>
        void SClick(object sender, ShapeEventArgs args);

        /// <summary>
        /// 控件鼠标双击时调用(输入组件不响应单击)
        /// </summary>
        void SDoubleClick(object sender, ShapeEventArgs args);
    }
}//end namespace
