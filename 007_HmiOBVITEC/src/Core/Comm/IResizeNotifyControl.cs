namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 支持大小缩放通知
    /// </summary>
    public interface IResizeNotifyControl
    {
        /// <summary>
        /// 大小缩放通知
        /// </summary>
        void ResizeNotify();
    }
}//end namespace
