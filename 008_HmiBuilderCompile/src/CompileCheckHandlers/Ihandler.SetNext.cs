namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    /// <summary>
    /// 编译信息链Handler接口
    /// </summary>
    public partial interface Ihandler
    {
        /// <summary>
        /// 删除this 添加handler为this下一个
        /// </summary>
        /// <param name="handler"></param>
        void SetNext(Ihandler handler);


    }
}
