namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    /// <summary>
    /// 编译信息链Handler接口
    /// </summary>
    public interface Ihandler
    {
        /// <summary>
        /// 下一个要处理的Handler
        /// </summary>
        Ihandler NextHandler { get; set; }

        /// <summary>
        /// 删除this 添加handler为this下一个
        /// </summary>
        /// <param name="handler"></param>
        void SetNext(Ihandler handler);

        /// <summary>
        /// 获取下一个
        /// </summary>
        /// <returns>下一个处理对象</returns>
        Ihandler GetNext();

        /// <summary>
        /// 检查当前信息并处理
        /// </summary>
        /// <returns>true检查通过false 检查不通过</returns>
        bool Handle(bool lastresult);

    }
}
