namespace Hmi.Project.Units.Data
{
    /// <summary>
    /// 一个提供更新通道方式的接口
    /// </summary>
    public interface IUpdateSampleChannel
    {
        /// <summary>
        /// 更新通道
        /// </summary>
        void UpdateChannels();
    }
}
