namespace Hmi.Core
{
    /// <summary>
    /// 主要是为了编译自动加入内部标签
    /// </summary>
    public class HMIComment
    {  

        /// <summary>
        /// 作者
        /// </summary>
        public const string Git_Author = "devuser";

        /// <summary>
        /// 分支
        /// </summary>
        public const string Git_Branch = "Release_2.3.5_TS2-700更换芯片_英文版";

        /// <summary>
        /// hashid
        /// </summary>
        public const string Git_Hash = "";

        /// <summary>
        /// 编译日期
        /// </summary>
        public const string CompileDate = "20251229";

        /// <summary>
        /// 编译日期
        /// </summary>
        public const string CompileTime = "173452";
    }
}
