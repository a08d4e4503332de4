namespace Hmi.Project
{
    /// <summary>
    /// json的过滤器，可以针对特定的json进行自定义的处理
    /// </summary>
    public interface IJsonFilter
    {
        /// <summary>
        /// json读的过滤器，读取的json交给Filter，由Filter进行过滤
        /// </summary>
        /// <param name="json">已读取的json</param>
        /// <returns></returns>
        string ReadFilter(string json);
        /// <summary>
        /// json写的过滤器，在写入前交给Filter进行处理
        /// </summary>
        /// <param name="json">待写入的json</param>
        /// <returns></returns>
        string WriteFilter(string json);
    }
}
