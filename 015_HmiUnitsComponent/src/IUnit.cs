namespace Hmi.Units.Component
{
    /// <summary>
    /// 元件接口
    /// </summary>
    public abstract class IUnit
    {
        /// <summary>
        /// 单击操作
        /// </summary>
        public abstract void OnClick();

        /// <summary>
        /// 画面双击
        /// </summary>
        public abstract void OnDoubleClickInCanvase();

        /// <summary>
        /// 画面移动
        /// </summary>
        public abstract void OnMoveInCanvase();
    }
}
